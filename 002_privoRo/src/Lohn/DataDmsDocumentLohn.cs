/*
 * Extends the document base with a key to a Personalakte Stichwort/Postart record, the employee
 * key, three text strings, two image strings and two flags. As in the base, every setter goes
 * through SetProperty. Its own CopyFrom copies the base fields and the nine added ones in one
 * method, without calling the base version.
 */
namespace privoRo.Lohn
{
    public class DataDmsDocumentLohn : DataDmsDocumentBase
    {
        private int fkLohnPersonalakteStichwortPostartLfdNr;
        private int mandantMitarbeiterLfdNr;
        private string textBlau;
        private string textSchwarz;
        private string textGrau;
        private string imageGedruckt;
        private bool isGedruckt;
        private bool isMitarbeiterDokumenteOnline;
        private string imageFreigabe;

        public DataDmsDocumentLohn()
        {
            // Runs after the base constructor, so the inherited fields already hold their starting
            // values and only the added fields are set here.
            FkLohnPersonalakteStichwortPostartLfdNr = 0;
            TextBlau = "";
            TextSchwarz = "";
            TextGrau = "";
            ImageGedruckt = "";
            ImageFreigabe = "";
            IsGedruckt = false;
            IsMitarbeiterDokumenteOnline = false;
            MandantMitarbeiterLfdNr = 0;
        }

        /// <summary>
        /// This method takes a DataDmsDocumentLohn and is not marked override, so it overloads the
        /// virtual base CopyFrom rather than overriding it. A call on a variable typed as
        /// DataDmsDocumentBase runs the base method and copies only the eight base fields. The base
        /// fields are repeated here by hand, so a field added to the base must also be added to
        /// this list.
        /// </summary>
        public void CopyFrom(DataDmsDocumentLohn source)
        {
            Id = source.Id;
            FkLohnPersonalakteStichwortPostartLfdNr = source.FkLohnPersonalakteStichwortPostartLfdNr;
            TextBlau = source.TextBlau;
            TextSchwarz = source.TextSchwarz;
            TextGrau = source.TextGrau;
            ImageGedruckt = source.ImageGedruckt;
            ImageFreigabe = source.ImageFreigabe;
            DatumDokument = source.DatumDokument;
            Monat = source.Monat;
            Jahr = source.Jahr;
            Zugriff = source.Zugriff;
            Dateiname = source.Dateiname;
            Bemerkung = source.Bemerkung;
            Dateiformat = source.Dateiformat;
            IsGedruckt = source.IsGedruckt;
            IsMitarbeiterDokumenteOnline = source.IsMitarbeiterDokumenteOnline;
            MandantMitarbeiterLfdNr = source.MandantMitarbeiterLfdNr;
        }

        public int FkLohnPersonalakteStichwortPostartLfdNr
        {
            get { return fkLohnPersonalakteStichwortPostartLfdNr; }
            set { SetProperty(ref fkLohnPersonalakteStichwortPostartLfdNr, value); }
        }

        public int MandantMitarbeiterLfdNr
        {
            get { return mandantMitarbeiterLfdNr; }
            set { SetProperty(ref mandantMitarbeiterLfdNr, value); }
        }

        public string TextBlau
        {
            get { return textBlau; }
            set { SetProperty(ref textBlau, value); }
        }

        public string TextSchwarz
        {
            get { return textSchwarz; }
            set { SetProperty(ref textSchwarz, value); }
        }

        public string TextGrau
        {
            get { return textGrau; }
            set { SetProperty(ref textGrau, value); }
        }

        public string ImageGedruckt
        {
            get { return imageGedruckt; }
            set { SetProperty(ref imageGedruckt, value); }
        }

        public bool IsGedruckt
        {
            get { return isGedruckt; }
            set { SetProperty(ref isGedruckt, value); }
        }

        public bool IsMitarbeiterDokumenteOnline
        {
            get { return isMitarbeiterDokumenteOnline; }
            set { SetProperty(ref isMitarbeiterDokumenteOnline, value); }
        }

        public string ImageFreigabe
        {
            get { return imageFreigabe; }
            set { SetProperty(ref imageFreigabe, value); }
        }
    }
}
