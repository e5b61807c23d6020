/*
 * A plain data row for one Mitarbeiternummer, Kostenstelle and Datum that holds decimal amounts
 * such as Stunden, Urlaub, Krankheit and Fahrzeit. The constructor zeroes every amount. isWert
 * then tells a caller whether the row carries any nonzero amount at all.
 */
using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Microsoft.Win32;
using System;
using System.Windows.Controls;


namespace drateTro.LohnImport.LohnImportFennelor
{
  public class DataEingabezeile
  {
    public DataEingabezeile()
    {
      // Datum starts at DateTime.MinValue until a caller sets it, so an unset row can be told
      // apart by that value.
      Datum = DateTime.MinValue;
      Mitarbeiternummer = 0;
      Kostenstelle = 0;
      Stunden = 0;
      Schlechtwetter = 0;
      Feiertage = 0;
      Nachtzuschlaege = 0;
      Fahrzeit = 0;
      Urlaub = 0;
      UrlaubUnbezahlt = 0;
      Arbeitszeitkonto = 0;
      Krankheit = 0;
      Feiertag = 0;
      Verpflegung = 0;
      BetragFahrzeit = 0;
      AnzahlFahrzeit = 0;
    }

    /// <summary>
    /// True as soon as any listed amount is nonzero in either direction; Math.Abs lets negatives
    /// count, so Stunden = -2 gives true. BetragFahrzeit is not part of the check, so a row whose
    /// only value is BetragFahrzeit reports false.
    /// </summary>
    public bool isWert => Math.Abs(Stunden) > 0 || Math.Abs(Schlechtwetter) > 0 || Math.Abs(Feiertage) > 0 || Math.Abs(Nachtzuschlaege) > 0
      || Math.Abs(Urlaub) > 0 || Math.Abs(Fahrzeit) > 0 || Math.Abs(UrlaubUnbezahlt) > 0 || Math.Abs(Arbeitszeitkonto) > 0
      || Math.Abs(Krankheit) > 0 || Math.Abs(Feiertag) > 0 || Math.Abs(Verpflegung) > 0 || Math.Abs(AnzahlFahrzeit) > 0;

    public DateTime Datum { get; set; }
    public int Mitarbeiternummer { get; set; }
    public int Kostenstelle { get; set; }
    public decimal Stunden { get; set; }
    public decimal Schlechtwetter { get; set; }
    public decimal Feiertage { get; set; }
    public decimal Urlaub { get; set; }
    public decimal UrlaubUnbezahlt { get; set; }
    public decimal Arbeitszeitkonto { get; set; }
    public decimal Fahrzeit { get; set; }
    public decimal Krankheit { get; set; }
    public decimal Feiertag { get; set; }
    public decimal Nachtzuschlaege { get; set; }
    public decimal Verpflegung { get; set; }
    public decimal BetragFahrzeit { get; set; }
    public decimal AnzahlFahrzeit { get; set; }
  }
}
