// Stand-in for GemBox.Document (sections, paragraphs, runs and character formats), handing on to DocumentFormat.OpenXml.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace GemBox.Document
{
    /// <summary>A part of a document; it knows the document it belongs to.</summary>
    public abstract class Element
    {
        protected Element(DocumentModel document) { Document = document; }

        public DocumentModel Document { get; }
    }

    public abstract class Block : Element
    {
        protected Block(DocumentModel document) : base(document) { }
    }

    public abstract class Inline : Element
    {
        protected Inline(DocumentModel document) : base(document) { }
    }

    public sealed class BlockCollection : Collection<Block> { }

    public sealed class InlineCollection : Collection<Inline> { }

    public sealed class Section : Element
    {
        public Section(DocumentModel document) : base(document) { }

        public BlockCollection Blocks { get; } = new BlockCollection();
    }

    public sealed class Paragraph : Block
    {
        public Paragraph(DocumentModel document, params Inline[] inlines) : this(document, (IEnumerable<Inline>)inlines) { }

        public Paragraph(DocumentModel document, IEnumerable<Inline> inlines) : base(document)
        {
            // An inline from another document is added as it is here. GemBox.Document throws when
            // an element of another document is added without importing it.
            foreach (var inline in inlines) Inlines.Add(inline);
        }

        public InlineCollection Inlines { get; } = new InlineCollection();
    }

    /// <summary>Text that shares one character format.</summary>
    public sealed class Run : Inline
    {
        public Run(DocumentModel document, string text) : base(document) { Text = text; }

        public string Text { get; set; }

        public CharacterFormat CharacterFormat { get; set; } = new CharacterFormat();
    }

    public enum SpecialCharacterType { LineBreak, Tab, PageBreak }

    public sealed class SpecialCharacter : Inline
    {
        public SpecialCharacter(DocumentModel document, SpecialCharacterType characterType) : base(document)
        {
            CharacterType = characterType;
        }

        public SpecialCharacterType CharacterType { get; }
    }

    /// <summary>Look of a run; Size is in points.</summary>
    public sealed class CharacterFormat
    {
        public bool Bold { get; set; }

        public double Size { get; set; } = 11;

        public Color FontColor { get; set; }

        public CultureInfo Language { get; set; }

        public CharacterFormat Clone() => (CharacterFormat)MemberwiseClone();
    }

    public struct Color
    {
        public Color(byte red, byte green, byte blue)
        {
            R = red;
            G = green;
            B = blue;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public static Color Blue => new Color(0, 0, 255);
        public static Color Red => new Color(255, 0, 0);
    }
}
