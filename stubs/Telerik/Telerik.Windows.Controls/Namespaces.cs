// Stand-in for Telerik UI for WPF: namespaces that the client imports without using a type of them.
namespace Telerik.Diagrams.Core.Drawing
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Document.Common.Model
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Documents.Common.Model
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Documents.Core.Fonts
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Licensing
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Pivot.Core.Totals
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.Carousel
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.Data.CollectionNavigation
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.Data.PropertyGrid
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.Data.Validation
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.DataVisualization.Primitives
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.Diagrams
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.DragDrop
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.FieldList
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.FloatingWindow
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.Input
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.Navigation
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.Notification
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.Pivot
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.Scheduler
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.SyntaxEditor
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.TextBoxes
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.TileView
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.ToolBar
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.TransitionEffects
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.TreeListView
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.TreeView
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Rtf.Working
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Collections
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Content.Texts
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Editing.Tables
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Fixed.Print
{
    /// <summary>How RadPdfViewer.Print prints: the job name shown in the print queue.</summary>
    public partial class PrintSettings
    {
        public static PrintSettings Default => new PrintSettings();

        public string DocumentName { get; set; } = "PDF";
    }
}

namespace Telerik.Windows.Documents.Lists
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Model
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.Expressions
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Functions
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Utils
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.Xlsx
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Shapes
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.PropertySystem
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.Theming
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.Utilities
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.UI.Commands
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Documents.UI.Context
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.DragDrop.Behaviors
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Media
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Media.Imaging
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.RadInputDataModels
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Shapes
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.SyntaxEditor.Core.Styling
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Zip
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}
