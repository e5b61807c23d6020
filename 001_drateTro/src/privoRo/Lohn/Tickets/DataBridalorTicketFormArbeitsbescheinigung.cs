/*
 * A bindable form record that extends DataBridalorTicketForm with three enum choices, one date and
 * three strings, each kept in a backing field and set through SetProperty. The constructor runs
 * Clear, so every new instance starts in the reset state. Clear resets the base part, marks the
 * record as FormularArbeitsbescheinigung and empties its own fields. CopyFrom copies the base part
 * and then each own field, and falls back to Clear on null input. Three static Table properties
 * give one value/key pair per member of each enum.
 */
using privoRo.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Tickets
{
    public class DataBridalorTicketFormArbeitsbescheinigung : DataBridalorTicketForm
    {
        /// <summary>
        /// Members take the values 0 to 5 by position, so Unbekannt is also
        /// default(eBeendigungDurch), and reordering members changes the number behind each name.
        /// </summary>
        public enum eBeendigungDurch { Unbekannt, KuendigungArbeitgebert, KuendigungArbeitnehmer, Aufhebungsvertrrag, Befristung, Sonstiges }
        private eBeendigungDurch _beendigungDurch = eBeendigungDurch.Unbekannt;

        /// <summary>
        /// ArtKuendigung is written with StringEnumConverter, so these member names are the text
        /// that goes into JSON. Renaming a member changes that text, and old text with the former
        /// name no longer reads back.
        /// </summary>
        public enum eArtKuendigung { Entfaellt, BriefPerPost, BriefPerBote, PerseonlicheUebergabe, Muendlich, Textform, Sonstiges }
        private eArtKuendigung _artKuendigung = eArtKuendigung.Entfaellt;

        public enum eKuendigungsschutzklage { Unbekannt, Ja, Nein }
        private eKuendigungsschutzklage _kuendigungsschutzklage = eKuendigungsschutzklage.Unbekannt;

        private DateTime _kuendigungAm;

        private string _kuendigungsFrist = "";
        private string _kundennummerArbeitsamt = "";
        private string _bemerkung = "";

        public DataBridalorTicketFormArbeitsbescheinigung()
        {
            Clear();
        }

        public override void Clear()
        {
            // base.Clear runs first. ArtEintrag is set after it, so this form's kind is the value
            // that remains, whatever the base reset assigned.
            base.Clear();

            ArtEintrag = DataBridalorTicketChatMessage.eArtEintrag.FormularArbeitsbescheinigung;

            ArtKuendigung = eArtKuendigung.Entfaellt;
            BeendigungDurch = eBeendigungDurch.Unbekannt;
            Kuendigungsschutzklage = eKuendigungsschutzklage.Unbekannt;
            // DateTime cannot be null, so the reset value is DateTime.MinValue, and an unset date
            // can only be recognised by comparing with it.
            KuendigungAm = DateTime.MinValue;
            KuendigungsFrist = "";
            KundennummerArbeitsamt = "";
            Bemerkung = "";
        }

        /// <summary>
        /// A null source resets this instance through Clear instead of throwing. ArtEintrag is not
        /// set here, so it keeps whatever base.CopyFrom leaves. Strings are shared references,
        /// which is harmless because strings are immutable.
        /// </summary>
        public void CopyFrom(DataBridalorTicketFormArbeitsbescheinigung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            ArtKuendigung = source.ArtKuendigung;
            BeendigungDurch = source.BeendigungDurch;
            Kuendigungsschutzklage = source.Kuendigungsschutzklage;
            KuendigungAm = source.KuendigungAm;
            KuendigungsFrist = source.KuendigungsFrist;
            KundennummerArbeitsamt = source.KundennummerArbeitsamt;
            Bemerkung = source.Bemerkung;
        }

        /// <summary>
        /// Only liste[0] is copied: for a list of three forms, the second and third are ignored. A
        /// null or empty list, or a null first element, ends in Clear.
        /// </summary>
        public void CopyFrom(List<DataBridalorTicketFormArbeitsbescheinigung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// DefaultValue supplies Entfaellt. With DefaultValueHandling.Populate, Json.NET sets
        /// Entfaellt when the property is missing from incoming JSON, and still writes the property
        /// when it equals that default.
        /// </summary>
        [DefaultValue(eArtKuendigung.Entfaellt), JsonConverter(typeof(StringEnumConverter)), JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public eArtKuendigung ArtKuendigung
        {
            get { return _artKuendigung; }
            set { SetProperty(ref _artKuendigung, value); }
        }

        public eBeendigungDurch BeendigungDurch
        {
            get { return _beendigungDurch; }
            set { SetProperty(ref _beendigungDurch, value); }
        }

        public eKuendigungsschutzklage Kuendigungsschutzklage
        {
            get { return _kuendigungsschutzklage; }
            set { SetProperty(ref _kuendigungsschutzklage, value); }
        }

        public DateTime KuendigungAm
        {
            get { return _kuendigungAm; }
            set { SetProperty(ref _kuendigungAm, value); }
        }

        public string KuendigungsFrist
        {
            get { return _kuendigungsFrist; }
            set { SetProperty(ref _kuendigungsFrist, value); }
        }

        public string KundennummerArbeitsamt
        {
            get { return _kundennummerArbeitsamt; }
            set { SetProperty(ref _kundennummerArbeitsamt, value); }
        }

        public string Bemerkung
        {
            get { return _bemerkung; }
            set { SetProperty(ref _bemerkung, value); }
        }

        /// <summary>
        /// Each read builds a new list, so a caller can change it without affecting later reads.
        /// There is one entry per eBeendigungDurch member, in declaration order, so a new member
        /// needs a matching entry here. Keys are written by hand, not taken from member names:
        /// KuendigungArbeitgebert pairs with Combobox-KuendigungArbeitgeber.
        /// </summary>
        public static List<DataCombobox<eBeendigungDurch>> TableBeendigungDurch
        {
            get
            {
                System.Collections.Generic.List<DataCombobox<eBeendigungDurch>> result = new List<DataCombobox<eBeendigungDurch>>()
                    {
                          new DataCombobox<eBeendigungDurch>() { Wert = eBeendigungDurch.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                          new DataCombobox<eBeendigungDurch>() { Wert = eBeendigungDurch.KuendigungArbeitgebert, BezeichnungKey = "Combobox-KuendigungArbeitgeber" },
                          new DataCombobox<eBeendigungDurch>() { Wert = eBeendigungDurch.KuendigungArbeitnehmer, BezeichnungKey = "Combobox-KuendigungArbeitnehmer" },
                          new DataCombobox<eBeendigungDurch>() { Wert = eBeendigungDurch.Aufhebungsvertrrag, BezeichnungKey = "Combobox-Aufhebungsvertrag" },
                          new DataCombobox<eBeendigungDurch>() { Wert = eBeendigungDurch.Befristung, BezeichnungKey = "Combobox-Befristung" },
                          new DataCombobox<eBeendigungDurch>() { Wert = eBeendigungDurch.Sonstiges, BezeichnungKey = "Combobox-Sonstiges" }
                    };
                return result;
            }
        }

        /// <summary>
        /// This follows the same pattern, with seven entries for the seven eArtKuendigung members.
        /// PerseonlicheUebergabe pairs with the key Combobox-PersoenlicheUebergabe, so renaming the
        /// member leaves the key as it is.
        /// </summary>
        public static List<DataCombobox<eArtKuendigung>> TableArtKuendigung
        {
            get
            {
                System.Collections.Generic.List<DataCombobox<eArtKuendigung>> result = new List<DataCombobox<eArtKuendigung>>()
                    {
                          new DataCombobox<eArtKuendigung>() { Wert = eArtKuendigung.Entfaellt, BezeichnungKey = "Combobox-Entfaellt" },
                          new DataCombobox<eArtKuendigung>() { Wert = eArtKuendigung.BriefPerPost, BezeichnungKey = "Combobox-BriefPerPost" },
                          new DataCombobox<eArtKuendigung>() { Wert = eArtKuendigung.BriefPerBote, BezeichnungKey = "Combobox-BriefPerBote" },
                          new DataCombobox<eArtKuendigung>() { Wert = eArtKuendigung.PerseonlicheUebergabe, BezeichnungKey = "Combobox-PersoenlicheUebergabe" },
                          new DataCombobox<eArtKuendigung>() { Wert = eArtKuendigung.Muendlich, BezeichnungKey = "Combobox-Muendlich" },
                          new DataCombobox<eArtKuendigung>() { Wert = eArtKuendigung.Textform, BezeichnungKey = "Combobox-Textform" },
                          new DataCombobox<eArtKuendigung>() { Wert = eArtKuendigung.Sonstiges, BezeichnungKey = "Combobox-Sonstiges" }
                    };
                return result;
            }
        }

        /// <summary>
        /// There are three entries for the three members. The Unbekannt entry reuses the key
        /// Combobox-Unbekannt from TableBeendigungDurch.
        /// </summary>
        public static List<DataCombobox<eKuendigungsschutzklage>> TableKuendigungsschutzklage
        {
            get
            {
                System.Collections.Generic.List<DataCombobox<eKuendigungsschutzklage>> result = new List<DataCombobox<eKuendigungsschutzklage>>()
                    {
                          new DataCombobox<eKuendigungsschutzklage>() { Wert = eKuendigungsschutzklage.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                          new DataCombobox<eKuendigungsschutzklage>() { Wert = eKuendigungsschutzklage.Ja, BezeichnungKey = "Combobox-Ja" },
                          new DataCombobox<eKuendigungsschutzklage>() { Wert = eKuendigungsschutzklage.Nein, BezeichnungKey = "Combobox-Nein" }
                    };
                return result;
            }
        }
    }
}
