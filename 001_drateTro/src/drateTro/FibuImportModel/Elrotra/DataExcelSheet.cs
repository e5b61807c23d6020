/*
 * Bindable row of an Elrotra spreadsheet, holding customer and invoice data together with a chain
 * of amounts: net amount, tax rate and tax amount, gross amount, discount rate and amount,
 * security retention and transfer amount. Every property writes its private backing field through
 * SetProperty, so bound views are notified of each change. FibuBuchungZeile links the row to a
 * DataDmsDocumentKurzform, and IsDatumVorhanden is a flag next to the Datum value. The class
 * performs no calculation or checks of its own, so any consistency between the amounts is left to
 * the code that fills it.
 */
using privoRo.Dms;
using privoRo.Excel;
using privoRo.Global;
using System;

namespace drateTro.FibuImportModel.Elrotra
{
  /// <summary>
  /// One row of a Elrotra spreadsheet with invoice, tax, discount and retention amounts, bindable
  /// for display and editing.
  /// </summary>
  public class DataExcelSheet : BindableBase
  {
    DateTime _datum;
    string _kontonummer;
    string _bezeichnung;
    DateTime _rechnungVom;
    decimal _umsatz;
    string _barcode;
    int _konto;
    string _hinweis;

    string _rechnungstyp;
    decimal _nettobetrag;
    decimal _uStSatz;
    decimal _uStBetrag;
    decimal _bruttoBetrag;
    decimal _skonto;
    decimal _skontoBetrag;
    decimal _sicherheitseinbehalt;
    decimal _ueberweisungsbetrag;
    DataDmsDocumentKurzform _fibuBuchungZeile;
    bool _isDatumVorhanden;

    /// <summary>
    /// Unlike the Bralatra holders, nothing is initialised here: strings start as null, dates as
    /// DateTime.MinValue and amounts as 0.
    /// </summary>
    public DataExcelSheet()
    {
    }

    /// <summary>
    /// Every setter passes through SetProperty, which updates the field and raises the change
    /// notification for bindings.
    /// </summary>
    public DateTime Datum { get => _datum; set => SetProperty(ref _datum, value); }
    public string Kontonummer { get => _kontonummer; set => SetProperty(ref _kontonummer, value); }
    public string Bezeichnung { get => _bezeichnung; set => SetProperty(ref _bezeichnung, value); }
    public DateTime RechnungVom { get => _rechnungVom; set => SetProperty(ref _rechnungVom, value); }
    public decimal Umsatz { get => _umsatz; set => SetProperty(ref _umsatz, value); }
    public string Barcode { get => _barcode; set => SetProperty(ref _barcode, value); }
    public int Konto { get => _konto; set => SetProperty(ref _konto, value); }
    public string Hinweis { get => _hinweis; set => SetProperty(ref _hinweis, value); }

    public string Rechnungstyp { get => _rechnungstyp; set => SetProperty(ref _rechnungstyp, value); }
    public decimal Nettobetrag { get => _nettobetrag; set => SetProperty(ref _nettobetrag, value); }
    public decimal UStSatz { get => _uStSatz; set => SetProperty(ref _uStSatz, value); }
    public decimal UStBetrag { get => _uStBetrag; set => SetProperty(ref _uStBetrag, value); }
    public decimal BruttoBetrag { get => _bruttoBetrag; set => SetProperty(ref _bruttoBetrag, value); }
    public decimal Skonto { get => _skonto; set => SetProperty(ref _skonto, value); }
    public decimal SkontoBetrag { get => _skontoBetrag; set => SetProperty(ref _skontoBetrag, value); }
    public decimal Sicherheitseinbehalt { get => _sicherheitseinbehalt; set => SetProperty(ref _sicherheitseinbehalt, value); }
    public decimal Ueberweisungsbetrag { get => _ueberweisungsbetrag; set => SetProperty(ref _ueberweisungsbetrag, value); }

    public DataDmsDocumentKurzform FibuBuchungZeile { get => _fibuBuchungZeile; set => SetProperty(ref _fibuBuchungZeile, value); }
    public bool IsDatumVorhanden { get => _isDatumVorhanden; set => SetProperty(ref _isDatumVorhanden, value); }


  }
}
