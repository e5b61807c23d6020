// Stand-in for combit List & Label (combit.Reporting): keeps the settings the callers give; designer, print and export engine are not here.
using System;
using System.Collections.Generic;
using System.IO;

namespace combit.Reporting
{
    public enum LlProject { List, Label }

    public enum LlExportTarget { Pdf }

    public enum LlExportOption { PdfVersion }

    public enum LlPrintOption { Copies }

    public delegate void DefinePrintOptionsHandler(object sender, EventArgs e);

    public class ListLabelException : Exception
    {
        public ListLabelException(string message) : base(message) { }
    }

    public class LL_User_Aborted_Exception : ListLabelException
    {
        public LL_User_Aborted_Exception(string message) : base(message) { }
    }

    /// <summary>Variables handed to a report by name.</summary>
    public class VariableCollection : Dictionary<string, object>
    {
        public new void Add(string name, object value) => this[name] = value;
    }

    /// <summary>Print options set while a print job is being defined.</summary>
    public class ListLabelCore
    {
        public Dictionary<LlPrintOption, int> PrintOptions { get; } = new Dictionary<LlPrintOption, int>();

        public void LlPrintSetOption(LlPrintOption option, int value) => PrintOptions[option] = value;
    }

    public class ExportConfiguration
    {
        public ExportConfiguration(LlExportTarget exportTarget, Stream exportStream, Stream projectStream)
        {
            ExportTarget = exportTarget;
            ExportStream = exportStream;
            ProjectStream = projectStream;
        }

        public LlExportTarget ExportTarget { get; set; }
        public LlProject ProjectType { get; set; } = LlProject.List;
        public Stream ExportStream { get; }
        public Stream ProjectStream { get; }
        public Dictionary<LlExportOption, string> ExportOptions { get; } = new Dictionary<LlExportOption, string>();
    }

    /// <summary>
    /// Holds data source, variables and licence text as given. The report engine is not here:
    /// Design leaves the layout stream as it is; Print and Export report that no engine is present
    /// through a ListLabelException (as the callers expect from a failed print or export).
    /// </summary>
    public class ListLabel : IDisposable
    {
        public string LicensingInfo { get; set; }
        public object DataSource { get; set; }
        public VariableCollection Variables { get; } = new VariableCollection();
        public bool AutoShowSelectFile { get; set; } = true;
        public ListLabelCore Core { get; } = new ListLabelCore();

        public event DefinePrintOptionsHandler DefinePrintOptions;

        public void Design() { }

        public void Design(LlProject projectType, Stream project) { }

        public void Print(LlProject projectType, Stream project)
        {
            DefinePrintOptions?.Invoke(this, EventArgs.Empty);
            throw new ListLabelException("List & Label is not installed: the report cannot be printed.");
        }

        public void Export(ExportConfiguration configuration)
        {
            throw new ListLabelException("List & Label is not installed: the report cannot be exported.");
        }

        public void Dispose() { }
    }
}
