/*
 * Settings page for data-matching documents, driven by its model. A data source is chosen through
 * the modal DlgDatenquelleAuswaehlen picker and handed to the model. The document grid shows the
 * model's TableDokumente, and grid selection, new and delete actions are forwarded to the model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Datenabgleich;
using privoRo.Lohn.Datenabgleich;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages;

/// <summary>
/// Interaction logic for pageLohnEinstellungenDatenabgleichDokument.xaml
/// </summary>
public partial class PageLohnEinstellungenDatenabgleichDokument : MyPageEinstellungen
{
	#region private

	private ModelLohnEinstellungenDatenabgleichDokument _model;

	#endregion

	public PageLohnEinstellungenDatenabgleichDokument()
	{
		_model = new ModelLohnEinstellungenDatenabgleichDokument();

		InitializeComponent();
		_model.Parent = this;

		GridDokumente.ItemsSource = _model.TableDokumente;
		// The grid starts disabled, and no line in this class enables it again.
		GridDokumente.IsEnabled = false;

		this.DataContext = _model;
	}

	private void OnDatenquelleClick(Object sender, RoutedEventArgs e)
	{
		DlgDatenquelleAuswaehlen dlgDatenquelleAuswaehlen = new DlgDatenquelleAuswaehlen();
		dlgDatenquelleAuswaehlen.ShowDialog();

		// Auswahl is null when the picker was cancelled or closed with no row selected, and in
		// that case the model is not called.
		if (dlgDatenquelleAuswaehlen.Auswahl != null)
			_model.SelectDatenquelle(dlgDatenquelleAuswaehlen.Auswahl);
	}

	private void GridDokumente_SelectionChanged(Object sender,
		Telerik.Windows.Controls.SelectionChangeEventArgs e)
	{
		// The document leaving the selection is saved first, then each new one is selected, in the
		// same order as on the data source page.
		foreach (DataLohnDatenabgleichDokument item in e.RemovedItems)
		{
			_model.SaveDokument(item);
		}

		foreach (DataLohnDatenabgleichDokument item in e.AddedItems)
		{
			_model.SelectDokument(item);
		}
	}

	private void OnClickNewDokument(Object sender, RoutedEventArgs e)
	{
		_model.NewDokument();
	}

	private void OnClickRemoveDokument(Object sender, SelectionChangedEventArgs e)
	{
		foreach (DataLohnDatenabgleichDokument item in e.AddedItems)
		{
			_model.LoescheDokument(item);
		}
	}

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
