/*
 * Shows one editable row per external field, covering every eFeldExtern value except Unbekannt.
 * Each row has a display name and the caption that AktStamm currently holds for that field. Edits
 * stay in the TableFelderExtern collection until Save. Save then writes every caption back into
 * AktStamm and saves it, but only when the dialog is read-write. Cancel just closes, and the edits
 * are dropped.
 */
using System;
using System.Linq;
using System.Windows;
using drateTro.BridalorControls;
using drateTro.LohnEinstellungenModel.Planung;
using privoRo.Global;
using privoRo.Lohn.Gehaltsplanung;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages.Planung;

public partial class DlgGehaltsplanungModellFelderExtern
{
    private ModelLohnEinstellungenGehaltsplanungModelle _model;
    
    public DlgGehaltsplanungModellFelderExtern(ModelLohnEinstellungenGehaltsplanungModelle model)
    {
        _model = model;
        IsReadWrite = _model.IsReadWrite;
        TableFelderExtern = [];
        // The rows are built before InitializeComponent, so the collection is already complete
        // when the grid is bound to it.
        FillTableFelderExtern();
        InitializeComponent();
        DataContext = this;
        GridFelderExtern.ItemsSource = TableFelderExtern;
    }

    private void FillTableFelderExtern()
    {
        var tab = DataBridalorGehaltsplanungStammVariable.TableFeldExtern;
        foreach (DataBridalorGehaltsplanungStammVariable.eFeldExtern feldExtern in Enum.GetValues(typeof(DataBridalorGehaltsplanungStammVariable.eFeldExtern)))
        {
            if (feldExtern == DataBridalorGehaltsplanungStammVariable.eFeldExtern.Unbekannt)
                continue;
            var feldText = tab.FirstOrDefault(a => a.Wert == feldExtern);
            // The enum name is used when there is no text entry or its BezeichnungGlobal is blank.
            // For example, an entry whose text is only spaces shows feldExtern.ToString().
            string feldBezeichnung = string.IsNullOrWhiteSpace(feldText?.BezeichnungGlobal) ? feldExtern.ToString() : feldText.BezeichnungGlobal;
            TableFelderExtern.Add(new ZeileFeldExtern(feldExtern,
                feldBezeichnung,
                _model.AktStamm.GetBeschriftungFeldExtern(feldExtern)));
        }
    }
    
    public RadObservableCollection<ZeileFeldExtern> TableFelderExtern { get; set; }
    public class ZeileFeldExtern:BindableBase
    {
        public ZeileFeldExtern(DataBridalorGehaltsplanungStammVariable.eFeldExtern feldExtern, string feldBezeichnung, string beschriftung)
        {
            FeldExtern = feldExtern;
            FeldBezeichnung = feldBezeichnung;
            // A null caption becomes an empty string, so the grid and the later
            // SetBeschriftungFeldExtern call never see null.
            _beschriftung = beschriftung??"";
        }

        public DataBridalorGehaltsplanungStammVariable.eFeldExtern FeldExtern { get; }
        public string FeldBezeichnung { get; }

        private string _beschriftung;
        public string Beschriftung
        {
            get => _beschriftung;
            set => SetProperty(ref _beschriftung, value);
        }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Nicht verwendete private Mitglieder entfernen", Justification = "<Ausstehend>")]
    private void OnSpeichernClick(object sender, RoutedEventArgs e)
    {
        if (IsReadWrite)
        {
            // Commits a cell that is still being edited, so its value reaches Beschriftung before
            // the captions are copied.
            GridFelderExtern.CommitEdit();
            // Every row is written back, changed or not, and then AktStamm is saved once.
            foreach (var feldExtern in TableFelderExtern)
            {
                _model.AktStamm.SetBeschriftungFeldExtern(feldExtern.FeldExtern, feldExtern.Beschriftung);
            }
            _model.SaveAktStamm();
        }
        Close();
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Nicht verwendete private Mitglieder entfernen", Justification = "<Ausstehend>")]
    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        // Closes without touching AktStamm, so caption edits held only in TableFelderExtern are
        // discarded.
        Close();
    }
}
