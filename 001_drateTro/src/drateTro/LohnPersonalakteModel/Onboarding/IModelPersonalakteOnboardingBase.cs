/*
 * Lists what the onboarding pages and the registration dialog need from any onboarding model: the
 * employee being entered, the chosen template and the lookup tables for the comboboxes. They also
 * need three actions, filtering personnel numbers and sending a registration or a re-entry
 * registration.
 */
using System.Collections.Generic;
using Telerik.Windows.Data;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Onboarding;

namespace drateTro.LohnPersonalakteModel.Onboarding
{
    /// <summary>
    /// What the onboarding pages and the registration dialog use of an onboarding model (new hire,
    /// Recruitee or Dayforce).
    /// </summary>
    public interface IModelPersonalakteOnboardingBase
    {
        DataLohnMitarbeiterOnboarding AktMitarbeiter { get; set; }
        DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate AktTemplate { get; set; }
        RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate> TableTemplates { get; set; }
        RadObservableCollection<DataBridalorOnboardingRecruiting> TableRecruiting { get; set; }
        RadObservableCollection<DataLohnMitarbeiterliste> TableMitarbeiter { get; set; }
        RadObservableCollection<DataLohnBridalorMitarbeitergruppe> TableMitarbeitergruppen { get; set; }
        RadObservableCollection<DataLohnBridalorFunktionsmatrixTeamClient> TableFunktionsmatrixTeam { get; set; }
        RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableFunktionsmatrixGruppe { get; set; }
        RadObservableCollection<DataComboboxAuswahl<int>> TableWohnort { get; set; }
        /// <summary>
        /// Tells a new hire apart from other onboarding cases.
        /// </summary>
        bool IsNeueinstellung { get; set; }

        void FilterPersonalnummern();
        /// <summary>
        /// isBarocde is passed through to the implementation as it stands.
        /// </summary>
        void RegistrierungSenden(bool isBarocde);
        void RegistrierungWiedereintrittSenden();
    }
}
