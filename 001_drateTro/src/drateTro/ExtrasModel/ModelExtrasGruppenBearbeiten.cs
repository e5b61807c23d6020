using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Global;
using Telerik.Windows.Data;

namespace drateTro.ExtrasModel
{
    /// <summary>Model zum Gruppen bearbeiten.</summary>
    public class ModelExtrasGruppenBearbeiten : BindableBase
    {
        /// <summary>Konstruktor MODEL</summary>
        public ModelExtrasGruppenBearbeiten()
        {
            AktRolle = new DataExtrasRolleVerwalten();
            TableRollen = new RadObservableCollection<DataExtrasRolleVerwalten>();
            TableMitarbeitergruppenNotSelected = new RadObservableCollection<DataCombobox<int>>();
            TableMitarbeitergruppenSelected = new RadObservableCollection<DataCombobox<int>>();
            TableModuleNotSelected = new RadObservableCollection<DataCombobox<MyGlobal.eModul>>();
            TableModuleSelected = new RadObservableCollection<DataCombobox<MyGlobal.eModul>>();
        }

        /// <summary>Properties Liste der Mitarbeitergruppen welche in der Rolle ausgewählt sind</summary>
        public RadObservableCollection<DataCombobox<int>> TableMitarbeitergruppenSelected { get; set; }

        /// <summary>Properties Liste der Mitarbeitergruppen welche in der Rolle gefunden werden die noch nicht Ausgewählt sind</summary>
        public RadObservableCollection<DataCombobox<int>> TableMitarbeitergruppenNotSelected { get; set; }

        /// <summary>Properties Liste der Module welche in der Rolle ausgewählt sind</summary>
        public RadObservableCollection<DataCombobox<MyGlobal.eModul>> TableModuleSelected { get; set; }

        /// <summary>Properties Liste der Module welche in der Rolle noch nicht ausgewählt sind</summary>
        public RadObservableCollection<DataCombobox<MyGlobal.eModul>> TableModuleNotSelected { get; set; }

        /// <summary>Properties Liste der Rollen</summary>
        public RadObservableCollection<DataExtrasRolleVerwalten> TableRollen { get; set; }

        /// <summary>Properties Rolle die aktuell bearbeitet wird.</summary>
        public DataExtrasRolleVerwalten AktRolle { get; set; }

        /// <summary>Properties aktueller Mandant</summary>
        public DataExtrasMandantKurzform AktMandant { get; set; }
        /// <summary>Lade-Methode welche alle Rollen anhand des Aktuellen Mandanten lädt.</summary>
        public void LoadRollen()
        {
            // All lists and the current role are emptied first, so after a failed request the
            // screen shows nothing rather than data from a previous client.
            TableRollen.Clear();
            AktRolle.Clear();
            TableMitarbeitergruppenNotSelected.Clear();
            TableMitarbeitergruppenSelected.Clear();
            TableModuleNotSelected.Clear();
            TableModuleSelected.Clear();

            ExtrasRequest requestExtras = new ExtrasRequest();
            // AktMandant must be set before loading; there is no null check on it.
            requestExtras.MandantLfdNrRequest = AktMandant.MandantLfdNr;
            var result = WebApiExtras.Execute(ExtrasRequest.eCommand.SelectAllRollen, requestExtras);
            // A null result or a null role list leaves the table empty without an error.
            if (result?.ExtrasRolleVerwalten == null)
                return;
            TableRollen.AddRange(result.ExtrasRolleVerwalten);
        }

        /// <summary>Methode um alle Zuweisungen der Rolle in die Listen zu übernehmen.</summary>
        /// <param name="aktRolle">Rolle für welche die Zuweisunge geladen werden sollen.</param>
        public void RefreshRolle(DataExtrasRolleVerwalten aktRolle)
        {
            TableMitarbeitergruppenNotSelected.Clear();
            TableMitarbeitergruppenSelected.Clear();
            TableModuleNotSelected.Clear();
            TableModuleSelected.Clear();

            // Passing null, for example when the role selection is cleared, resets the edited role
            // and leaves all four lists empty.
            if (aktRolle == null)
            {
                AktRolle.Clear();
                return;
            }

            // AktRolle is filled by copying, so the same instance stays bound; the lists are
            // filled from the passed role's collections.
            AktRolle.CopyFrom(aktRolle);
            TableMitarbeitergruppenNotSelected.AddRange(aktRolle.MitarbeiterGruppeNotSelected);
            TableMitarbeitergruppenSelected.AddRange(aktRolle.MitarbeiterGruppeSelected);
            TableModuleNotSelected.AddRange(aktRolle.ModuleNotSelected);
            TableModuleSelected.AddRange(aktRolle.ModuleSelected);
        }

        /// <summary>Methode um Ein Modul zu Selektieren.</summary>
        /// <param name="item">ausgewähltes Modul.</param>
        public void SelectModul(DataCombobox<MyGlobal.eModul> item)
        {
            if (AktRolle == null || item == null)
                return;
            // Each move updates both the displayed list and the matching collection on AktRolle,
            // because Speichern sends AktRolle and not the displayed lists; both must change
            // together or the saved state differs from the screen.
            TableModuleSelected.Add(item);
            AktRolle.ModuleSelected.Add(item);

            TableModuleNotSelected.Remove(item);
            AktRolle.ModuleNotSelected.Remove(item);
        }

        /// <summary>Methode um Ein Modul zu de-Selektieren.</summary>
        /// <param name="item">ausgewähltes Modul.</param>
        public void UnSelectModul(DataCombobox<MyGlobal.eModul> item)
        {
            if (AktRolle == null || item == null)
                return;
            TableModuleNotSelected.Add(item);
            AktRolle.ModuleNotSelected.Add(item);

            TableModuleSelected.Remove(item);
            AktRolle.ModuleSelected.Remove(item);
        }

        /// <summary>Methode um Eine Mitarbeitergruppe zu Selektieren.</summary>
        /// <param name="item">ausgewähltes Mitarbeitergruppe.</param>
        public void SelectMitarbeitergruppe(DataCombobox<int> item)
        {
            if (AktRolle == null || item == null)
                return;
            // Same pairing as for modules: display list and AktRolle collection are changed
            // together.
            TableMitarbeitergruppenSelected.Add(item);
            AktRolle.MitarbeiterGruppeSelected.Add(item);

            TableMitarbeitergruppenNotSelected.Remove(item);
            AktRolle.MitarbeiterGruppeNotSelected.Remove(item);
        }

        /// <summary>Methode um eine Mitarbeitergruppe zu de-Selektieren.</summary>
        /// <param name="item">ausgewähltes Mitarbeitergruppe.</param>
        public void UnSelectMitarbeitergruppe(DataCombobox<int> item)
        {
            if (AktRolle == null || item == null)
                return;
            TableMitarbeitergruppenNotSelected.Add(item);
            AktRolle.MitarbeiterGruppeNotSelected.Add(item);

            TableMitarbeitergruppenSelected.Remove(item);
            AktRolle.MitarbeiterGruppeSelected.Remove(item);
        }

        /// <summary>Methode um Daten zu Speichern anhand der Soeben vorgeanommen Selektierungen</summary>
        public void Speichern()
        {
            if (AktRolle == null)
                return;
            ExtrasRequest requestExtras = new ExtrasRequest();
            requestExtras.MandantLfdNrRequest = AktMandant.MandantLfdNr;
            // The whole role with its selected and not selected groups and modules is sent; the
            // response is not evaluated.
            requestExtras.ExtrasRolleVerwalten = AktRolle;
            WebApiExtras.Execute(ExtrasRequest.eCommand.UpdateRolle, requestExtras);
        }
    }
}
