/*
 * Reads a journal XML file into groups of journal lines and puts the resulting postings
 * (XmlBuchung) into a bindable collection, writing them out through MyBuchungsvorlauf unless test
 * mode or warnings-only is set. Init selects the account mapping for the session's current client.
 * BeginBuchungenKonvertieren then clears the working lists, loads that mapping and parses
 * Dateiname. EndBuchungenKonvertieren fills TableBuchungssaetze from _buchungssaetze and
 * optionally writes them. The private lists and the mapping are shared state between the Begin and
 * End calls.
 */
using drateTro.Datev;
using drateTro.FibuModel;
using drateTro.Global;
using privoRo.Fibu;
using PostSharp.Patterns.Model;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System;
using System.Collections.Generic;
using drateTro.Session;
using PostSharp.Reflection;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using GdPicture14;
using GemBox.Spreadsheet;

namespace drateTro.FibuImportModel.QuaroVio
{
  [NotifyPropertyChanged]
  public class ModelFibuQuaroVio {
    #region Init
    /// <summary>
    /// If the client has no mapping, AktKontenueberleitung stays cleared. Otherwise the first
    /// selected row is copied into it. MySession.AktMandant must be set before this runs.
    /// </summary>
    public void Init() //OK
    {
      AktKontenueberleitung.Clear();
      FibuKontenueberleitung.SelectAll(MySession.AktMandant.MandantLfdNr);
      if (FibuKontenueberleitung.Table.Count>0)
        AktKontenueberleitung.CopyFrom(FibuKontenueberleitung.Table.First());
    }
    #endregion

    #region Buchungen konvertieren
    //Buchungen konvertieren
    private List<List<DataZeileJournal>> _journal;
    private List<XmlBuchung> _buchungssaetze;
    private ModelKontenueberleitung _kontenueberleitung;
    /// <summary>
    /// The Clear calls keep repeated runs from accumulating results. The mapping is loaded by the
    /// number held in AktKontenueberleitung, so Init or an assignment must come first.
    /// </summary>
    public void BeginBuchungenKonvertieren()
    {
      _journal.Clear();
      _buchungssaetze.Clear();
      _kontenueberleitung = ModelKontenueberleitung.Load(AktKontenueberleitung.DatevFibuKontenueberleitungfdNr);
      VerarbeiteJournal();
      ErzeugeBuchungssaetze();
    }

    /// <summary>
    /// In warnings-only mode the table shows only highlighted rows, nothing is written, and the
    /// result is an empty string. Test mode also writes nothing and returns an empty string.
    /// </summary>
    public string EndBuchungenKonvertieren()
    {
      TableBuchungssaetze.Clear();

      if (IsWarningsOnly)
      {
        // Rows with a Transparent background count as unflagged and are left out.
        var buchungen = _buchungssaetze.Where(buchung => buchung.RowBackground != privoRo.Global.MyGlobalEnums.eColor.Transparent);

        TableBuchungssaetze.AddRange(buchungen);
      }
      else
      {
        TableBuchungssaetze.AddRange(_buchungssaetze);

        if (!IsTestmodus)
        {
          // The posting text carries the period month and year, e.g. "Zenvoza März 2024" for a
          // March 2024 period under a German culture.
          string buchungstext = $"Zenvoza {Periode:MMMM yyyy}";
          // Writes the full table using the settings fixed in the constructor.
          MyBuchungsvorlauf.Write(TableBuchungssaetze, Berater, Mandant, Kontenlaenge, MonatWirtschaftsjahrVon, buchungstext, Skr);
          // For example, 12 postings for a March 2024 period give "12 Buchungssätze für Zeitraum
          // 03/2024 erzeugt".
          return $"{TableBuchungssaetze.Count} Buchungssätze für Zeitraum {Periode.Month:00}/{Periode.Year} erzeugt";
        }
      }

      return "";
    }

    /// <summary>
    /// Each GLTransaction becomes one inner list of DataZeileJournal in _journal. XDocument.Load
    /// throws if Dateiname is missing or is not valid XML.
    /// </summary>
    private void VerarbeiteJournal()
    {
      XDocument doc = XDocument.Load(Dateiname);
      foreach (XElement transaction in doc.Descendants("GLTransaction"))
      {
        var journalliste = new List<DataZeileJournal>();

        // Descendants finds lines at any nesting depth below the transaction.
        foreach (var zeile in transaction.Descendants("GLTransactionLine"))
        {
          var journal = new DataZeileJournal();
          journal.Datum            = zeile.GetElementDate       ("Date"                       );
          journal.VatType          = zeile.GetElementString     ("VATType"                    );
          // These values come from attributes on child elements, not from element text.
          journal.FinYearNumber    = zeile.GetElementAttributeInt("FinYear"   , "number"      );
          journal.FinPeriodNumber  = zeile.GetElementAttributeInt("FinPeriod" , "number"      );
          journal.GlAccountType    = zeile.GetElementAttributeInt("GLAccount" , "type"        );
          journal.GlAccountCode    = zeile.GetElementAttributeInt("GLAccount" , "code"        );
          journal.GlAccountDescription= zeile.GetElementElementString ("GLAccount"  , "Description" );
          journal.Description      = zeile.GetElementString     ("Description"                );
          journal.DueDate         = zeile.GetElementDate       ("DueDate"                    );
          journalliste.Add(journal);
        }

        // Transactions without lines are dropped, so no group in _journal is empty.
        if (journalliste.Count>0)
          _journal.Add(journalliste);
      }

    }

    private void ErzeugeBuchungssaetze()
    {
    }
    #endregion

    #region Felder
    public ModelFibuQuaroVio() //OK
    {
      // The lists must exist here because BeginBuchungenKonvertieren calls Clear on them without a
      // null check.
      _journal                     = new List<List<DataZeileJournal>>();
      _buchungssaetze              = new List<XmlBuchung>();
      _kontenueberleitung          = null;

      TableBuchungssaetze          = new RadObservableCollection<XmlBuchung>();

      FibuKontenueberleitung       = new ModelStammdaten<DataFibuKontenueberleitung>(null);
      AktKontenueberleitung        = new DataFibuKontenueberleitung();
      // Defaults to the previous month, and AddMonths rolls back the year when run in January.
      Periode                      = DateTime.Now.AddMonths(-1);
      Berater                      = 5750;
      Mandant                      = 11263;
      Kontenlaenge                 = 5;
      Skr                          = "04";
      MonatWirtschaftsjahrVon      = 1;
    }

    public DataFibuKontenueberleitung AktKontenueberleitung //ok
    {
      get;
      set;
    }

    public ModelStammdaten<DataFibuKontenueberleitung> FibuKontenueberleitung //ok
    {
      get;
      set;
    }

    /// <summary>
    /// This and the following private settings are set only in the constructor and are passed
    /// unchanged to Write.
    /// </summary>
    private int Berater //ok
    {
      get;
      set;
    }

    private int Mandant //ok
    {
      get; set;
    }

    private string Skr //ok
    {
      get;
      set;
    }

    private int Kontenlaenge //ok
    {
      get;
      set;
    }

    private int MonatWirtschaftsjahrVon //ok
    {
      get;
      set;
    }

    public string Dateiname // ok
    {
      get;
      set;
    }

    public bool IsWarningsOnly // ok
    {
      get;
      set;
    }

    public bool IsTestmodus // ok
    {
      get;
      set;
    }

    /// <summary>
    /// Only the month and year are read, for the posting text and the result message.
    /// </summary>
    public DateTime Periode // ok
    {
      get;
      set;
    }

    public ModelFibuImportMain ParentModel // ok
    {
      get;
      set;
    }

    /// <summary>
    /// This is the same collection instance across runs, cleared at the start of each End call.
    /// </summary>
    public RadObservableCollection<XmlBuchung> TableBuchungssaetze //ok
    {
      get;
      set;
    }
    #endregion

  }
}
