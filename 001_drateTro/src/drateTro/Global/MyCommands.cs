/*
 * Declares a shared routed command for help that windows can bind and handle.
 */
using System.Windows.Input;

namespace drateTro.Global {
	public static class MyCommands {
		#region Properties

		public static readonly RoutedCommand CmdHilfe=new RoutedCommand("CmdHilfe", typeof(MyCommands));
		#endregion
	}
}
