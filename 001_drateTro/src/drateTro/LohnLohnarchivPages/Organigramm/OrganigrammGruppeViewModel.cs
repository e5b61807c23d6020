/*
 * View model for a group tile in the chart, holding a label, a list of avatar images as byte
 * arrays, and a member count with its display text.
 */
namespace drateTro.LohnLohnarchivPages.Organigramm
{
    public class OrganigrammGruppeViewModel : OrganigrammDiagrammElement
    {
        private int _anzahlMitglieder = 0;
        private string _bezeichnung = "";
        private string _anzahlText = "";

        public OrganigrammGruppeViewModel(string bezeichnung, System.Collections.Generic.List<byte[]> avatare, int anzahlMitglieder)
        {
            Bezeichnung = bezeichnung;
            // A null list becomes an empty one, so Avatare is never null.
            Avatare = avatare ?? new System.Collections.Generic.List<byte[]>();
            AnzahlMitglieder = anzahlMitglieder;
            // AnzahlText is formatted once here with the current culture; later changes to
            // AnzahlMitglieder leave it unchanged.
            AnzahlText = anzahlMitglieder.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value); }
        }

        public System.Collections.Generic.List<byte[]> Avatare { get; }

        public int AnzahlMitglieder
        {
            get { return _anzahlMitglieder; }
            set { SetProperty(ref _anzahlMitglieder, value); }
        }

        public string AnzahlText
        {
            get { return _anzahlText; }
            set { SetProperty(ref _anzahlText, value); }
        }
    }
}
