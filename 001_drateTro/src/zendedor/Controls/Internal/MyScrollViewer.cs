using System.Windows;
using System.Windows.Controls;

namespace zendedor.Controls.Internal
{
	/// <summary>
	/// ScrollViewer subclass; the property-change override only forwards to the base class.
	/// </summary>
	internal class MyScrollViewer : ScrollViewer
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the ScrollViewer control.
		/// </summary>
		public MyScrollViewer()
		{
		}

		#endregion

		#region Methods

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
		}

		#endregion
	}
}
