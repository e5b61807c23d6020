using System;

namespace privoRo.Lohn.Reisekosten
{
    /// <summary>
    /// Foreign currency item of a travel expense report: exchange rate, bank fees and the sums in
    /// the foreign currency and in euro.
    /// </summary>
    public interface IReisekostenReisebestandteilFremdwaehrung
    {
        /// <summary>
        /// Fremdschlüssel aus der DB (ChangeTable WechselkurseWaehrung)
        /// </summary>
        int FkWechselkursWaehrungLfdNr { get; set; }

        /// <summary>
        /// Fremdschlüssel auf den Wechselkurs aus SrvWechselkurse
        /// </summary>
        int FkWechselkursLfdNr { get; set; }

        /// <summary>
        /// Fremdschlüssel aus der DB (ChangeTableReisekosten)
        /// </summary>
        int FkKreditorZahlungLfdNr { get; set; }

        /// <summary>
        /// Fremdschlüssel aus der DB (ChangeTableReisekosten)
        /// </summary>
        int FkAblageFileLfdNr { get; set; }

        /// <summary>
        /// Fremdschlüssel aus der DB (ChangeTableReisekosten)
        /// </summary>
        int FkKostenstelleLfdNr { get; set; }

        /// <summary>
        /// Die Belegnummer oder Hotelrechnungsnummer
        /// </summary>
        int Belegnummer { get; set; }

        /// <summary>
        /// Wert in Euro; wird in der Datenbank nicht gespeichert.
        /// </summary>
        bool IsEuro { get; set; }

        /// <summary>
        /// Die Bezeichnung
        /// </summary>
        string Bezeichnung { get; set; }

        /// <summary>
        /// Der Name-Kategorie für die Kosten
        /// </summary>
        string NameKategorie { get; set; }

        /// <summary>
        /// Der verwendete Wechselkurs.
        /// </summary>
        decimal Wechselkurs { get; set; }

        /// <summary>
        /// Die Bank-Gebühren aus SrwBankgebührenWährung in Prozent
        /// </summary>
        decimal BankgebuehrenProzent { get; set; }

        /// <summary>
        /// Summe aller Beträge in LfdNrWaehrung.
        /// </summary>
        decimal BetragSummeWaehrung { get; set; }

        /// <summary>
        /// Summe aller Beträge im Euro bzw. bei umgestellen Mandanten in Bridalorwährung
        /// </summary>
        decimal BetragSummeEuro { get; set; }

        /// <summary>
        /// Summe aller Beträge, die manuell abweichend von der Berechnung in Euro bzw. bei umgestellen Mandanten in Bridalorwährung eingetragen werden
        /// </summary>
        decimal BetragSummeEuroManuell { get; set; }

        /// <summary>
        /// Der Betrag, der an Kunden weiterberechnet wird in Euro bzw. bei umgestellen Mandanten in Bridalorwährung
        /// </summary>
        decimal BetragWeiterberechnen { get; set; }

        /// <summary>
        /// Der Betrag, der dem Mitarbeiter auszuzahlen ist in Euro bzw. bei umgestellen Mandanten in Bridalorwährung.
        /// </summary>
        decimal BetragAuszahlen { get; set; }

        /// <summary>
        /// Der Betrag der bereits ausgezahlt wurde.
        /// </summary>
        decimal BetragAnzahlung { get; set; }

        /// <summary>
        /// Der vom Mitarbeiter direkt getragenen Betrag
        /// </summary>
        decimal BetragEigenanteil { get; set; }

        /// <summary>
        /// True, wenn die Beträge kundenseitig weiterberechnet werden.
        /// </summary>
        bool IsWeiterberechnen { get; set; }

        /// <summary>
        /// True, wenn die Beträge NETTO sind, d.h. ohne MwSt.
        /// </summary>
        bool IsBetraegeSindNetto { get; set; }

        /// <summary>
        /// True, wenn die Steuer in DE zu zahlen ist.
        /// </summary>
        bool IsDeutscheUmsatzsteuer { get; set; }

        /// <summary>
        /// Das Belegdatum.
        /// </summary>
        DateTime Belegdatum { get; set; }

        /// <summary>
        /// Die Zahlungsart, auf die gebucht oder der dem Mitarbeiter ausgezahlt werden soll.
        /// </summary>
        DataReisekostenStammReisekostenrichtlinie.eZahlungsart Zahlungsart { get; set; }
    }
}
