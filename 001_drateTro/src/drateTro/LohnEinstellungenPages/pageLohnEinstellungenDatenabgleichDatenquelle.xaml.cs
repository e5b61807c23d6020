/*
 * Settings page for maintaining data-matching sources, with a grid of the model's sources and a
 * software combo box. Selecting, adding and deleting rows is forwarded to the model, which holds
 * the list the grid shows.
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
/// Interaction logic for pageLohnEinstellungenDatenabgleichDatenquelle.xaml
/// </summary>
public partial class PageLohnEinstellungenDatenabgleichDatenquelle : MyPageEinstellungen
{
	#region private

	private ModelLohnEinstellungenDatenabgleichDatenquelle _model;

	#endregion

	public PageLohnEinstellungenDatenabgleichDatenquelle()
	{
		_model = new ModelLohnEinstellungenDatenabgleichDatenquelle();

		InitializeComponent();
		_model.Parent = this;
		this.DataContext = _model;

		GridDatenquellen.ItemsSource = _model.TableDatenquellen;
		CbSoftware.ItemsSource = DataLohnDatenabgleichDatenquelle.TableSoftware;
	}

	private void GridDatenquellen_SelectionChanged(Object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
	{
		// Items leaving the selection are saved before the new ones are selected, so edits to the
		// previous source are stored before the form switches to the next one.
		foreach (DataLohnDatenabgleichDatenquelle item in e.RemovedItems)
		{
			_model.SaveDatenquelle(item);
		}

		foreach (DataLohnDatenabgleichDatenquelle item in e.AddedItems)
		{
			_model.SelectDatenquelle(item);
		}
	}

	private void OnClickNewDatenquelle(Object sender, RoutedEventArgs e)
	{
		_model.NewDatenquelle();
	}

	/// <summary>
	/// Runs on a selection change rather than a click: each item newly added to the sender's
	/// selection is passed to LoescheDatenquelle.
	/// </summary>
	private void OnClickRemoveDatenquelle(Object sender, SelectionChangedEventArgs e)
	{
		foreach (DataLohnDatenabgleichDatenquelle item in e.AddedItems)
		{
			_model.LoescheDatenquelle(item);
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
