using System;

namespace privoRo.Lohn.Reisekosten
{
    /// <summary>
    /// Booking data of a travel expense item: date, cost centre, creditor and payment type.
    /// </summary>
    public interface IReisekostenReisebestandteilVerbuchung
    {
        /// <summary>
        /// Das Belegdatum
        /// </summary>
        DateTime Belegdatum { get; set; }

        /// <summary>
        /// Die Bezeichnung
        /// </summary>
        string Bezeichnung { get; set; }

        /// <summary>
        /// Die zu einzelnen Bestandteilen zugeordnete Datei
        /// </summary>
        int FkAblageFileLfdNr { get; set; }

        /// <summary>
        /// Die Kostenstelle
        /// </summary>
        int FkKostenstelleLfdNr { get; set; }

        /// <summary>
        /// Die lfdNr des Kreditors, der die Überweisung vorgenommen hat, falls Arbeitnehmer Beträge auslegen müssen.
        /// </summary>
        int FkKreditorZahlungLfdNr { get; set; }

        /// <summary>
        /// Gibt an, ob die Betragsfelder netto sind
        /// </summary>
        bool IsBetraegeSindNetto { get; set; }

        /// <summary>
        /// Das Kostenkonto
        /// </summary>
        string NameKategorie { get; set; }

        /// <summary>
        /// Die Zahlungsart der damit verbundenen Verbuchung
        /// </summary>
        DataReisekostenStammReisekostenrichtlinie.eZahlungsart Zahlungsart { get; set; }
    }
}
