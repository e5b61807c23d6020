/*
 * Builds GemBox.Document paragraphs, table cells and page breaks, and most helpers mark their runs
 * with the de-DE culture. Each Add helper creates a new Paragraph in the given DocumentModel and
 * returns it. It adds the paragraph to the section only when one is passed, so the caller can also
 * place it elsewhere, for example in a cell through CreateTableCell. AddParagraphFormatted reads
 * inline <fett> and <rot> tags and passes each piece to AddTextWithLineBreaks, which turns
 * newlines and tabs into GemBox special characters. InitGemBox sets the component license and
 * belongs before any document work.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

using GemBox.Document;
using GemBox.Document.Tables;

//------------------------------------------------------------------------------------------------------------------------
namespace privoRo.Excel
{
    public static class MyDocumentExtension
    {
        //----------------------------------------------------------------------
        public static void InitGemBox()
        {
            // GemBox expects its license to be set before other members are used, so call this
            // once at startup.
            GemBox.Document.ComponentInfo.SetLicense("YOUR-GEMBOX-DOCUMENT-LICENSE-KEY");
        }

        //----------------------------------------------------------------------
        public static Paragraph AddParagraph(this DocumentModel doc, IEnumerable<Inline> liste, Section section = null)
        {
            // The given inlines are wrapped as they are, with no culture or formatting applied,
            // unlike the string overloads.
            Paragraph c = new Paragraph(doc, liste);

            if (section != null) section.Blocks.Add(c);

            return c;
        }

        //----------------------------------------------------------------------
        private static CultureInfo _cultureDE = new CultureInfo("de-DE");

        //----------------------------------------------------------------------
        public static Paragraph AddParagraph(this DocumentModel doc, string text, Section section = null)
        {
            // The whole text becomes one run, so any formatting set on it applies to all of the
            // text.
            var run = new Run(doc, text);
            // _cultureDE is one shared de-DE CultureInfo, and assigning it as Language marks the
            // run's text as German.
            run.CharacterFormat.Language = _cultureDE;

            var c = new Paragraph(doc, run);

            if (section != null) section.Blocks.Add(c);

            return c;
        }

        //----------------------------------------------------------------------
        public static Paragraph AddParagraphBold(this DocumentModel doc, string text, Section section = null)
        {
            var run = new Run(doc, text);
            run.CharacterFormat.Bold = true;
            run.CharacterFormat.Language = _cultureDE;

            var c = new Paragraph(doc, run);

            if (section != null) section.Blocks.Add(c);

            return c;
        }

        /// <summary>
        /// Same as AddParagraphBold but at size 10, smaller than the size 13 used by
        /// AddParagraphHeader1.
        /// </summary>
        public static Paragraph AddSubParagraphBold(this DocumentModel doc, string text, Section section = null)
        {
            var run = new Run(doc, text);
            run.CharacterFormat.Bold = true;
            run.CharacterFormat.Language = _cultureDE;
            run.CharacterFormat.Size = 10;

            var c = new Paragraph(doc, run);

            if (section != null) section.Blocks.Add(c);

            return c;
        }

        //----------------------------------------------------------------------
        public static Paragraph AddParagraphRed(this DocumentModel doc, string text, Section section = null)
        {
            Paragraph p = new Paragraph(doc);
            // Splitting on each of \n and \r with RemoveEmptyEntries drops blank lines, so \r\n
            // counts as one separator and "a\n\nb" yields just two lines, all kept in this one
            // paragraph.
            string[] lines = text.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string line in lines)
            {
                //Aktuelle Zeile als neuen Paragraph hinzufügen
                if (p.Inlines.Count > 0)
                {
                    // A break goes in only once the paragraph already holds content, so none comes
                    // before the first line.
                    p.Inlines.Add(new SpecialCharacter(doc, SpecialCharacterType.LineBreak));
                }

                CharacterFormat f = new CharacterFormat();
                f.FontColor = Color.Blue;
                f.Language = _cultureDE;

                // Both tags act as the same separator, so colour alternates by position:
                // "a<rot>b</rot>c" splits into ["a","b","c"], index 1 is red and indexes 0 and 2
                // get RGB 23,54,93. A line with no tag is a single fragment at index 0, and empty
                // fragments still add empty runs.
                string[] fragments = line.Split(new[] { "<rot>", "</rot>" }, StringSplitOptions.None);

                for (int r = 0; r < fragments.Length; r++)
                {
                    if (r % 2 == 0)
                    {
                        p.Inlines.Add(new Run(doc, fragments[r]) { CharacterFormat = new CharacterFormat() { FontColor = new Color(23, 54, 93) } });
                    }
                    else
                    {
                        p.Inlines.Add(new Run(doc, fragments[r]) { CharacterFormat = new CharacterFormat() { FontColor = Color.Red } });
                    }
                }
            }

            if (section != null) section.Blocks.Add(p);

            return p;
        }

        //----------------------------------------------------------------------
        public static Paragraph AddParagraphBlue(this DocumentModel doc, string text, Section section = null)
        {
            Paragraph p = new Paragraph(doc);
            // Same line splitting as AddParagraphRed: blank lines and lone \r or \n are dropped,
            // and the remaining lines are joined by line breaks inside one paragraph.
            string[] lines = text.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string line in lines)
            {
                //Aktuelle Zeile als neuen Paragraph hinzufügen
                if (p.Inlines.Count > 0)
                {
                    p.Inlines.Add(new SpecialCharacter(doc, SpecialCharacterType.LineBreak));
                }

                // A new format object for every line, so no two runs share one.
                CharacterFormat f = new CharacterFormat() { FontColor = Color.Blue, Language = _cultureDE };

                p.Inlines.Add(new Run(doc, line) { CharacterFormat = f });
            }

            if (section != null) section.Blocks.Add(p);

            return p;
        }

        //----------------------------------------------------------------------
        public static Paragraph AddParagraphBlueBold(this DocumentModel doc, string text, Section section = null)
        {
            Paragraph p = new Paragraph(doc);
            // Works like AddParagraphBlue except that every run is also bold.
            string[] lines = text.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string line in lines)
            {
                //Aktuelle Zeile als neuen Paragraph hinzufügen
                if (p.Inlines.Count > 0)
                {
                    p.Inlines.Add(new SpecialCharacter(doc, SpecialCharacterType.LineBreak));
                }

                CharacterFormat f = new CharacterFormat() { FontColor = Color.Blue, Bold = true, Language = _cultureDE };

                p.Inlines.Add(new Run(doc, line) { CharacterFormat = f });
            }

            if (section != null) section.Blocks.Add(p);

            return p;
        }

        //----------------------------------------------------------------------
        public static Paragraph AddParagraphFormatted(this DocumentModel doc, string text, Section section = null)
        {
            Paragraph p = new Paragraph(doc);

            // The paragraph is created before this check, so null or empty text still returns an
            // empty paragraph, added to the section when one is given.
            if (string.IsNullOrEmpty(text))
            {
                if (section != null)
                    section.Blocks.Add(p);

                return p;
            }

            // Regex für <fett> und <rot>
            Regex formatRegex = new Regex(
                @"<(fett|rot)>(.*?)</\1>",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);

            // The \1 backreference makes the closing tag match the opening one, .*? stops at the
            // first such close, Singleline lets content span newlines and IgnoreCase accepts
            // <FETT>. Tags do not nest: in "<fett>a<rot>b</rot></fett>" the bold content is
            // "a<rot>b</rot>", printed literally. An unclosed tag stays plain text. lastPos is the
            // end of the last consumed match.
            int lastPos = 0;

            foreach (Match match in formatRegex.Matches(text))
            {
                // Text vor dem Tag
                if (match.Index > lastPos)
                {
                    // For "x<fett>y</fett>z" (16 chars) the match starts at 1 with length 14, so
                    // "x" is added plain here, "y" bold below, lastPos becomes 15 and "z" is the
                    // rest.
                    string before = text.Substring(lastPos, match.Index - lastPos);
                    var beforeFormat = new CharacterFormat() { Language = _cultureDE };
                    AddTextWithLineBreaks(doc, p, before, beforeFormat);
                }

                // Tagname + Inhalt
                string tag = match.Groups[1].Value.ToLower();
                string content = match.Groups[2].Value;

                var format = new CharacterFormat() { Language = _cultureDE };

                // ToLower lets the case-insensitive match meet the lowercase labels, and the regex
                // admits only these two names, so no default branch is reached.
                switch (tag)
                {
                    case "rot":
                        format.FontColor = Color.Red;
                        break;
                    case "fett":
                        format.Bold = true;
                        break;
                }

                AddTextWithLineBreaks(doc, p, content, format);

                // Moving past the whole match, tags included, keeps later gaps and the rest from
                // repeating text already added.
                lastPos = match.Index + match.Length;
            }

            // Rest des Strings nach letztem Tag
            if (lastPos < text.Length)
            {
                string rest = text.Substring(lastPos);
                var restFormat = new CharacterFormat() { Language = _cultureDE };
                AddTextWithLineBreaks(doc, p, rest, restFormat);
            }

            if (section != null)
                section.Blocks.Add(p);

            return p;
        }

        //----------------------------------------------------------------------
        private static void AddTextWithLineBreaks(
            DocumentModel doc,
            Paragraph paragraph,
            string text,
            CharacterFormat baseFormat)
        {
            // An empty piece adds nothing, not even an empty run.
            if (string.IsNullOrEmpty(text))
                return;

            // "\r\n" is listed first so a Windows newline counts once, and StringSplitOptions.None
            // keeps empty lines, so "a\n\nb" gives two line breaks, unlike the helpers that drop
            // blank lines.
            string[] lines = text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);

            for (int i = 0; i < lines.Length; i++)
            {
                // Breaks go only between lines, never before the first or after the last.
                if (i > 0)
                {
                    paragraph.Inlines.Add(
                        new SpecialCharacter(doc, SpecialCharacterType.LineBreak));
                }

                // Schritt 1: Zeile in Fragmente an Tabulatoren aufteilen
                string fixedString = lines[i];

                // Example "a\tb\r\nc": the line "a\tb" gives run a, a Tab and run b, then a line
                // break and run c.
                string[] fragments = fixedString.Split('\t');

                // Schritt 2: Alle Fragmente einzeln hinzufügen
                for (int j = 0; j < fragments.Length; j++)
                {
                    if (j > 0)
                    {
                        // The tab is added even when the fragment next to it is empty, so "\t\tx"
                        // keeps both tabs and adds only the run x.
                        paragraph.Inlines.Add(new SpecialCharacter(doc, SpecialCharacterType.Tab));
                    }

                    if (!string.IsNullOrEmpty(fragments[j]))
                    {
                        // Clone erstellt eine neue Instanz mit denselben Werten
                        CharacterFormat runFormat = baseFormat.Clone();

                        // baseFormat itself is never assigned to a run; each run gets its own
                        // clone.
                        paragraph.Inlines.Add(new Run(doc, fragments[j]) { CharacterFormat = runFormat });

                    }
                }
            }
        }

        //----------------------------------------------------------------------
        public static Paragraph AddParagraphHeader1(this DocumentModel doc, string text, Section section = null)
        {
            // Header text as a single bold run at size 13, the largest size these helpers use.
            var run = new Run(doc, text);
            run.CharacterFormat.Size = 13;
            run.CharacterFormat.Bold = true;
            run.CharacterFormat.Language = _cultureDE;

            var c = new Paragraph(doc, run);

            if (section != null) section.Blocks.Add(c);

            return c;
        }

        //----------------------------------------------------------------------
        public static void SetFontColor(this Paragraph p, Color color)
        {
            // Only Run inlines get the color; line breaks, tabs and other special characters are
            // skipped, and runs added later keep their own color.
            foreach (var c in p.Inlines)
            {
                if (c is Run)
                {
                    (c as Run).CharacterFormat.FontColor = color;
                }
            }
        }

        //----------------------------------------------------------------------
        public static TableCell CreateTableCell(this DocumentModel document, Paragraph par, VerticalAlignment vAlign = VerticalAlignment.Center)
        {
            // The paragraph goes into the cell; the AddParagraph helpers add to a section only
            // when one is passed, so build it with section left null before putting it here.
            TableCell c = new TableCell(document);

            c.CellFormat.VerticalAlignment = vAlign;

            c.Blocks.Add(par);

            return c;
        }

        //----------------------------------------------------------------------
        public static Paragraph AddPageBreak(this DocumentModel doc, Section section = null)
        {
            // The page break sits alone in its own paragraph, and that paragraph is what is added
            // and returned.
            SpecialCharacter c = new SpecialCharacter(doc, SpecialCharacterType.PageBreak);

            Paragraph p = new Paragraph(doc, c);

            if (section != null) section.Blocks.Add(p);

            return p;
        }
    }
}
