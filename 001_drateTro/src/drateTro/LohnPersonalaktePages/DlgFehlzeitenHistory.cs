/*
 * Lists the caller's DataFehlzeitenArbeitsunfaehigHistorie records in GridHistorie, bound to that
 * very collection, so changes to it appear while the dialog is open. Closing is the only action.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.Global;

using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages
	{
	/// <summary>
	/// Interaktionslogik für DlgFehlzeitenHistory.xaml
	/// </summary>
	public partial class DlgFehlzeitenHistory : MyRadWindowBase 
		{
		public DlgFehlzeitenHistory(RadObservableCollection<DataFehlzeitenArbeitsunfaehigHistorie> table)
			{
			InitializeComponent();
			GridHistorie.ItemsSource = table;
			}

		private void OnClose_Click(object sender, RoutedEventArgs e)
			{
			Close();
			}
		}
	}
