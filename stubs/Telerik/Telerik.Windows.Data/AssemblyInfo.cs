// Stand-in for Telerik UI for WPF: XAML namespace mapping of the data assembly.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Data")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Telerik.Windows.Controls.GridView")]
