#region Imports
#pragma warning disable 1591	// suppress documentation warnings
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media.Animation;
// Imports for Telerik styles:
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ToolBar;
using Telerik.Windows.Controls.Navigation;
using Telerik.Windows.Controls.DragDrop;
using Telerik.Windows.Controls.Carousel;
using Telerik.Windows.Controls.TransitionEffects;
using Telerik.Windows.Shapes;
#endregion

namespace Themes
{
	public partial class PdfControlResourceDictionary : ResourceDictionary
	{
	}
}
