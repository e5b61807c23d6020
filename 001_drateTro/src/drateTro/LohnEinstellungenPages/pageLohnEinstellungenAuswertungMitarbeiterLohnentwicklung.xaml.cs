/*
 * Settings page for the employee pay-development evaluation that forwards refresh, exit and button
 * events to its model.
 */
using System;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Auswertung;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages;

/// <summary>
/// Interaction logic for PageLohnEinstellungenAuswertungMitarbeiterLohnentwicklung.xaml
/// </summary>
public partial class PageLohnEinstellungenAuswertungMitarbeiterLohnentwicklung : MyPageEinstellungen
{
	#region private

	private ModelLohnEinstellungenAuswertungMitarbeiterLohnentwicklung _model;

	#endregion

	public PageLohnEinstellungenAuswertungMitarbeiterLohnentwicklung()
	{
		// Created before InitializeComponent so the field is already set if a XAML-wired handler
		// runs. Parent links the model back to this page.
		_model = new ModelLohnEinstellungenAuswertungMitarbeiterLohnentwicklung();

		InitializeComponent();
		_model.Parent = this;
		this.DataContext = _model;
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

	/// <summary>
	/// Both buttons only call the model, which decides what the aggregation and absence selections
	/// do.
	/// </summary>
	private void OnLohnAggregationClick(Object sender, RoutedEventArgs e)
	{
		_model.SelectAggregation();
	}

	private void OnLohnFehlzeitenClick(Object sender, RoutedEventArgs e)
	{
		_model.SelectFehlzeiten();
	}
}
