/*
 * Dialog for creating or editing a single GFOS time-tracking workflow event. The constructor
 * resolves the event's workflow type to its display entry, builds AktEreignis as the dialog's own
 * editable instance, sets the window title for the new or edit case, and then calls CheckButtons.
 * CheckButtons sorts the workflow type into an eDialogArtGfosEreignis kind, which it exposes
 * through ArtGfosEreignis. The group table and the pre-entry field table passed in are only stored
 * as properties for binding. Save and Cancel end the dialog through DialogResult.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Monatsdaten;
using static privoRo.WorkflowsShared.Templates.DataWorkflowZeiterfassungGFOS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenPages.Workflow
{
    /// <summary>
    /// Interaction logic for DlgWorkflowZeiterfassungGFOSEreignis.xaml
    /// </summary>
    public partial class DlgWorkflowZeiterfassungGFOSEreignis : MyRadWindowBase
    {
        #region enum
        /// <summary>
        /// Coarse dialog kinds that CheckButtons derives from the workflow type; Unbekannt covers
        /// every type not listed in its switch.
        /// </summary>
        public enum eDialogArtGfosEreignis
        {
            Unbekannt,
            HinweisNormabweichung,
            HinweisAufZeitkonto,
            AntragMitarbeiterOhneAutoErinnerung,
            AntragMitarbeiterUeberstunden,
        }
        #endregion

        #region Constructor
        /// <summary>
        /// ereignis is optional: null means a new event, otherwise the dialog edits its own
        /// instance filled from it.
        /// </summary>
        public DlgWorkflowZeiterfassungGFOSEreignis(RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> tableGruppen, RadObservableCollection<DataLohnMonatsdatenVorefassungFeld> tableMonatsdatenVorefassungFeld, DataWorkflowEreignisGfos ereignis = null)
        {
            InitializeComponent();
            this.SetIsShadow(true);
            TableGruppen = tableGruppen;
            TableMonatsdatenVorefassungFeld = tableMonatsdatenVorefassungFeld;

            // With ereignis null the nullable comparison never matches, so item is null, the
            // display name stays null and the workflow type falls back to Unbekannt; a type
            // missing from TableZeiterfassungWorkflow behaves the same way.
            DataCombobox<MyGlobalEnums.eZeiterfassungWorkflow> item = MyGlobalEnums.TableZeiterfassungWorkflow.FirstOrDefault(x => x.Wert == ereignis?.ZeiterfassungWorkflow);
            ZeiterfassungWorkflowString = item?.BezeichnungGlobal;

            // The dialog binds to this fresh instance rather than to the passed object; in the
            // edit case CopyFrom fills it after the workflow type has been set here.
            AktEreignis = new DataWorkflowEreignisGfos();
            AktEreignis.ZeiterfassungWorkflow = item != null ? item.Wert : MyGlobalEnums.eZeiterfassungWorkflow.Unbekannt;

            if (ereignis == null)
            {
                Title = MyGlobal.GetTranslation("GlobalHeader-NeuesEreignis") + " '" + ZeiterfassungWorkflowString + "' ";
            }
            else
            {
                AktEreignis.CopyFrom(ereignis);
                // The translated text is used as a format string whose placeholder receives the
                // workflow display name.
                Title = String.Format(MyGlobal.GetTranslation("GlobalHeader-EreignisartBearbeiten"), ZeiterfassungWorkflowString);
            }
            // Set once AktEreignis holds the event.
            this.DataContext = this;
            // Runs last so the classification sees the final workflow type of AktEreignis,
            // including anything CopyFrom set.
            CheckButtons();
        }

        #endregion

        #region Methods
        private void ListStammAuswahl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckButtons();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            // AktEreignis is public and get-only, so whoever opened the dialog can read the edited
            // values after a true result.
            this.DialogResult = true;
            this.Close();
        }
        #endregion

        #region MyRadWindowBase Methods & Properties

        /// <summary>
        /// Besides the base check, classifies the current workflow type; it runs at construction
        /// and on each selection change routed to ListStammAuswahl_SelectionChanged.
        /// </summary>
        public override void CheckButtons()
        {
            base.CheckButtons();
            // The six cases from KommenBuchungFehlt to StempelungAnArbeitsfreiemTag share
            // HinweisNormabweichung, while GleitzeitkontoOutOfRange, AntragAufZeitkorrektur and
            // AntragAufUeberstundenauszahlung each map to their own kind; e.g.
            // AntragAufZeitkorrektur gives AntragMitarbeiterOhneAutoErinnerung.
            switch (AktEreignis.ZeiterfassungWorkflow)
            {
                case MyGlobalEnums.eZeiterfassungWorkflow.KommenBuchungFehlt:
                case MyGlobalEnums.eZeiterfassungWorkflow.GehenBuchungFehlt:
                case MyGlobalEnums.eZeiterfassungWorkflow.PauseFehlt:
                case MyGlobalEnums.eZeiterfassungWorkflow.Kernzeitverletzung:
                case MyGlobalEnums.eZeiterfassungWorkflow.UeberschreitungMaximaleArbeitszeit:
                case MyGlobalEnums.eZeiterfassungWorkflow.StempelungAnArbeitsfreiemTag:
                    ArtGfosEreignis = eDialogArtGfosEreignis.HinweisNormabweichung;
                    break;
                case MyGlobalEnums.eZeiterfassungWorkflow.GleitzeitkontoOutOfRange:
                    ArtGfosEreignis = eDialogArtGfosEreignis.HinweisAufZeitkonto;
                    break;
                case MyGlobalEnums.eZeiterfassungWorkflow.AntragAufZeitkorrektur:
                    ArtGfosEreignis = eDialogArtGfosEreignis.AntragMitarbeiterOhneAutoErinnerung;
                    break;
                case MyGlobalEnums.eZeiterfassungWorkflow.AntragAufUeberstundenauszahlung:
                    ArtGfosEreignis = eDialogArtGfosEreignis.AntragMitarbeiterUeberstunden;
                    break;
                // Includes Unbekannt, which the constructor sets when it finds no matching display
                // entry.
                default:
                    ArtGfosEreignis = eDialogArtGfosEreignis.Unbekannt;
                    break;
            }
        }

        #endregion

        #region Properties      
        public List<DataCombobox<MyGlobalEnums.eZeiterfassungWorkflow>> TableEreignisse { get; set; }

        private bool _isAuswahlEnabled;
        public bool IsAuswahlEnabled
        {
            get { return _isAuswahlEnabled; }
            set { SetProperty(ref _isAuswahlEnabled, value); }
        }

        /// <summary>
        /// Get-only, so the instance created in the constructor stays the one bindings see for the
        /// dialog's lifetime.
        /// </summary>
        public DataWorkflowEreignisGfos AktEreignis { get; }

        private string _title;
        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        private eDialogArtGfosEreignis _eArtGfosEreignis;
        public eDialogArtGfosEreignis ArtGfosEreignis
        {
            get { return _eArtGfosEreignis; }
            set { SetProperty(ref _eArtGfosEreignis, value); }
        }

        private string _zeiterfassungWorkflowString;
        public string ZeiterfassungWorkflowString
        {
            get { return _zeiterfassungWorkflowString; }
            set { SetProperty(ref _zeiterfassungWorkflowString, value); }
        }

        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; }
        public RadObservableCollection<DataLohnMonatsdatenVorefassungFeld> TableMonatsdatenVorefassungFeld { get; }
        #endregion
    }
}
