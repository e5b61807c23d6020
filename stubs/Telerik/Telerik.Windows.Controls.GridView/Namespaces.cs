// Stand-in for Telerik UI for WPF: namespaces that the client imports without using a type of them.
namespace Telerik.Windows.Controls.Grid.Export
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls.GridView.Resources
{
    /// <summary>Marks the namespace; the client imports it but names none of its types.</summary>
    internal static class NamespaceMarker
    {
    }
}
