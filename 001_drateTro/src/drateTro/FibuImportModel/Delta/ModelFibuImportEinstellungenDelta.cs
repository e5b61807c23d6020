/*
 * Backs an editor for the Delta import settings with three bindable tables that share one row
 * type: the account filter, the Wareneinkauf transfer rows and the rows for the USt split. OnInit
 * fills the tables from AktEinstellungen.ImportDelta, and OnSave writes them back.
 * AktEinstellungen must be assigned before either call. Between the two calls, the tables hold the
 * user's edits, not the settings object.
 */
using drateTro.Global;
using drateTro.Session;
using privoRo.Fibu;
using privoRo.Global;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.FibuImportModel.Delta
{
  public class ModelFibuImportEinstellungenDelta : BindableBase
  {
    /// <summary>
    /// The collections are created here once so that OnInit can Clear them without null checks.
    /// Replacing one through its setter raises a change notification via SetProperty.
    /// </summary>
    public ModelFibuImportEinstellungenDelta()
    {
      TableFibuKontenfilter = new RadObservableCollection<DataFibuKontenfilterZeile>();
      TableFibuKontenueberleitungWareneinkaufZeile = new RadObservableCollection<DataFibuKontenfilterZeile>();
      TableFibuKontenueberleistungAufteilungUSt = new RadObservableCollection<DataFibuKontenfilterZeile>();
    }

    #region TableFibuKontenfilter

    private RadObservableCollection<DataFibuKontenfilterZeile> _tableFibuKontenfilter;

    public RadObservableCollection<DataFibuKontenfilterZeile> TableFibuKontenfilter
    {
      get { return _tableFibuKontenfilter; }
      set { SetProperty(ref _tableFibuKontenfilter, value); }
    }
    #endregion // TableFibuKontenfilter

    #region TableFibuKontenueberleitungWareneinkaufZeile

    private RadObservableCollection<DataFibuKontenfilterZeile> _tableFibuKontenueberleitungWareneinkaufZeile;

    public RadObservableCollection<DataFibuKontenfilterZeile> TableFibuKontenueberleitungWareneinkaufZeile
    {
      get { return _tableFibuKontenueberleitungWareneinkaufZeile; }
      set { SetProperty(ref _tableFibuKontenueberleitungWareneinkaufZeile, value); }
    }
    #endregion // TableFibuKontenueberleitungWareneinkaufZeile

    #region TableFibuKontenueberleistungAufteilungUSt

    private RadObservableCollection<DataFibuKontenfilterZeile> _tableFibuKontenueberleistungAufteilungUSt;

    public RadObservableCollection<DataFibuKontenfilterZeile> TableFibuKontenueberleistungAufteilungUSt
    {
      get { return _tableFibuKontenueberleistungAufteilungUSt; }
      set { SetProperty(ref _tableFibuKontenueberleistungAufteilungUSt, value); }
    }
    #endregion // TableFibuKontenueberleistungAufteilungUSt

    #region AktEinstellungen

    /// <summary>
    /// This is a shared settings object. OnSave overwrites the three row lists inside its
    /// ImportDelta section in place, so every holder of this reference sees the saved rows.
    /// </summary>
    private DataFibuImportEinstellungen _aktEinstellungen;

    public DataFibuImportEinstellungen AktEinstellungen
    {
      get { return _aktEinstellungen; }
      set { SetProperty(ref _aktEinstellungen, value); }
    }
    #endregion // AktEinstellungen

    public void OnInit()
    {
      // Clearing first makes a repeated OnInit reload the rows instead of appending them to
      // earlier ones.
      TableFibuKontenfilter.Clear();
      TableFibuKontenueberleitungWareneinkaufZeile.Clear();
      TableFibuKontenueberleistungAufteilungUSt.Clear();
      // Without an ImportDelta section or its filter list, the tables stay empty.
      if (AktEinstellungen?.ImportDelta?.FibuKontenfilterZeile != null)
      {
        TableFibuKontenfilter.AddRange(AktEinstellungen.ImportDelta.FibuKontenfilterZeile);
        TableFibuKontenueberleitungWareneinkaufZeile.AddRange(AktEinstellungen.ImportDelta.FibuKontenueberleitungWareneinkaufZeile);
        TableFibuKontenueberleistungAufteilungUSt.AddRange(AktEinstellungen.ImportDelta.FibuKontenueberleistungAufteilungUSt);
      }
    }

    public void OnSave()
    {
      // With no ImportDelta section, the edits in the tables are not stored anywhere.
      if (AktEinstellungen?.ImportDelta != null)
      {
        // Each table is written back as a new sorted list, so rows edited after saving reach the
        // settings only with the next OnSave. Filter rows are sorted by Konto and then Gegenkonto;
        // the other two tables are sorted by a single key.
        AktEinstellungen.ImportDelta.FibuKontenfilterZeile = TableFibuKontenfilter.OrderBy(k => k.Konto).ThenBy(k => k.Gegenkonto).ToList();
        AktEinstellungen.ImportDelta.FibuKontenueberleitungWareneinkaufZeile = TableFibuKontenueberleitungWareneinkaufZeile.OrderBy(k => k.Gegenkonto).ToList();
        AktEinstellungen.ImportDelta.FibuKontenueberleistungAufteilungUSt = TableFibuKontenueberleistungAufteilungUSt.OrderBy(k => k.Konto).ToList();
      }
    }
  }
}
