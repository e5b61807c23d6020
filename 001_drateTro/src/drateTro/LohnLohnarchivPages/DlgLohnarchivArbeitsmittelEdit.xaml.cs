/*
 * An edit dialog for an Arbeitsmittel, bound to its model, with grids for transactions and
 * documents and combo boxes for vehicle taxation and categories. The same model is also kept as
 * the background model, and a detail refresh starts once the window has loaded. Grid events call
 * model methods to create, select, edit or delete entries, and each deletion is confirmed item by
 * item. Save calls the model and closes, while cancel closes without calling it.
 */
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using drateTro.TelerikExtensions;
using privoRo;
using privoRo.Lohn;
using privoRo.Lohn.Arbeitsmittel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnLohnarchivPages
{
	/// <summary>
	/// Interaktionslogik für DlgLohnarchivArbeitsmittelEdit.xaml
	/// </summary>
	public partial class DlgLohnarchivArbeitsmittelEdit : MyRadWindowBase
	{
		// --- Modelle der Seite ------------------------------
		public ModelLohnarchivArbeitsmittelEdit _model { get; set; }

		// --- Steuerung des Ablaufes -------------------------
		public DlgLohnarchivArbeitsmittelEdit(ModelLohnarchivArbeitsmittelEdit model)
		{
			// Daten übernehmen und verarbeiten
			this._model = model;
			// One instance serves as both page model and background model, so changes through
			// either field affect the same object.
			this._backgroundModel = model;

			this.InitializeComponent();
			this.Owner = Application.Current.MainWindow;

			//  geladene Arbeitsmittel  anzeigen.
			this._model.ParentPage = this;
			this.DataContext = _model;

			// Combobox Versteuerung Fahrzeug einlesen
			this.CbVersteuerungFahrzeug.ItemsSource = DataArbeitsmittelStammArbeitsmittel.TableVersteuerungFahrzeug;

			// Combobox Kategorien for Arbeitsmittel einlesen.
			this.CbKategorien.ItemsSource = this._model.TableKategorien;

			this.GridTransaktionen.ItemsSource = this._model.TableTransaktionen;
			this.GridDokumente.ItemsSource = this._model.TableDokumente;
			this.GridDokumente.RowActivated += GridDokumente_RowActivated;

			// Größe des Fensters anpassen
			MyRadWindow.MyResize(this, 1600, 1000);

			this.Loaded += DlgDlgLohnarchivArbeitsmittelEdit_Loaded;

		}

		private void GridDokumente_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
		{
			// Only rows whose item is a DataDmsDocumentLohn are edited; a null row or another item
			// type is ignored.
			if (((Telerik.Windows.Controls.RadRowItem)e.Row)?.Item is DataDmsDocumentLohn row)
			{
				_model.EditDocument(row);
			}
		}

		private void DlgDlgLohnarchivArbeitsmittelEdit_Loaded(object sender, RoutedEventArgs e)
		{
			// The details refresh is deferred until Loaded so that the window and its bindings
			// exist first.
			this.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			this.Close();
			return;
		}
		private void OnSpeichernClick(object sender, RoutedEventArgs e)
		{
			// Neues Arbeitsmittel speichern
			_model.Save();
			this.Close();
		}

		private void OnClickCreateDocument(object sender, RoutedEventArgs e)
		{
			_model.CreateDocument();
		}
		private void OnClickRemoveDocument(object sender, SelectionChangedEventArgs e)
		{
			// Confirmation is asked once for each added item, and declined items are left
			// unchanged.
			foreach (var item in e.AddedItems)
			{
				if (MyRadWindow.Confirm("GlobalHeader-DokumentLoeschen", false))
				{
					_model.DeleteDocument(item);
				}
			}
		}
		private void GridDokumente_SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			// Only newly selected documents are passed on; deselected ones are ignored.
			foreach (DataDmsDocumentLohn item in e.AddedItems)
			{
				_model.SelectDocument(item);
			}
		}
		private void OnClickCreateTransaktion(object sender, RoutedEventArgs e)
		{
			_model.CreateTransaktion();
		}
		private void OnClickRemoveTransaktion(object sender, SelectionChangedEventArgs e)
		{
			foreach (var item in e.AddedItems)
			{
				if (MyRadWindow.Confirm("GlobalHeader-TransaktionLoeschen", false))
				{
					_model.RemoveTransaktion(item);
				}
			}
		}
	}
}
