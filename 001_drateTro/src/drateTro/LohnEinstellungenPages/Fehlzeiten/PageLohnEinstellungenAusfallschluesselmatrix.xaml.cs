/*
 * Hosts the Ausfallschluessel matrix settings page. It creates its own
 * ModelLohnEinstellungenFehlzeitenmatrix, makes itself the model's parent and binds the matrix and
 * rule grids to the model's tables. It forwards the page's refresh and exit steps to the model
 * unchanged.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Fehlzeiten;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Fehlzeiten
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenAusfallschluesselmatrix.xaml
    /// </summary>
    public partial class PageLohnEinstellungenAusfallschluesselmatrix : MyPageEinstellungen
	{
		private ModelLohnEinstellungenFehlzeitenmatrix _model;

		public PageLohnEinstellungenAusfallschluesselmatrix()
		{
			_model = new ModelLohnEinstellungenFehlzeitenmatrix();
			
			InitializeComponent();

			_model.Parent	 = this;
			DataContext		 = _model;
			GridRegelmatrix.ItemsSource	= _model.TableZeilen;
			GridRegeln.ItemsSource		= _model.TableRegeln;
		}

		/// <summary>
		/// Each lifecycle override only forwards to the model, so their behaviour lies entirely
		/// there.
		/// </summary>
		public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
		{
			_model.BeginRefresh(action);
		}

		public override void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
			_model.EndRefresh(action);
		}

		public override void OnPageExit()
		{
			_model.OnPageExit();
		}
	}
}
