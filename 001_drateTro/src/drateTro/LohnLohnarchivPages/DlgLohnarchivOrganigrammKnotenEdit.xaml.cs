/*
 * Edits one org-chart node directly through data binding and keeps a copy of the node's data to
 * restore when the dialog closes without saving. The constructor derives lock flags. Virtual
 * nodes, and non-vacant employee nodes linked to an employee record, have their fields locked and
 * cannot be given another employee. Saving may assign an unassigned employee picked in the
 * combobox, then passes the node to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using drateTro.LohnLohnarchivPages.Organigramm;
using privoRo.Global;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Organigramm;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.LohnLohnarchivPages
{
    public partial class DlgLohnarchivOrganigrammKnotenEdit : MyRadWindowBase
    {
        private readonly ModelLohnarchivOrganigramm _model;
        private readonly OrganigrammKnotenViewModel _knoten;
        /// <summary>
        /// Copy of the node's data taken before any edit, restored by OnDialogClosed unless the
        /// node was saved.
        /// </summary>
        private readonly DataBridalorOrganigrammMitarbeiter _sicherung;
        private bool _istGespeichert;

        public DlgLohnarchivOrganigrammKnotenEdit(ModelLohnarchivOrganigramm model, OrganigrammKnotenViewModel knoten)
        {
            _model = model;
            _knoten = knoten;
            _sicherung = new DataBridalorOrganigrammMitarbeiter();
            _sicherung.CopyFrom(knoten.Daten);
            IsVirtuell = knoten.IstVirtuell;
            // Example: a non-virtual node of type Mitarbeiter with employee key 42 that is not
            // vacant gives IsStammdaten true, so its fields are locked. With key 0, or marked
            // vacant, the same node stays editable.
            IsStammdaten = !IsVirtuell && knoten.Daten.KnotenArt == DataBridalorOrganigrammMitarbeiter.eKnotenArt.Mitarbeiter && knoten.Daten.FkInternetMandantLohnMitarbeiterLfdNr > 0 && !knoten.Daten.IsVakant;
            IsFelderGesperrt = IsStammdaten || IsVirtuell;
            IsMitarbeiterWaehlbar = !IsFelderGesperrt;
            // The legend choice is offered only when the org chart uses a legend and the node is
            // not virtual.
            IsLegende = model.AktOrganigramm.IsLegende && !IsVirtuell;
            TableVerbindungArt = DataBridalorOrganigrammMitarbeiter.TableVerbindungArt;
            // ToList builds a separate list, so the combobox keeps the entries present when the
            // dialog opened.
            TableMitarbeiter = model.TableNichtZugeordnet.ToList();
            TableLegende = new List<DataBridalorOrganigrammLegende>();
            // The blank first entry lets the user choose no legend.
            TableLegende.Add(new DataBridalorOrganigrammLegende());
            if (model.AktOrganigramm.Legende != null)
                TableLegende.AddRange(model.AktOrganigramm.Legende);

            InitializeComponent();

            DataContext = knoten;
            Closed += OnDialogClosed;
        }

        public bool IsVirtuell { get; }
        public bool IsStammdaten { get; }
        public bool IsFelderGesperrt { get; }
        public bool IsMitarbeiterWaehlbar { get; }
        public bool IsLegende { get; }
        public List<DataCombobox<DataBridalorOrganigrammMitarbeiter.eVerbindungArt>> TableVerbindungArt { get; }
        public List<DataLohnAuswertungFelderMitarbeiterliste> TableMitarbeiter { get; }
        public List<DataBridalorOrganigrammLegende> TableLegende { get; }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            DataLohnAuswertungFelderMitarbeiterliste auswahl = CmbMitarbeiter.SelectedItem as DataLohnAuswertungFelderMitarbeiterliste;
            // A selection is ignored when choosing an employee is locked. Without a selection, the
            // node's type and employee link stay unchanged.
            if (IsMitarbeiterWaehlbar && auswahl != null)
            {
                _knoten.Daten.KnotenArt = DataBridalorOrganigrammMitarbeiter.eKnotenArt.Mitarbeiter;
                _knoten.Daten.FkInternetMandantLohnMitarbeiterLfdNr = auswahl.FkInternetMandantMitarbeiterLfdNr;
                _knoten.Daten.IsStammdatenUebernahme = true;
            }
            // Set before KnotenSpeichern and Close so the Closed handler keeps the edits.
            _istGespeichert = true;
            _model.KnotenSpeichern(_knoten);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnDialogClosed(object sender, Telerik.Windows.Controls.WindowClosedEventArgs e)
        {
            if (_istGespeichert)
                return;
            // Undoes bound edits on cancel or window close by copying the saved data back into the
            // node.
            _knoten.Daten.CopyFrom(_sicherung);
        }
    }
}
