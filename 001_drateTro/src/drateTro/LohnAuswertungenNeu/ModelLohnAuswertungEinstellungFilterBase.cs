/*
 * Turns a stored evaluation-settings object into a list of bindable filter entries, one per filter
 * dimension, each with a label, a chosen filter type and the rows a user can tick.
 * CreateAuswertungsFilterForTemplate uses the settings' Auswertung value to decide whether any
 * entries are built and in what order. It hands each entry to CreateAuswertungsFilter, which reads
 * the matching Filter*, TableFilter* and label values from the settings. Entries point at a lazily
 * built static table of filter types, so they share one collection instance unless it is replaced.
 * The nested entry class keeps Title, Status, StatusBezeichnung and IsSelectableFilter in step by
 * reacting to its own change notifications, so the order in which properties are assigned decides
 * what those derived values hold.
 */
using drateTro.Global;
using System.Collections.Generic;
using System;
using System.Linq;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using Telerik.Windows.Data;
using Telerik.Windows.Controls.ConversationalUI;
using static privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenBase;
using privoRo.Lohn.Auswertungen.Einstellungen;

namespace drateTro.LohnAuswertungenNeu
{
    /// <summary>
    /// Base for models holding filter settings. It owns the combobox-entry collection and the
    /// protected builders that derived classes call to turn a settings object into filter entries.
    /// </summary>
    public class ModelLohnAuswertungEinstellungFilterBase : BindableBase
    {
        #region Properties
        #endregion

        #region Constructor, Loader
        /// <summary>
        /// FilterEinstellungen starts as an empty collection, so callers and bindings can add to it
        /// without a null check. Nothing in this class fills it.
        /// </summary>
        public ModelLohnAuswertungEinstellungFilterBase()
        {
            FilterEinstellungen = new RadObservableCollection<LohnAuswertungEinstellungFilterEinstellungCombobox>();
        }

        /// <summary>
        /// Returns a new list on each call. For the eight Auswertung values listed below it holds
        /// 19 entries, one per Add, in the fixed order shown. For any other value the switch has no
        /// default branch, so the list comes back empty. The settings argument is read at once, so
        /// a null argument throws a NullReferenceException.
        /// </summary>
        protected List<LohnAuswertungEinstellungFilterEinstellung> CreateAuswertungsFilterForTemplate(DataLohnAuswertungEinstellungenBase LohnEinstellungenMitarbeiterlisteMaui)
        {
            List<LohnAuswertungEinstellungFilterEinstellung> tempListe = new List<LohnAuswertungEinstellungFilterEinstellung>();

            switch (LohnEinstellungenMitarbeiterlisteMaui.Auswertung)
            {
                case MyGlobalEnums.eAuswertungTemplate.MitarbeiterlisteMaui:
                case MyGlobalEnums.eAuswertungTemplate.LohnBewegungenMaui:
                case MyGlobalEnums.eAuswertungTemplate.LohnKumuliertMaui:
                case MyGlobalEnums.eAuswertungTemplate.LuGbAbrechnungMaui:
                case MyGlobalEnums.eAuswertungTemplate.LuGbLiteAbrechnungMaui:
                case MyGlobalEnums.eAuswertungTemplate.LuGbKontenlisteMaui:
                case MyGlobalEnums.eAuswertungTemplate.ZeiterfassungsListe1Maui:
                // All eight template values share this one body. A filter added here therefore
                // appears in every one of those evaluations, and the order of the Add calls is the
                // order of the returned list.
                case MyGlobalEnums.eAuswertungTemplate.ZeiterfassungsListe2Maui:
                    // Einstellung Filter -> Kostenstellen
                    tempListe.Add(CreateAuswertungsFilter("FilterKostenstellen", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Geschlecht
                    tempListe.Add(CreateAuswertungsFilter("FilterGeschlecht", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Gruppe1
                    tempListe.Add(CreateAuswertungsFilter("FilterGruppe1", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Gruppe2
                    tempListe.Add(CreateAuswertungsFilter("FilterGruppe2", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Gruppe3
                    tempListe.Add(CreateAuswertungsFilter("FilterGruppe3", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Gruppe4
                    tempListe.Add(CreateAuswertungsFilter("FilterGruppe4", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Gruppe5
                    tempListe.Add(CreateAuswertungsFilter("FilterGruppe5", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Gruppe6
                    tempListe.Add(CreateAuswertungsFilter("FilterGruppe6", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Gruppe7
                    tempListe.Add(CreateAuswertungsFilter("FilterGruppe7", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Gruppe8
                    tempListe.Add(CreateAuswertungsFilter("FilterGruppe8", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Gruppe9
                    tempListe.Add(CreateAuswertungsFilter("FilterGruppe9", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Gruppe10
                    tempListe.Add(CreateAuswertungsFilter("FilterGruppe10", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> StatusMitarbeiter
                    tempListe.Add(CreateAuswertungsFilter("FilterStatusMitarbeiter", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Fibugruppe
                    tempListe.Add(CreateAuswertungsFilter("FilterFibugruppe", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Kostenträger
                    tempListe.Add(CreateAuswertungsFilter("FilterKostentraeger", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Beschäftigungs-Betrieb
                    tempListe.Add(CreateAuswertungsFilter("FilterBeschaeftigungsbetrieb", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Betriebe
                    tempListe.Add(CreateAuswertungsFilter("FilterBetriebe", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Mitarbeiter
                    tempListe.Add(CreateAuswertungsFilter("FilterMitarbeiter", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> Mitarbeitergruppen
                    tempListe.Add(CreateAuswertungsFilter("FilterMitarbeitergruppen", LohnEinstellungenMitarbeiterlisteMaui));

                    // Einstellung Filter -> MitarbeiterNummernFilter
                    tempListe.Add(CreateAuswertungsFilter("FilterMitarbeiternummern", LohnEinstellungenMitarbeiterlisteMaui));
                    break;
            }
            return tempListe;
        }

        /// <summary>
        /// Builds one entry for the filter named by propName, reading the matching values from the
        /// settings object. The name must match a case label exactly, including case. An unknown
        /// name gives an entry with only PropName and the shared type table set, a null
        /// SelectedArtFilter and a null label. The visibility rule at the end still treats that
        /// entry as visible.
        /// </summary>
        protected LohnAuswertungEinstellungFilterEinstellung CreateAuswertungsFilter(string propName, DataLohnAuswertungEinstellungenBase LohnEinstellungenMitarbeiterlisteMaui)
        {
            LohnAuswertungEinstellungFilterEinstellung tempEinstellung = new LohnAuswertungEinstellungFilterEinstellung();
            tempEinstellung.PropName = propName;
            // The right-hand side resolves to the outer class's static TableArtFilter, not to the
            // entry's own property of the same name. Every entry built here therefore points at
            // one shared collection instance, except where a case replaces it.
            tempEinstellung.TableArtFilter = TableArtFilter;
            // In each row-selection case the type is set first, then the label, then ItemsSource.
            // Setting ItemsSource refreshes Title through the entry's handler, using the Status
            // derived from the type and the current BezeichnungGlobal. With the steps in a
            // different order, Title would be built from stale values.
            switch (propName)
            {
                // SingleOrDefault picks the table row whose Wert equals the stored filter type. No
                // match gives null, which makes Status 0 (inactive). Two rows with the same Wert
                // would throw an InvalidOperationException. The rows go into a new collection
                // filled from TableFilterKostenstellen, or an empty one when that table is null,
                // so ItemsSource is never null on this path.
                case "FilterKostenstellen":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterKostenstellen);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = MyGlobal.GetTranslation("GlobalHeader-Kostenstelle");
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterKostenstellen == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterKostenstellen);
                    break;
                case "FilterGeschlecht":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterGeschlecht);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = MyGlobal.GetTranslation("GlobalHeader-Geschlecht");
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterGeschlecht == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterGeschlecht);
                    break;
                // The group filters take their label from the settings' BezeichnungGruppeN rather
                // than from a translation key. An unnamed group therefore has a null or empty
                // label, and the visibility rule at the end uses that to hide it when its type is
                // KeinFilter.
                case "FilterGruppe1":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterGruppe1);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = LohnEinstellungenMitarbeiterlisteMaui.BezeichnungGruppe1;
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe1 == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe1);
                    break;
                case "FilterGruppe2":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterGruppe2);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = LohnEinstellungenMitarbeiterlisteMaui.BezeichnungGruppe2;
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe2 == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe2);
                    break;
                case "FilterGruppe3":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterGruppe3);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = LohnEinstellungenMitarbeiterlisteMaui.BezeichnungGruppe3;
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe3 == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe3);
                    break;
                case "FilterGruppe4":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterGruppe4);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = LohnEinstellungenMitarbeiterlisteMaui.BezeichnungGruppe4;
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe4 == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe4);
                    break;
                case "FilterGruppe5":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterGruppe5);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = LohnEinstellungenMitarbeiterlisteMaui.BezeichnungGruppe5;
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe5 == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe5);
                    break;
                case "FilterGruppe6":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterGruppe6);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = LohnEinstellungenMitarbeiterlisteMaui.BezeichnungGruppe6;
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe6 == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe6);
                    break;
                case "FilterGruppe7":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterGruppe7);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = LohnEinstellungenMitarbeiterlisteMaui.BezeichnungGruppe7;
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe7 == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe7);
                    break;
                case "FilterGruppe8":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterGruppe8);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = LohnEinstellungenMitarbeiterlisteMaui.BezeichnungGruppe8;
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe8 == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe8);
                    break;
                case "FilterGruppe9":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterGruppe9);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = LohnEinstellungenMitarbeiterlisteMaui.BezeichnungGruppe9;
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe9 == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe9);
                    break;
                // Gruppe10 is the last of the ten group cases, which differ only in the numbered
                // properties they read. A new group number needs its own case here and its own Add
                // call in CreateAuswertungsFilterForTemplate.
                case "FilterGruppe10":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterGruppe10);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = LohnEinstellungenMitarbeiterlisteMaui.BezeichnungGruppe10;
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe10 == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterGruppe10);
                    break;
                // From here on the labels come from fixed translation keys. These entries are
                // hidden by the final rule only if the translation comes back null or empty while
                // the type is KeinFilter.
                case "FilterStatusMitarbeiter":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterStatusMitarbeiter);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = MyGlobal.GetTranslation("GlobalHeader-StatusMitarbeiterBezeichnung");
                    // Werte 
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterStatusMitarbeiter == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterStatusMitarbeiter);
                    break;
                case "FilterFibugruppe":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterFibugruppe);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = MyGlobal.GetTranslation("GlobalHeader-FibuGruppe");
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterFibugruppe == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterFibugruppe);
                    break;
                case "FilterKostentraeger":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterKostentraeger);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = MyGlobal.GetTranslation("GlobalHeader-Kostentraeger");
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterKostentraeger == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterKostentraeger);
                    break;
                case "FilterBeschaeftigungsbetrieb":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterBeschaeftigungsbetrieb);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = MyGlobal.GetTranslation("GlobalHeader-BeschaeftigungsBetrieb");
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterBeschaeftigungsbetrieb == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterBeschaeftigungsbetrieb);
                    break;
                case "FilterBetriebe":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterBetriebe);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = MyGlobal.GetTranslation("GlobalHeader-Betrieb");
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterBetriebe == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterBetriebe);
                    break;
                case "FilterMitarbeiter":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterMitarbeiter);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = MyGlobal.GetTranslation("GlobalHeader-Mitarbeiter");
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterMitarbeiter == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterMitarbeiter);
                    break;
                case "FilterMitarbeitergruppen":
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterMitarbeitergruppen);
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = MyGlobal.GetTranslation("GlobalHeader-Mitarbeitergruppe");
                    // Werte
                    tempEinstellung.ItemsSource =
                    LohnEinstellungenMitarbeiterlisteMaui.TableFilterMitarbeitergruppen == null ? new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>() :
                        new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnEinstellungenMitarbeiterlisteMaui.TableFilterMitarbeitergruppen);
                    break;
                // The employee-number filter uses a numeric range instead of tickable rows. In
                // this case the label is set before the type, and ItemsSource is never assigned,
                // so it stays null and SelectedItemsCount reads 0. Because no ItemsSource
                // notification is raised while the entry is built, UpdateCaption is not called
                // here and Title stays unset.
                case "FilterMitarbeiternummern":
                    // Bezeichnung
                    tempEinstellung.BezeichnungGlobal = MyGlobal.GetTranslation("GlobalHeader-Mitarbeiternummern");
                    // Filter Art
                    tempEinstellung.SelectedArtFilter = TableArtFilter.SingleOrDefault(a => a.Wert == LohnEinstellungenMitarbeiterlisteMaui.FilterMitarbeiternummern);
                    // Art marks this entry as the range form. Every other case leaves Art at its
                    // default, Combobox, which is the enum's first member.
                    tempEinstellung.Art = LohnAuswertungEinstellungFilterEinstellung.LohnAuswertungEinstellungFilterEinstellungArt.Mitarbeiternummern;
                    // The range bounds are copied as stored. Nothing here checks that the lower
                    // bound is at or below the upper bound.
                    tempEinstellung.VonNummer = LohnEinstellungenMitarbeiterlisteMaui.FilterMitarbeiternummerVon;
                    tempEinstellung.BisNummer = LohnEinstellungenMitarbeiterlisteMaui.FilterMitarbeiternummerBis;
                    // This swaps the shared full type table assigned above for the restricted one,
                    // so this entry offers only KeinFilter and Template. The selected type was
                    // looked up before this line, in the full table.
                    tempEinstellung.TableArtFilter = TableArtNurTemplateFilter;
                    break;
            }
            // An entry is hidden only when its label is null or empty and its type is KeinFilter.
            // A null SelectedArtFilter makes ?.Wert null, which does not equal KeinFilter, so such
            // an entry stays visible. Example: Gruppe3 with BezeichnungGruppe3 empty and
            // FilterGruppe3 KeinFilter is hidden. The same group with FilterGruppe3 set to
            // Template is visible with an empty label.
            tempEinstellung.IsFilterVisible = (string.IsNullOrEmpty(tempEinstellung.BezeichnungGlobal) && tempEinstellung.SelectedArtFilter?.Wert == eArtFilter.KeinFilter) ? false : true;
            return tempEinstellung;
        }
        #endregion

        #region Methods
        #endregion

        #region Events
        #endregion

        #region Public Properties

        private RadObservableCollection<LohnAuswertungEinstellungFilterEinstellungCombobox> _filterEinstellungen;
        /// <summary>
        /// The constructor creates this collection. The setter stores the value directly without
        /// SetProperty, so unlike the nested classes' properties, replacing the collection raises
        /// no change notification.
        /// </summary>
        public RadObservableCollection<LohnAuswertungEinstellungFilterEinstellungCombobox> FilterEinstellungen
        {
            get
            {
                return _filterEinstellungen;
            }
            set
            {
                _filterEinstellungen = value;
            }
        }

        private static RadObservableCollection<DataCombobox<eArtFilter>> _tableArtFilter;
        /// <summary>
        /// The first read builds a new collection filled from
        /// DataLohnAuswertungEinstellungenBase.TableArtFilter and keeps it in a static field. Every
        /// model instance and every entry built by CreateAuswertungsFilter then shares it, and it
        /// is never rebuilt, so later additions to the source table do not reach it.
        /// </summary>
        public static RadObservableCollection<DataCombobox<eArtFilter>> TableArtFilter
        {
            get
            {
                if (_tableArtFilter == null)
                {
                    // This creates a new collection from the source rows. Adding or removing rows
                    // here does not change the source table's collection.
                    _tableArtFilter = new RadObservableCollection<DataCombobox<eArtFilter>>(DataLohnAuswertungEinstellungenBase.TableArtFilter);
                }
                return _tableArtFilter;
            }
        }

        private static RadObservableCollection<DataCombobox<eArtFilter>> _tableArtFilterNurTemplateFilter;
        /// <summary>
        /// Holds only the KeinFilter and Template rows of TableArtFilter, in the order they appear
        /// there. It is built once on first read and shared. Reading it creates the TableArtFilter
        /// cache first if that does not exist yet.
        /// </summary>
        public static RadObservableCollection<DataCombobox<eArtFilter>> TableArtNurTemplateFilter
        {
            get
            {
                if (_tableArtFilterNurTemplateFilter == null)
                {
                    // ToList takes a snapshot. Rows added to TableArtFilter afterwards never show
                    // up in this subset.
                    _tableArtFilterNurTemplateFilter = new RadObservableCollection<DataCombobox<eArtFilter>>(TableArtFilter.Where(x => x.Wert == eArtFilter.KeinFilter || x.Wert == eArtFilter.Template).ToList());
                }
                return _tableArtFilterNurTemplateFilter;
            }
        }
        #endregion

        #region Public Classes        
        /// <summary>
        /// One filter entry in the settings UI. It holds the label, the chosen filter type, and
        /// either selectable rows or a number range, plus Title, Status, StatusBezeichnung and
        /// IsSelectableFilter, which are derived from them.
        /// </summary>
        public class LohnAuswertungEinstellungFilterEinstellung : BindableBase
        {
            /// <summary>
            /// Combobox (value 0, the default) is the row-selection form. Mitarbeiternummern is the
            /// number-range form set up in CreateAuswertungsFilter.
            /// </summary>
            public enum LohnAuswertungEinstellungFilterEinstellungArt
            {
                Combobox,
                Mitarbeiternummern
            }

            public LohnAuswertungEinstellungFilterEinstellung()
            {
                // The entry subscribes to its own PropertyChanged so that derived values are
                // recalculated. The handler runs only for changes raised through that event, so a
                // property assigned without a notification updates nothing here.
                PropertyChanged += LohnAuswertungEinstellungFilterEinstellung_PropertyChanged;
            }

            private void LohnAuswertungEinstellungFilterEinstellung_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                // The cases use nameof, so renaming a property keeps them matched. Changes to
                // properties not listed, such as BezeichnungGlobal or Status, do not refresh
                // Title.
                switch (e.PropertyName)
                {
                    case nameof(ItemsSource):
                    case nameof(SelectedItemsCount):
                        UpdateCaption();
                        break;
                    case nameof(SelectedArtFilter):
                        // Only KeinFilter and Benutzer turn off row selection. Any other type
                        // makes the filter selectable, and so does a null selection, because null
                        // compares unequal to both values. Example: Template gives true, Benutzer
                        // gives false, null gives true.
                        IsSelectableFilter = SelectedArtFilter?.Wert != eArtFilter.KeinFilter && SelectedArtFilter?.Wert != eArtFilter.Benutzer;
                        break;
                }
            }

            /// <summary>
            /// Title is the label alone while Status is 0, and "label ( n )" otherwise. For
            /// example, label "Gruppe A" with an active type and 3 ticked rows gives "Gruppe A ( 3
            /// )". It reads Status and BezeichnungGlobal as they are at call time, so both must be
            /// set before this runs.
            /// </summary>
            internal void UpdateCaption()
            {
                Title = Status == 0 ? BezeichnungGlobal : BezeichnungGlobal + " ( " + SelectedItemsCount.ToString() + " )";
            }

            /// <summary>
            /// Clears IsSelected on every row of ItemsSource, and does nothing when ItemsSource is
            /// null. It does not call UpdateCaption, so Title keeps the old count until an
            /// ItemsSource or SelectedItemsCount notification arrives.
            /// </summary>
            internal void ResetSelectedItems()
            {
                if (ItemsSource == null)
                    return;
                // The loop changes the rows in place. ItemsSource itself is not replaced, so no
                // ItemsSource notification is raised.
                foreach (DataLohnAuswertungEinstellungenFilterZeile filter in ItemsSource)
                {
                    filter.IsSelected = false;
                }
            }

            private string _title;
            public string Title
            {
                get
                {
                    return _title;
                }
                set { SetProperty(ref _title, value); }
            }

            private string _bezeichnungGlobal;
            public string BezeichnungGlobal
            {
                get
                {
                    return _bezeichnungGlobal;
                }
                set { SetProperty(ref _bezeichnungGlobal, value); }
            }

            private string _propName;
            public string PropName
            {
                get
                {
                    return _propName;
                }
                set { SetProperty(ref _propName, value); }
            }

            private string _statusBezeichnung;
            public string StatusBezeichnung
            {
                get
                {
                    return _statusBezeichnung;
                }
                set { SetProperty(ref _statusBezeichnung, value); }
            }

            private int _status;
            /// <summary>
            /// 0 means inactive and any other value means active. SelectedArtFilter sets it to 0 or
            /// 1.
            /// </summary>
            public int Status
            {
                get
                {
                    return _status;
                }
                set
                {
                    SetProperty(ref _status, value);
                    // StatusBezeichnung is recomputed on every set, even when the value does not
                    // change, choosing one of the two translation keys.
                    StatusBezeichnung = MyGlobal.GetTranslation(value == 0 ? "GlobalHeader-InaktiveFilter" : "GlobalHeader-AktiveFilter");
                }
            }

            /// <summary>
            /// Computed on each read by counting rows whose IsSelected is true, and 0 when
            /// ItemsSource is null. It has no setter, and nothing in this class raises a
            /// notification under this name, so the handler's SelectedItemsCount case runs only
            /// when such a notification is raised from outside.
            /// </summary>
            public int SelectedItemsCount
            {
                get
                {
                    if (ItemsSource != null)
                        return ItemsSource.Where(a => a.IsSelected).Count();
                    else
                        return 0;
                }
            }

            private DataCombobox<eArtFilter> _selectedArtFilter;
            /// <summary>
            /// The setter stores the value through SetProperty, and any notification that raises
            /// reaches the handler, which updates IsSelectableFilter. After that, Status is set.
            /// </summary>
            public DataCombobox<eArtFilter> SelectedArtFilter
            {
                get
                {
                    return _selectedArtFilter;
                }
                set
                {
                    SetProperty(ref _selectedArtFilter, value);
                    // null and KeinFilter give 0 and every other type gives 1. Through the Status
                    // setter this also refreshes StatusBezeichnung, but it does not refresh Title.
                    Status = (value == null || value.Wert == eArtFilter.KeinFilter) ? 0 : 1;
                }
            }

            private LohnAuswertungEinstellungFilterEinstellungArt _art;
            public LohnAuswertungEinstellungFilterEinstellungArt Art
            {
                get
                {
                    return _art;
                }
                set { SetProperty(ref _art, value); }
            }

            private bool _isFilterVisible;
            /// <summary>
            /// Set once by CreateAuswertungsFilter from the label and the type at build time. It is
            /// not recalculated when either changes later.
            /// </summary>
            public bool IsFilterVisible
            {
                get
                {
                    return _isFilterVisible;
                }
                set { SetProperty(ref _isFilterVisible, value); }
            }

            private RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile> _itemsSource;
            /// <summary>
            /// Replacing the whole collection triggers a Title refresh through the handler. Adding,
            /// removing or ticking rows inside it does not.
            /// </summary>
            public RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile> ItemsSource
            {
                get
                {
                    return _itemsSource;
                }
                set { SetProperty(ref _itemsSource, value); }
            }

            private RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile> _originalSource;
            public RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile> OriginalSource
            {
                get
                {
                    return _originalSource;
                }
                set { SetProperty(ref _originalSource, value); }
            }

            private int _vonNummer;
            /// <summary>
            /// Lower bound of the number range, used when Art is Mitarbeiternummern. Other entries
            /// leave it at 0.
            /// </summary>
            public int VonNummer
            {
                get
                {
                    return _vonNummer;
                }
                set { SetProperty(ref _vonNummer, value); }
            }

            private int _bisNummer;
            /// <summary>
            /// Upper bound of the number range, copied from the settings for the Mitarbeiternummern
            /// entry. Other entries leave it at 0.
            /// </summary>
            public int BisNummer
            {
                get
                {
                    return _bisNummer;
                }
                set { SetProperty(ref _bisNummer, value); }
            }

            private bool _isSelectableFilter;
            /// <summary>
            /// Starts as false and changes only when the handler reacts to a SelectedArtFilter
            /// notification.
            /// </summary>
            public bool IsSelectableFilter
            {
                get
                {
                    return _isSelectableFilter;
                }
                set { SetProperty(ref _isSelectableFilter, value); }
            }

            private RadObservableCollection<DataCombobox<eArtFilter>> _tableArtFilter;
            /// <summary>
            /// The filter types this entry offers. If nothing has been assigned, the getter creates
            /// and keeps an empty collection on first read, so bindings never get null.
            /// CreateAuswertungsFilter assigns the shared static table here, or the restricted one
            /// for the number-range entry.
            /// </summary>
            public RadObservableCollection<DataCombobox<eArtFilter>> TableArtFilter
            {
                get
                {
                    return _tableArtFilter ?? (_tableArtFilter = new RadObservableCollection<DataCombobox<eArtFilter>>());
                }
                set { SetProperty(ref _tableArtFilter, value); }
            }
        }

        /// <summary>
        /// A lighter entry that pairs a label and PropName with one selected filter type.
        /// FilterEinstellungen holds these.
        /// </summary>
        public class LohnAuswertungEinstellungFilterEinstellungCombobox : BindableBase
        {

            private string _bezeichnungGlobal;
            public string BezeichnungGlobal
            {
                get
                {
                    return _bezeichnungGlobal;
                }
                set { SetProperty(ref _bezeichnungGlobal, value); }
            }

            private DataCombobox<eArtFilter> _selectedItem;
            public DataCombobox<eArtFilter> SelectedItem
            {
                get
                {
                    return _selectedItem;
                }
                set { SetProperty(ref _selectedItem, value); }
            }

            private string _propName;
            public string PropName
            {
                get
                {
                    return _propName;
                }
                set { SetProperty(ref _propName, value); }
            }

            private bool _isVisible = true;
            /// <summary>
            /// Visible by default. Nothing in this class changes it, unlike IsFilterVisible on the
            /// other entry class.
            /// </summary>
            public bool IsVisible { get { return _isVisible; } set { SetProperty(ref _isVisible, value); } }

            private ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter _filterLookup;
            public ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter FilterLookup
            {
                get { return _filterLookup; }
                set { SetProperty(ref _filterLookup, value); }
            }

            /// <summary>
            /// Computed from SelectedItem on each read: the inactive text for null or KeinFilter,
            /// and the active text for any other type. Setting SelectedItem raises no notification
            /// for Status, so a binding shows the new text only when it reads the property again.
            /// </summary>
            public string Status
            {
                get
                {
                    if (SelectedItem == null || SelectedItem.Wert == eArtFilter.KeinFilter)
                    {
                        return MyGlobal.GetTranslation("GlobalHeader-InaktiveFilter");
                    }
                    else
                    {
                        return MyGlobal.GetTranslation("GlobalHeader-AktiveFilter");
                    }
                }
            }
        }
        #endregion
        #region Private Properties
        #endregion

        #region Private Classes
        #endregion
    }
}
