using System;

namespace privoRo.Lohn.Reisekosten
{
    /// <summary>
    /// One item of a travel expense report as shown in lists on desktop and in the Xamarin app;
    /// each has its own sort order.
    /// </summary>
    public interface IReisekostenReisebestandteil
    {
        /// <summary>
        /// Diese Eigenschaft enthält den Text, der in der Listendarstellung fett und schwarz in der 1. Zeile erscheint
        /// </summary>
        string TextSchwarz { get; }

        /// <summary>
        /// Diese Eigenschaft enthält den Text, der in der Listendarstellung dünn und blau in der 2. Zeile erscheint
        /// </summary>
        string TextBlau { get; }

        /// <summary>
        /// Der Hinweistext der Kontrolle
        /// </summary>
        string BearbeitungshinweisKontrolle { get; }

        /// <summary>
        /// Hinweistext auf der Schaltfläche
        /// </summary>
        string BezeichnungButtonGeprueft { get; set; }
 
        /// <summary>
        /// Der Dateiname des anzuzeigenden Images im Listeneintrag
        /// </summary>
        string ImageStatus { get; }

        /// <summary>
        /// Interne Bezeichnung des Dataobjektes
        /// </summary>
        string Bestandteil { get; }

        /// <summary>
        /// Dateiname für das Icon für die Xamarin-Anwendung
        /// </summary>
        string XamarinIconname { get; }

        /// <summary>
        /// Für das Xamarin-Kopf-Detail-Format, Sortierung
        /// </summary>
        int XamarinSortierung { get; }

        /// <summary>
        /// Für die Desktopanwendung angezeigt wird
        /// </summary>
        int DesktopSortierung { get; }

        /// <summary>
        /// Der zu leistende Betrag an Reisekosten, der auszuzahlen ist
        /// </summary>
        decimal BetragAuszahlen { get; }
 
        /// <summary>
        /// Stichtag für die Prüfung der Bestandteile
        /// </summary>
        DateTime Stichtag { get; }

        /// <summary>
        /// Die GUID zur Verknüfung des Beleges im Image-Store
        /// </summary>
        Guid BelegId { get; }

        /// <summary>
        /// Die GUID zur Verknüfung der Vorschau im Image-Store
        /// </summary>
        Guid VorschauId { get; }

        /// <summary>
        /// Eigenschaft, die den Button checked folgt
        /// </summary>
        bool IsGeprueft { get; set; }

        /// <summary>
        /// Setzt die im Bridalormandanten die Prüfung auf DE-Umsatzsteuerpflichtige Rechnungen und ist Pflichtfeld.
        /// </summary>
        bool IsAuslaendischeUstErfassen { get; set; }
    }
}
