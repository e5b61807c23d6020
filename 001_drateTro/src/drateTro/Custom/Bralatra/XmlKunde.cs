/*
 * Bindable customer record filled from the debiteur table. Every property setter passes its own
 * backing field to the base class SetProperty. Kundengruppen holds the named groups attached after
 * the customers are loaded.
 */
using privoRo.Global;
using System.Collections.ObjectModel;

namespace drateTro.Custom.Bralatra
{
    public class XmlKunde : BindableBase
    {
        private string _debNr;
        private string _debNaam;
        private string _finDebnr;
        private string _debLandCod;
        private string _debPc;
        private string _debAdres;
        private string _debPlaats;
        private int _barcode;
        private string _btwNrDeb;
        private string _groepNr;
        private string _betreuer;
        private ObservableCollection<XmlKundeGruppe> _kundengruppen;

        /// <summary>
        /// Every string starts non-null, so a default customer returned by a failed lookup can be
        /// read without null checks. GroepNr starts at "1" rather than empty, so such a default
        /// reports group "1". Kundengruppen is created here because group assignment adds to it
        /// directly.
        /// </summary>
        public XmlKunde()
        {
            DebNr = "";
            DebNaam = "";
            FinDebnr = "";
            DebLandCod = "";
            DebPc = "";
            DebAdres = "";
            DebPlaats = "";
            Barcode = 0;
            BtwNrDeb = "";
            GroepNr = "1";
            Betreuer = "";
            Kundengruppen = new ObservableCollection<XmlKundeGruppe>();
        }

        public string DebNr
        {
            get { return _debNr; }
            set { SetProperty(ref _debNr, value); }
        }

        public string DebNaam
        {
            get { return _debNaam; }
            set { SetProperty(ref _debNaam, value); }
        }
        
        public string FinDebnr
        {
            get { return _finDebnr; }
            set { SetProperty(ref _finDebnr, value); }
        }

        public string DebLandCod
        {
            get { return _debLandCod; }
            set { SetProperty(ref _debLandCod, value); }
        }

        public string DebPc
        {
            get { return _debPc; }
            set { SetProperty(ref _debPc, value); }
        }

        public string DebAdres
        {
            get { return _debAdres; }
            set { SetProperty(ref _debAdres, value); }
        }

        public string DebPlaats
        {
            get { return _debPlaats; }
            set { SetProperty(ref _debPlaats, value); }
        }

        public int Barcode
        {
            get { return _barcode; }
            set { SetProperty(ref _barcode, value); }
        }

        public string BtwNrDeb
        {
            get { return _btwNrDeb; }
            set { SetProperty(ref _btwNrDeb, value); }
        }

        /// <summary>
        /// Holds the raw groepnr column text; the named groups in Kundengruppen come from separate
        /// tables.
        /// </summary>
        public string GroepNr
        {
            get { return _groepNr; }
            set { SetProperty(ref _groepNr, value); }
        }

        public string Betreuer
        {
            get { return _betreuer; }
            set { SetProperty(ref _betreuer, value); }
        }

        public ObservableCollection<XmlKundeGruppe> Kundengruppen
        {
            get { return _kundengruppen; }
            set { SetProperty(ref _kundengruppen, value);}
        }

        /// <summary>
        /// One group assignment: the group code and its trimmed name from DEBGROEP.
        /// </summary>
        public class XmlKundeGruppe
        {
            public XmlKundeGruppe()
            {
                Nummer = 0;
                Name = "";
            }

            public int Nummer { get; set; }
            public string Name { get; set; }
        }
    }
}
