/*
 * Edits the settings of one evaluation template. OnParamSet turns the incoming parameter into a
 * template-specific model, then wires it as the data context and background model and starts a
 * refresh. The handler named for the Loaded event refreshes again. The other handlers pass
 * checkbox toggles, row selections, tag choices, sort buttons, filter and account lookups, and
 * deletion on to that model. Two handlers ask the user for confirmation before a category or
 * absence selection is allowed to change.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenNeu;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnAuswertungenPagesNeu
{
    public partial class PageLohnAuswertungEinstellungen : MyPageBackgroundWorker, IMyPageParameter
    {
        public PageLohnAuswertungEinstellungen()
        {
            InitializeComponent();
            PageTitle = MyGlobal.GetTranslation("GlobalHeader-Templateeinstellungen");
        }

        private void PageLohnAuswertungView_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void ChkAuswahlmodus_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is RadToggleSwitchButton { IsChecked: not null } rb)
            {
                // The pattern has already ensured IsChecked is not null, so HasValue is always
                // true here. The value passed is simply the checked state.
                Model?.UpdateAuswahlmodus(rb.IsChecked.HasValue && rb.IsChecked.Value);
            }
        }

        private void ToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox { IsChecked: not null } cb)
            {
                // The new checked state is passed together with the checkbox's Tag. Tag becomes
                // null when it is not a string.
                Model?.ToggleCheckboxes((bool)cb.IsChecked, cb.Tag as string);
            }
        }

        private void RadColumns_OnSelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Selecting a row flips its IsAusgewaehlt flag, so a repeated selection toggles the
            // field off again. The foreach casts every added item, so every item must be a field
            // object.
            if (e.AddedItems.Count > 0)
            {
                foreach (privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenFeld feld in e.AddedItems)
                {
                    feld.IsAusgewaehlt = !feld.IsAusgewaehlt;
                }
            }
        }

        /// <summary>
        /// This checkbox overload ignores unchecking. On checking, it marks the field as selected
        /// and user-filtered, but only when no field with the same FeldName is already in
        /// AusgewaehlteFelder.
        /// </summary>
        private void RadColumns_OnSelectionChanged(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox cb)
            {
                // Comparing with false lets a null (indeterminate) state continue just like true
                // does.
                if (cb.IsChecked == false)
                {
                    return;
                }

                if (cb.DataContext is privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenFeld feld)
                {
                    // Matching is by FeldName, not by reference. A different object with an
                    // already selected name is therefore left unmarked.
                    if (!Model.AusgewaehlteFelder.Any(a => a.FeldName == feld.FeldName))
                    {
                        feld.IsAusgewaehlt = true;
                        feld.IsFilterBenutzer = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every Loaded event and adds the category group descriptor to the grid only when
        /// it is not already present.
        /// </summary>
        private void radColumns_Loaded(object sender, RoutedEventArgs e)
        {
            // OfType matches only descriptors of this exact generic type. Group descriptors of
            // other kinds therefore don't stop this one from being added, and repeated Loaded
            // events don't add it twice.
            if (sender is RadGridView rg && !rg.GroupDescriptors.OfType<GroupDescriptor<privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenFeld, string, int>>().Any())
            {
                // Fields are grouped by KategorieName, but groups are ordered by the numeric
                // Kategorie of each group's first element. For example, a group "A" with Kategorie
                // 2 and a group "B" with Kategorie 1 show B first.
                GroupDescriptor<privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenFeld, string, int> groupkategorie = new GroupDescriptor<privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenFeld, string, int>
                {
                    GroupingExpression = expr => expr.KategorieName,
                    GroupSortingExpression = sortExpr => (int)sortExpr.ElementAt(0).Kategorie,
                    SortDirection = ListSortDirection.Ascending
                };

                rg.GroupDescriptors.Add(groupkategorie);
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // If the user declines, both the evaluation and the current page stay untouched.
            if (!MyRadWindow.Confirm("GlobalHeader-MsgAuswertungLoeschen", false))
            {
                return;
            }

            Model?.DeleteAuswertung();
            // Navigation to PageLohnAuswertungEinstellungMain happens even when Model is null and
            // nothing was deleted.
            MyPageFactory.GoTo(typeof(PageLohnAuswertungEinstellungMain));
        }

        private void MyBridalorAuswertungFilterLookup_OnConfirm(object sender, RoutedEventArgs e)
        {
            if (sender is MyBridalorAuswertungFilterLookup lookup)
            {
                Model?.OnConfirm(lookup);
            }
        }

        public void OnParamSet(object param)
        {
            Param = param;

            // A settings client is converted into a base object carrying only the template and
            // sequence number. Because the param local is reassigned, the check below catches both
            // parameter kinds.
            if (param is privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenClient auswertung)
            {
                param = new privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenBase() { Auswertung = auswertung.AuswertungTemplate, BridalorAuswertungenEinstellungenLfdNr = auswertung.BridalorAuswertungenEinstellungenLfdNr };

            }

            if (param is privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenBase auswertung1)
            {
                // Exactly the eight templates with their own case create a model. The templates
                // that only break, and any unlisted value, leave Model as it was.
                switch (auswertung1.Auswertung)
                {
                    case MyGlobalEnums.eAuswertungTemplate.Unbekannt:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebKrankheitstage:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebMitarbeiterliste:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebGrafikAlter:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebGrafikBetriebszugehoerigkeit:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebGrafikLohnentwicklung:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebGrafikWohnort:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebLohnentwicklung:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebLohnExport:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebUrlaubsliste:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebMitarbeiterIndividuelleFelder:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebLohnabweichung:
                    case MyGlobalEnums.eAuswertungTemplate.MitarbeiterLohnentwicklung:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebLordeNixUrlaub:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebLohnentwicklungPivot:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebUrlaubsrueckstellung:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebReisekostenAllgemein:
                    case MyGlobalEnums.eAuswertungTemplate.BetriebFibuAbstimmung:
                        break;
                    case MyGlobalEnums.eAuswertungTemplate.MitarbeiterlisteMaui:
                        // Each case builds the template's own data object from the template and
                        // sequence number. It passes false as the second argument.
                        Model = new ModelLohnAuswertungEinstellungenMitarbeiterlisteMaui(new privoRo.Lohn.Auswertungen.DataLohnAuswertungEinstellungenMitarbeiterlisteMaui { Auswertung = auswertung1.Auswertung, BridalorAuswertungenEinstellungenLfdNr = auswertung1.BridalorAuswertungenEinstellungenLfdNr }, false);
                        break;
                    case MyGlobalEnums.eAuswertungTemplate.BetrieblicheAltersvorsorge:
                        Model = new ModelLohnAuswertungEinstellungenBetrieblicheAltersvorsorge(new privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorge { Auswertung = auswertung1.Auswertung, BridalorAuswertungenEinstellungenLfdNr = auswertung1.BridalorAuswertungenEinstellungenLfdNr }, false);
                        break;
                    case MyGlobalEnums.eAuswertungTemplate.Arbeitsmittel:
                        Model = new ModelLohnAuswertungEinstellungenArbeitsmittel(new privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenArbeitsmittel { Auswertung = auswertung1.Auswertung, BridalorAuswertungenEinstellungenLfdNr = auswertung1.BridalorAuswertungenEinstellungenLfdNr }, false);
                        break;
                    case MyGlobalEnums.eAuswertungTemplate.Lohnentwicklung:
                        Model = new ModelLohnAuswertungEinstellungenLohnentwicklung(new privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung { Auswertung = auswertung1.Auswertung, BridalorAuswertungenEinstellungenLfdNr = auswertung1.BridalorAuswertungenEinstellungenLfdNr }, false);
                        break;
                    case MyGlobalEnums.eAuswertungTemplate.LohnwerteInZeilen:
                        Model = new ModelLohnAuswertungEinstellungenLohnwerteInZeilen(new privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen { Auswertung = auswertung1.Auswertung, BridalorAuswertungenEinstellungenLfdNr = auswertung1.BridalorAuswertungenEinstellungenLfdNr }, false);
                        break;
                    case MyGlobalEnums.eAuswertungTemplate.Statistikliste:
                        Model = new ModelLohnAuswertungEinstellungenStatistikliste(new privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenStatistikliste { Auswertung = auswertung1.Auswertung, BridalorAuswertungenEinstellungenLfdNr = auswertung1.BridalorAuswertungenEinstellungenLfdNr }, false);
                        break;
                    case MyGlobalEnums.eAuswertungTemplate.Reisekosten:
                        Model = new ModelLohnAuswertungEinstellungenReistenkosten(new privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenReisekosten { Auswertung = auswertung1.Auswertung, BridalorAuswertungenEinstellungenLfdNr = auswertung1.BridalorAuswertungenEinstellungenLfdNr }, false);
                        break;
                    case MyGlobalEnums.eAuswertungTemplate.Buchungsliste:
                        Model = new ModelLohnAuswertungEinstellungenBuchungsliste(new privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenBuchungsliste { Auswertung = auswertung1.Auswertung, BridalorAuswertungenEinstellungenLfdNr = auswertung1.BridalorAuswertungenEinstellungenLfdNr }, false);
                        break;
                    default:
                        break;
                }

            }

            // This also runs when Model was set by an earlier call and the new parameter matched
            // no case. That model is then wired again and refreshed.
            if (Model != null)
            {
                Model.ParentPage = this;
                _backgroundModel = Model;
                DataContext = Model;

                RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            }
        }

        public object Param { get; set; }

        public ModelLohnAuswertungEinstellungenViewBase Model { get; set; }

        private void BridalorLohnAggregationAuswahl_OnBeforeAuswahlChanged(object sender, RoutedEventArgs e)
        {
            if (e is UserControls.BridalorLohnAggregationAuswahl.AggregationauswahlEventArgs a)
            {
                // The model decides whether a switch to this aggregation deserves a warning.
                // Cancel is set only when the user then declines the confirmation.
                if (Model.IsWarnungKategorieWechsel(a.DatevLohnAggregationLfdNr))
                {
                    a.Cancel = !MyRadWindow.Confirm("GlobalMessage-AuswertungKategorieUnterkategorieWarnung", false);
                }
            }
        }

        private void BridalorLohnFehlzeitenAuswahl_OnBeforeAuswahlChanged(object sender, RoutedEventArgs e)
        {
            if (e is UserControls.BridalorLohnFehlzeitenAuswahl.FehlzeitenAuswahlEventArgs a)
            {
                // Same pattern as for aggregations: the model flags the absence-category change,
                // and Cancel is set if the user declines.
                if (Model.IsFehlzeitenWechsel(a.DatevLohnFehlzeitenLfdNr))
                {
                    a.Cancel = !MyRadWindow.Confirm("GlobalMessage-AuswertungFehlzeitenKategorieUnterkategorieWarnung", false);
                }
            }
        }

        /// <summary>
        /// The chosen tags are the box's selected items; the model keeps them in AuswertungLabel,
        /// which the save stores.
        /// </summary>
        private void CbTags_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The whole current selection is handed over on each change, rather than only the
            // added or removed items.
            Model?.AuswertungLabel.Replace(CbTags.SelectedItems.Cast<DataCombobox<MyGlobalEnums.eAuswertungLabel>>().ToList());
        }

        private void btnSort1_Click(object sender, RoutedEventArgs e)
        {
            Model?.ToggleSort1();
        }

        private void btnSort2_Click(object sender, RoutedEventArgs e)
        {
            Model?.ToggleSort2();
        }

        private void BridalorLohnLugKontoNN_OnSelectedItemsChanged(object sender, RoutedEventArgs e)
        {
            if (e is UserControls.BridalorLohnLugKontoLookup.BridalorLohnLugKontoEventArgs a)
            {
                // Account changes are applied only when the model is the booking-list variant.
                // Other models ignore the event.
                if (Model is ModelLohnAuswertungEinstellungenBuchungsliste model)
                {
                    model.UpdateKonten(a.SelectedItems);
                }
            }
        }
    }
}
