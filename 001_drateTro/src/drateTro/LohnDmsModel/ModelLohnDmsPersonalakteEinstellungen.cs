/*
 * Edits the settings of one personnel-file evaluation held in AktEinstellungen, which the caller
 * must set before calling Init. Init splits the mandant's roles into granted and not-granted
 * lists. For a Lohnentwicklung evaluation it also loads the aggregations and absence categories
 * and copies the stored choices into AktLohnAggregation and AktLohnFehlzeitenKategorie. The Select
 * and UnSelect methods move roles between the lists or open pick dialogs, and every choice is
 * written straight into AktEinstellungen. Speichern and Reload pass AktEinstellungen to a
 * ModelStammdaten.
 */
using System;
using System.Collections.Generic;
using drateTro.Global;
using drateTro.LohnAuswertungenPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.LohnDmsModel
{
    public class ModelLohnDmsPersonalakteEinstellungen : BindableBase
    {
        /// <summary>
        /// These are plain public fields, not properties. They are created once in the constructor
        /// and afterwards only filled or emptied, so reassigning them raises no change
        /// notification.
        /// </summary>
        public RadObservableCollection<DataCombobox<int>> TableZugriffSelected;
        public RadObservableCollection<DataCombobox<int>> TableZugriffNotSelected;
        public RadObservableCollection<DataLohnAggregation> TableLohnAggregation;
        private bool _isLohnentwicklungVisible;
        private bool _isDokumenteVisible;
        private bool _isStammdatenVisible;
        private DataLohnAggregation _aktLohnAggregation;
        private DataLohnFehlzeitenKategorie _aktLohnFehlzeitenKategorie;
        private DataLohnPersonalakteEinstellungen _aktEinstellungen;
        private ModelStammdaten<DataLohnFehlzeitenKategorie> _lohnFehlzeitenKategorie;

        public ModelLohnDmsPersonalakteEinstellungen()
        {
            TableZugriffSelected = new RadObservableCollection<DataCombobox<int>>();
            TableZugriffNotSelected = new RadObservableCollection<DataCombobox<int>>();
            TableLohnAggregation = new RadObservableCollection<DataLohnAggregation>();
            LohnFehlzeitenKategorie = new ModelStammdaten<DataLohnFehlzeitenKategorie>(null);

            AktLohnAggregation = new DataLohnAggregation();
            AktLohnFehlzeitenKategorie = new DataLohnFehlzeitenKategorie();
        }


        /// <summary>
        /// AktEinstellungen is dereferenced without a check, so it must be set before this call.
        /// Both role lists are rebuilt from scratch on every call.
        /// </summary>
        public void Init()
        {
            TableZugriffSelected.Clear();
            TableZugriffNotSelected.Clear();

            MySession.VerifyDatevLoaded();
            // Each role is a key/value pair of role number and display text. Example: roles 1, 2
            // and 3 with ZugriffRollen holding {2} end up as selected [2] and not selected [1, 3].
            foreach (var kp in MySession.GetRollen(AktEinstellungen.FkMandantLfdNr))
            {
                var b = new DataCombobox<int>();
                b.Wert = kp.Key;
                b.BezeichnungDeutsch = kp.Value;

                if (AktEinstellungen.ZugriffRollen.Contains(kp.Key))
                {
                    TableZugriffSelected.Add(b);
                }
                else
                {
                    TableZugriffNotSelected.Add(b);
                }
            }

            if (AktEinstellungen.Auswertung == DataLohnPersonalakteEinstellungen.eAuswertung.Lohnentwicklung)
            {
                InitLohnAggregationen();
            }

            if (AktEinstellungen.Auswertung == DataLohnPersonalakteEinstellungen.eAuswertung.Lohnentwicklung)
            {
                InitLohnFehlzeiten();
            }

            // For each of the three known Auswertung values exactly one flag is true. Any other
            // value leaves all three false.
            IsLohnentwicklungVisible = (AktEinstellungen.Auswertung == DataLohnPersonalakteEinstellungen.eAuswertung.Lohnentwicklung);
            IsDokumenteVisible = (AktEinstellungen.Auswertung == DataLohnPersonalakteEinstellungen.eAuswertung.Dokumente);
            IsStammdatenVisible = (AktEinstellungen.Auswertung == DataLohnPersonalakteEinstellungen.eAuswertung.Stammdaten);
        }

        /// <summary>
        /// The empty LohnRequest carries no filter. A null response, or one without
        /// LohnAggregation, leaves the table empty.
        /// </summary>
        private void InitLohnAggregationen()
        {
            TableLohnAggregation.Clear();
            var a = new LohnRequest();
            var b = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnAuswertungEinstellungenOld, a);
            if (b?.LohnAggregation != null)
            {
                TableLohnAggregation.AddRange(b.LohnAggregation);
            }

            // Clear and CopyFrom change the existing instance rather than assigning a new one, so
            // the AktLohnAggregation setter does not fire.
            AktLohnAggregation.Clear();
            // If several rows share the stored number, the last one wins. If no row matches, or
            // Lohnentwicklung is null, the selection stays cleared.
            foreach (var j in TableLohnAggregation)
            {
                if ((AktEinstellungen.Auswertung == DataLohnPersonalakteEinstellungen.eAuswertung.Lohnentwicklung) &&
                    (AktEinstellungen.Lohnentwicklung != null) &&
                    (AktEinstellungen.Lohnentwicklung.LohnAggregationLfdNr == j.DatevLohnAggregationLfdNr))
                {
                    AktLohnAggregation.CopyFrom(j);
                }
            }
        }

        /// <summary>
        /// The categories are loaded and the selection is cleared before the null check. With no
        /// Lohnentwicklung, the table is therefore filled but nothing is selected.
        /// </summary>
        private void InitLohnFehlzeiten()
        {
            if (AktEinstellungen.Auswertung == DataLohnPersonalakteEinstellungen.eAuswertung.Lohnentwicklung)
            {
                LohnFehlzeitenKategorie.SelectCustomMandant();
                AktLohnFehlzeitenKategorie.Clear();

                if (AktEinstellungen.Lohnentwicklung == null)
                {
                    return;
                }

                foreach (var j in LohnFehlzeitenKategorie.Table)
                {
                    if (j.DatevLohnFehlzeitenKategorieLfdNr == AktEinstellungen.Lohnentwicklung.LohnFehlzeitenKategorieLfdNr)
                    {
                        AktLohnFehlzeitenKategorie.CopyFrom(j);
                    }
                }
            }
        }

        /// <summary>
        /// Any item that is not a DataCombobox&lt;int&gt; is ignored.
        /// </summary>
        public void SelectZugriff(object item)
        {
            var b = item as DataCombobox<int>;
            if (b == null)
            {
                return;
            }

            TableZugriffSelected.Add(b);
            TableZugriffNotSelected.Remove(b);

            // The Contains check keeps role numbers in ZugriffRollen from being duplicated when an
            // item is selected twice.
            if (!AktEinstellungen.ZugriffRollen.Contains(b.Wert))
            {
                AktEinstellungen.ZugriffRollen.Add(b.Wert);
            }
        }

        /// <summary>
        /// This mirrors SelectZugriff: the item moves back to the not-selected list and its role
        /// number is taken out of ZugriffRollen if present.
        /// </summary>
        public void UnSelectZugriff(object item)
        {
            var b = item as DataCombobox<int>;
            if (b == null)
            {
                return;
            }

            TableZugriffNotSelected.Add(b);
            TableZugriffSelected.Remove(b);

            if (AktEinstellungen.ZugriffRollen.Contains(b.Wert))
            {
                AktEinstellungen.ZugriffRollen.Remove(b.Wert);
            }
        }


        /// <summary>
        /// Without a Lohnentwicklung block there is nowhere to store a choice, so no dialog is
        /// shown.
        /// </summary>
        public void SelectAggregation()
        {
            if (AktEinstellungen.Lohnentwicklung == null)
            {
                return;
            }

            var r = new DlgLohnAggregationAuswaehlen(TableLohnAggregation, AktLohnAggregation);
            r.ShowDialog();
            // Example: picking the row with number 7 copies it and stores 7. A dialog closed
            // without a choice clears the selection.
            if (r.Auswahl != null)
            {
                AktLohnAggregation.CopyFrom(r.Auswahl as DataLohnAggregation);
            }
            else
            {
                AktLohnAggregation.Clear();
            }

            if (AktEinstellungen.Lohnentwicklung != null)
            {
                // Cancelling the dialog stores 0, clearing the stored number as well as
                // AktLohnAggregation.
                AktEinstellungen.Lohnentwicklung.LohnAggregationLfdNr = r.Auswahl == null ? 0 : AktLohnAggregation.DatevLohnAggregationLfdNr;
            }
        }


        /// <summary>
        /// This works like SelectAggregation but uses the absence-category table.
        /// </summary>
        public void SelectFehlzeiten()
        {
            if (AktEinstellungen.Lohnentwicklung == null)
            {
                return;
            }

            if (AktEinstellungen.Lohnentwicklung != null)
            {
                var r = new DlgLohnFehlzeitenAuswaehlen(LohnFehlzeitenKategorie.Table, AktLohnFehlzeitenKategorie);
                r.ShowDialog();
                // The type test treats a null result, or a result of any other type, the same as a
                // cancelled dialog.
                if (r.Auswahl is DataLohnFehlzeitenKategorie)
                {
                    AktLohnFehlzeitenKategorie.CopyFrom(r.Auswahl as DataLohnFehlzeitenKategorie);
                }
                else
                {
                    AktLohnFehlzeitenKategorie.Clear();
                }

                // As with the pay summary, a cancelled dialog stores 0 and clears the displayed
                // category.
                AktEinstellungen.Lohnentwicklung.LohnFehlzeitenKategorieLfdNr = r.Auswahl is DataLohnFehlzeitenKategorie ? AktLohnFehlzeitenKategorie.DatevLohnFehlzeitenKategorieLfdNr : 0;
            }
        }


        /// <summary>
        /// Only AktEinstellungen is refreshed. The role lists and the current selections stay as
        /// they are until Init is called again.
        /// </summary>
        public void Reload()
        {
            var o = new ModelStammdaten<DataLohnPersonalakteEinstellungen>(null);
            o.RefreshRow(AktEinstellungen);
        }

        /// <summary>
        /// The stored role numbers and the aggregation and category numbers set by the Select
        /// methods are written as part of AktEinstellungen.
        /// </summary>
        public void Speichern()
        {
            var o = new ModelStammdaten<DataLohnPersonalakteEinstellungen>(null);
            o.Update(AktEinstellungen, false);
        }







        public bool IsLohnentwicklungVisible { get { return _isLohnentwicklungVisible; } set { SetProperty(ref _isLohnentwicklungVisible, value); } }
        public bool IsDokumenteVisible { get { return _isDokumenteVisible; } set { SetProperty(ref _isDokumenteVisible, value); } }
        public bool IsStammdatenVisible { get { return _isStammdatenVisible; } set { SetProperty(ref _isStammdatenVisible, value); } }





        /// <summary>
        /// The dialogs receive these instances as the current selection, and they are changed in
        /// place through Clear and CopyFrom.
        /// </summary>
        public DataLohnAggregation AktLohnAggregation { get { return _aktLohnAggregation; } set { SetProperty(ref _aktLohnAggregation, value); } }
        public DataLohnFehlzeitenKategorie AktLohnFehlzeitenKategorie { get { return _aktLohnFehlzeitenKategorie; } set { SetProperty(ref _aktLohnFehlzeitenKategorie, value); } }
        public DataLohnPersonalakteEinstellungen AktEinstellungen { get { return _aktEinstellungen; } set { SetProperty(ref _aktEinstellungen, value); } }

        public ModelStammdaten<DataLohnFehlzeitenKategorie> LohnFehlzeitenKategorie { get { return _lohnFehlzeitenKategorie; } set { SetProperty(ref _lohnFehlzeitenKategorie, value); } }





    }
}
