/*
 * Holds monthly-value settings for a Mandant group: its own number, a group foreign key, the
 * source of Urlaubstage, a day count for hourly wages and two lists of DataLohnLuGLohnart. The
 * source is an enum with fixed numbers, offered for selection through a static list that pairs
 * each value with a label key. The two lists are created once in the constructor. Clear and
 * CopyFrom afterwards only empty and refill them, never replace them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using privoRo.Global;

namespace privoRo.Lohn.Monatswerte
{
    public class DataLohnMandantMonatswerteEinstellungen : BindableBase
    {
        #region Properties

        private int _bridalorMonatswerteEinstellungenLfdNr;
        public int BridalorMonatswerteEinstellungenLfdNr
        {
            get => _bridalorMonatswerteEinstellungenLfdNr;
            set => SetProperty(ref _bridalorMonatswerteEinstellungenLfdNr, value);
        }

        private int _fkBridalorMandantGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        /// <summary>
        /// The numbers are explicit, so each member keeps its stored value even if members are
        /// reordered; Manuell at 0 is both the enum default and the value Clear sets.
        /// </summary>
        public enum eQuelleUrlaubstage
        {
            Manuell = 0,
            Abwesendheitsverwaltung = 1,
            LohnUndGehalt = 2,
        }

        private eQuelleUrlaubstage _quelleUrlaubstage;
        /// <summary>
        /// Include with the default Manuell makes Json.NET write QuelleUrlaubstage even when it is
        /// Manuell.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(eQuelleUrlaubstage.Manuell)]
        public eQuelleUrlaubstage QuelleUrlaubstage
        {
            get => _quelleUrlaubstage;
            set => SetProperty(ref _quelleUrlaubstage, value);
        }

        /// <summary>
        /// Builds a new list of three entries on every access, so each caller gets its own list and
        /// changing it affects no other caller; JsonIgnore keeps it out of Json.NET serialization.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eQuelleUrlaubstage>> TableQuelleUrlaubstage
        {
            get => new List<DataCombobox<eQuelleUrlaubstage>>()
            {
                new DataCombobox<eQuelleUrlaubstage>() { Wert = eQuelleUrlaubstage.Manuell, BezeichnungKey = "Combobox-Manuell2" },
                new DataCombobox<eQuelleUrlaubstage>() { Wert = eQuelleUrlaubstage.Abwesendheitsverwaltung, BezeichnungKey = "Combobox-Abwesendheitsverwaltung" },
                new DataCombobox<eQuelleUrlaubstage>() { Wert = eQuelleUrlaubstage.LohnUndGehalt, BezeichnungKey = "Combobox-LohnUndGehalt" }
            };
        }

        private int _arbeitstageBeiStundenlohn;
        public int ArbeitstageBeiStundenlohn
        {
            get => _arbeitstageBeiStundenlohn;
            set => SetProperty(ref _arbeitstageBeiStundenlohn, value);
        }

        /// <summary>
        /// The public setters allow replacing or nulling these lists; Clear and CopyFrom use ?. and
        /// then skip a null list instead of creating a new one.
        /// </summary>
        public List<DataLohnLuGLohnart> LohnartenBeruecksichtigungEffektivkosten { get; set; }
        public List<DataLohnLuGLohnart> LohnartenBeruecksichtigungUrlaubsrueckstellung { get; set; }

        #endregion
       
        public DataLohnMandantMonatswerteEinstellungen()
        {
            // Created before Clear so that Clear and later CopyFrom calls have lists to empty and
            // fill.
            LohnartenBeruecksichtigungEffektivkosten = new List<DataLohnLuGLohnart>();
            LohnartenBeruecksichtigungUrlaubsrueckstellung = new List<DataLohnLuGLohnart>();

            Clear();
        }

        public void Clear()
        {
            BridalorMonatswerteEinstellungenLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            QuelleUrlaubstage = eQuelleUrlaubstage.Manuell;
            ArbeitstageBeiStundenlohn = 0;
            LohnartenBeruecksichtigungEffektivkosten?.Clear();
            LohnartenBeruecksichtigungUrlaubsrueckstellung?.Clear();
        }

        /// <summary>
        /// copies all properties from the passed object (deep copy)
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataLohnMandantMonatswerteEinstellungen source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorMonatswerteEinstellungenLfdNr = source.BridalorMonatswerteEinstellungenLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            QuelleUrlaubstage = source.QuelleUrlaubstage;
            ArbeitstageBeiStundenlohn = source.ArbeitstageBeiStundenlohn;
            // Empties and refills the existing lists instead of taking the source's lists, so the
            // two objects keep separate list instances; the elements themselves are added as they
            // are, without a per-item copy.
            LohnartenBeruecksichtigungEffektivkosten?.Clear();
            LohnartenBeruecksichtigungUrlaubsrueckstellung?.Clear();
            // AddRange throws ArgumentNullException when the source list is null and the target
            // list is not, so the source's lists must be non-null here.
            LohnartenBeruecksichtigungEffektivkosten?.AddRange(source.LohnartenBeruecksichtigungEffektivkosten);
            LohnartenBeruecksichtigungUrlaubsrueckstellung?.AddRange(source.LohnartenBeruecksichtigungUrlaubsrueckstellung);
        }

        /// <summary>
        /// copies all properties of the first list item (deep copy)
        /// </summary>
        /// <param name="liste"></param>
        public void CopyFrom(List<DataLohnMandantMonatswerteEinstellungen> liste)
        {
            // Null or empty list clears the settings; otherwise only the first entry is copied.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
    }
}
