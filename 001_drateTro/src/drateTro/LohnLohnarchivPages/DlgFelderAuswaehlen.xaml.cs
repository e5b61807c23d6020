/*
 * Lets the user move fields between a selected and a not-selected collection of the model, with
 * each grid bound directly to one of them. Choosing a row in either grid moves it to the other
 * collection. Cancel moves every selected field back and clears the selection, while import just
 * closes and leaves the selection in the model for the caller.
 */
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using drateTro.TelerikExtensions;
using privoRo;
using privoRo.Lohn;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnLohnarchivPages
{
	/// <summary>
	/// Interaktionslogik für DlgFelderAuswaehlen.xaml
	/// </summary>
	public partial class DlgFelderAuswaehlen : MyRadWindowBase
	{
		// --- Steuerung des Ablaufes ----------------------------------------------
		public DlgFelderAuswaehlen(IModelLohnarchivFelderAuswahl model)
		{
			// Modele übernehmen.
			this._model = model;

			this.InitializeComponent();
			this.Owner = Application.Current.MainWindow;

			// Selektierte Felder
			this.GridSelected.ItemsSource = _model.TableFelderSelected;

			// Nicht selektierte Felder
			this.GridNotSelected.ItemsSource = _model.TableFelderNotSelected;

			this.DataContext = _model;
		}
		/// <summary>
		/// Each newly selected row is added to the selected collection before it is removed from
		/// the other; the cast expects DataLohnFeldStammdaten rows.
		/// </summary>
		private void OnSelectFeldClick(object sender, SelectionChangedEventArgs e)
		{
			foreach(var item in e.AddedItems)
			{
				_model.TableFelderSelected.Add((DataLohnFeldStammdaten)item);
				_model.TableFelderNotSelected.Remove((DataLohnFeldStammdaten)item);
			}
		}

		private void OnUnSelectFeldClick(object sender, SelectionChangedEventArgs e)
		{
			foreach (var item in e.AddedItems)
			{
				_model.TableFelderNotSelected.Add((DataLohnFeldStammdaten)item);
				_model.TableFelderSelected.Remove((DataLohnFeldStammdaten)item);
			}
		}
		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			// The fields are copied back before the clear, so reversing these two steps would lose
			// them.
			_model.TableFelderNotSelected.AddRange(_model.TableFelderSelected);
			_model.TableFelderSelected.Clear();
			this.Close();
		}
		private void OnImportClick(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

        // --------------------------------------------------
        // Haupt-Model
        // --------------------------------------------------
        IModelLohnarchivFelderAuswahl _model;
    }
}
