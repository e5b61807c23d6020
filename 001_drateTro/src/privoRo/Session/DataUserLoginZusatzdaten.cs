using System.Collections.Generic;
using System.Collections.ObjectModel;

using privoRo.Global;

namespace privoRo.Session
{
    /// <summary>
    /// Zusatzdaten zum zugriffs Login.
    /// </summary>
    public class DataUserLoginZusatzdaten : BindableBase
    {
        /// <summary>
        /// Zugriffslogin laufende Nummer
        /// </summary>
        int zugriffLoginLfdNr;

        /// <summary>
        /// Anrede
        /// </summary>
        string anrede;

        /// <summary>
        /// Kurzaname
        /// </summary>
        string kurzname;

        /// <summary>
        /// E-Mail
        /// </summary>
        string email;

        /// <summary>
        /// Benachrichtigung bei MAImport in Lohn
        /// </summary>
        eBenachrichtigung benachrichtigungLohn;

        /// <summary>
        /// Sprache
        /// </summary>
        MyGlobal.eSprache sprache;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataUserLoginZusatzdaten()
        {
            // The list must exist before Clear runs, because Clear calls PdfPasswoerter.Clear()
            // and would otherwise hit a null reference.
            PdfPasswoerter = new List<string>();
            Clear();
        }

        /// <summary>
        /// Objekt Löschen.
        /// </summary>
        public void Clear()
        {
            ZugriffLoginLfdNr = 0;
            Anrede = "";
            Kurzname = "";
            // Keine is the first member of eBenachrichtigung, and it is also the default after
            // Clear.
            BenachrichtigungLohn = eBenachrichtigung.Keine;
            Sprache  = MyGlobal.eSprache.deutsch;
            Email = "";
            // The list is emptied in place rather than replaced, so any reference someone else
            // holds to it stays valid and also ends up empty.
            PdfPasswoerter.Clear();
        }

        /// <summary>
        /// Kopiiert alle Eigenschaften von einem anderen Objekt in dieses erzeugt ggf. neue Referenz- Typen 
        /// </summary>
        /// <param name="source"> Objekt, mit den zu kopierenden Eigenschaften</param>
        public void CopyFrom(DataUserLoginZusatzdaten source)
        {
            // Unlike the other CopyFrom methods, there is no null check here. A null source throws
            // on this line.
            ZugriffLoginLfdNr = source.ZugriffLoginLfdNr;
            Anrede = source.Anrede;
            Kurzname = source.Kurzname;
            BenachrichtigungLohn = source.BenachrichtigungLohn;
            Sprache = source.Sprache;
            Email = source.Email;
            // The strings are copied into this object's own list instead of assigning the
            // reference, so later edits to the source list do not show up here.
            PdfPasswoerter.Clear();
            PdfPasswoerter.AddRange(source.PdfPasswoerter);
        }

        /// <summary>
        /// Laufende Nummer Zugriff Login.
        /// </summary>
        public int ZugriffLoginLfdNr
        {
            get
            {
                return zugriffLoginLfdNr;
            }
            set
            {
                SetProperty(ref zugriffLoginLfdNr, value);
            }
        }

        /// <summary>
        /// Anrede.
        /// </summary>
        public string Anrede
        {
            get
            {
                return anrede;
            }
            set
            {
                SetProperty(ref anrede, value);
            }
        }

        /// <summary>
        /// Kurzname
        /// </summary>
        public string Kurzname
        {
            get
            {
                return kurzname;
            }
            set
            {
                SetProperty(ref kurzname, value);
            }
        }

        /// <summary>
        /// E-Mail
        /// </summary>
        public string Email
        {
            get
            {
                return email;
            }
            set
            {
                SetProperty(ref email, value);
            }
        }

        /// <summary>
        /// Benachrichtigung bei MAImport in Lohn:
        /// <br/>0 = Keine
        /// <br/>1 = E-MAil
        /// <br/>2 = SMS
        /// </summary>
        public eBenachrichtigung BenachrichtigungLohn
        {
            get
            {
                return benachrichtigungLohn;
            }
            set
            {
                SetProperty(ref benachrichtigungLohn, value);
            }
        }

        /// <summary>
        /// Sprache .
        /// </summary>
        public MyGlobal.eSprache Sprache
        {
            get
            {
                return sprache;
            }
            set
            {
                SetProperty(ref sprache, value);
            }
        }

        /// <summary>
        /// Liste der Pdf-Passwörter
        /// </summary>
        public List<string> PdfPasswoerter { get; set; }

        /// <summary>
        /// enum eBenachrichtigung
        /// </summary>
        public enum eBenachrichtigung
        {
            /// <summary>
            /// The members take the implicit values 0, 1 and 2, matching the numbers listed on
            /// BenachrichtigungLohn. Inserting or reordering members changes those numbers.
            /// </summary>
            Keine,
            EMail,
            Sms
        }


        /// <summary>
        /// Combo Tabelle Benachrichtigung
        /// </summary>
        public static ObservableCollection<DataCombobox<eBenachrichtigung>> TableBenachrichtigung
        {
            get
            {
                // Each read builds a new collection, so callers can change the result without
                // affecting other callers. BezeichnungKey holds a lookup key, not display text.
                return new ObservableCollection<DataCombobox<eBenachrichtigung>>
                {
                    new DataCombobox<eBenachrichtigung>
                    {
                        Wert = eBenachrichtigung.Keine,
                        BezeichnungKey = "Combobox-Keine",
                    },
                    new DataCombobox<eBenachrichtigung>
                    {
                        Wert = eBenachrichtigung.EMail,
                        BezeichnungKey = "Combobox-EMail",
                    },
                    new DataCombobox<eBenachrichtigung>
                    {
                        Wert = eBenachrichtigung.Sms,
                        BezeichnungKey = "Combobox-Sms",
                    },
                };
            }
        }
    }
}
