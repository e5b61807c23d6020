/*
 * Holds one client (Mandant) record for data binding through BindableBase. Clear resets every
 * field. The CopyFrom overloads copy field by field through the property setters, taking either
 * another instance or the first element of a list, and fall back to Clear on null or empty input.
 * Kurzname is a display string built from Name, Vorname and Mandantennummer and is left out of
 * JSON. The setters of those three inputs pass "Kurzname" to SetPropertyEx.
 */
using System.Collections.Generic;

namespace privoRo.Lohn
{
    public class DataLohnMandant: Global.BindableBase
    {
        private int _fkBridalorMandantGruppeLfdNr;
        private int _mandantennummer;
        private int _mandantLfdNr;
        /// <summary>
        /// These initialisers give the same empty values that Clear sets in the constructor.
        /// </summary>
        private string _ort = "";
        private string _strasse = "";
        private string _vorname = "";
        private string _name = "";

        public DataLohnMandant()
        {
            // The defaults live only in Clear, so the constructor and a reset cannot drift apart.
            Clear();
        }
        public void Clear()
        {
            MandantLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            Mandantennummer = 0;
            Name = "";
            Vorname = "";
            Strasse = "";
            Ort = "";
        }
        /// <summary>
        /// A null source empties this object instead of throwing. Assigning through the properties
        /// sends every copied value through SetProperty or SetPropertyEx.
        /// </summary>
        public void CopyFrom(DataLohnMandant source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            Mandantennummer = source.Mandantennummer;
            MandantLfdNr = source.MandantLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Name = source.Name;
            Ort = source.Ort;
            Strasse = source.Strasse;
            Vorname = source.Vorname;
        }
        /// <summary>
        /// Only the first entry is used and further entries are ignored. A null or empty list
        /// clears the object.
        /// </summary>
        public void CopyFrom(List<DataLohnMandant> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]); // Verwenden des ersten Eintrags
        }
        public int MandantLfdNr
        {
            get { return _mandantLfdNr; }
            set { SetProperty(ref  _mandantLfdNr, value); }
        }
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref  _fkBridalorMandantGruppeLfdNr, value); }
        }
        public int Mandantennummer
        {
            get { return _mandantennummer; }
            set { SetPropertyEx(ref  _mandantennummer, value, "Kurzname"); }
        }
        public string Name
        {
            get { return _name; }
            set { SetPropertyEx(ref  _name, value, "Kurzname"); }

        }
        public string Vorname
        {
            get { return _vorname; }
            set { SetPropertyEx(ref  _vorname, value, "Kurzname"); }
        }
        public string Strasse
        {
            get { return _strasse; }
            set { SetProperty(ref  _strasse, value); }
        }
        public string Ort
        {
            get { return _ort; }
            set { SetProperty(ref  _ort, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string Kurzname
        {
            get
            {
                // Trims the parts and adds the first name after a comma only if it is not blank.
                // For example, Name "Muster " with Vorname "Anna" gives "Muster, Anna", and with a
                // blank Vorname it gives "Muster".
                string retval = string.IsNullOrWhiteSpace(Vorname)
                    ? Name.Trim()
                    : Name.Trim() + ", " + Vorname.Trim();

                // Returns "" only when the number is 0 and the name part is blank. Name "X" with
                // number 0 gives "X (0)", and empty names with number 5 give " (5)".
                if (Mandantennummer != 0 || !string.IsNullOrWhiteSpace(retval))
                {
                    return retval + " (" + Mandantennummer + ")";
                }
                return "";
            }
        }
    }
}
