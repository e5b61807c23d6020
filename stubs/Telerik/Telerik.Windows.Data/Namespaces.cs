// Stand-in for Telerik UI for WPF: namespaces that the client imports without using a type of them.
namespace Telerik.Windows.Controls.Chart
{
    /// <summary>Marks the namespace; privoRo and the client import it but name none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Data.QueryOperators
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}
