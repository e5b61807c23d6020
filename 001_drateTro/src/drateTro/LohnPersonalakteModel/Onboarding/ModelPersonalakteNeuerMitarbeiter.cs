/*
 * Handles onboarding a new or returning employee on top of the shared onboarding base. A
 * RefreshMitarbeiter refresh loads the lists, the template and the master data. It then derives
 * the employee's required-field flags and allowed personnel-number range from the template.
 * MitarbeiterAnlegen collects the selected groups and function-matrix assignments into
 * AktMitarbeiter and sends the new hire. MitarbeiterWiedereintritt sends a re-entry and clears the
 * record on error.
 */
using System;
using privoRo.Lohn;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages.Onboarding;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;

namespace drateTro.LohnPersonalakteModel.Onboarding
{
    public class ModelPersonalakteNeuerMitarbeiter : ModelPersonalakteOnboardingBase, IMyModelBackgroundWorker
    {
        public ModelPersonalakteNeuerMitarbeiter()
            : base()
        {
        }

        public DlgLohnPersonalakteNeuerMitarbeiter MainPage { get; set; }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first, so an action other than RefreshMitarbeiter leaves no stale reply for
            // EndRefresh.
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshMitarbeiter)
            {
                LohnRequest request = new LohnRequest();
                request.LohnMitarbeiterOnboarding = AktMitarbeiter;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteOnboarding, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshMitarbeiter)
            {
                // The unfiltered list is kept for FilterPersonalnummern, while TableMitarbeiter is
                // the copy that is shown.
                TableMitarbeiterServer = _result?.LohnMitarbeiterliste;
                TableMitarbeiter.Replace(_result?.LohnMitarbeiterliste);
                TableTemplates.Replace(_result?.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);
                TableMitarbeitergruppen.Replace(_result?.LohnBridalorMitarbeitergruppe);
                TableFunktionsmatrixTeam.Replace(_result?.LohnBridalorFunktionsmatrixTeam);
                TableFunktionsmatrixGruppe.Replace(_result?.LohnBridalorFunktionsmatrixGruppe);
                TableWohnort.Replace(_result?.MandantMitarbeiterStammClient?.ListeStaatsnameWohnort);
                // These copies run before the template fields below are read, so those fields come
                // from this reply.
                LohnMandantMitarbeiterStammClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
                AktTemplate.CopyFrom(_result?.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);
                AktMitarbeiter.FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr = AktTemplate.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr;
                AktMitarbeiter.IsFunktionsmatrixzuordnungPflichtfeld = AktTemplate.IsFunktionsmatrixzuordnungPflichtfeld;
                // Reset on every refresh, so an earlier select-all does not carry over.
                AktMitarbeiter.IsFunktionsmatrixzuordnungSelectedAll = false;
                AktMitarbeiter.IsEmailPflichtfeld = AktTemplate.IsRegistrierungEmailPflichtfeld;
                // A bound of zero or less counts as unset: a template with PersonalnummerVon 0 and
                // PersonalnummerBis 500 gives the range 1 to 500.
                AktMitarbeiter.PersonalnummerVon = AktTemplate.PersonalnummerVon > 0 ? AktTemplate.PersonalnummerVon : 1;
                AktMitarbeiter.PersonalnummerBis= AktTemplate.PersonalnummerBis > 0 ? AktTemplate.PersonalnummerBis : 99999;

            }
        }

        public void MitarbeiterAnlegen()
        {
            // Both lists are cleared first, so calling this twice does not add the same entries
            // twice.
            AktMitarbeiter.ListeBridalorMitarbeitergruppeLfdNr.Clear();
            AktMitarbeiter.ListeBridalorFunktionsmatrixGruppeLfdNr.Clear();
            foreach (var item in TableFunktionsmatrixGruppe)
            {
                // Only groups with a team number of 1 or more are sent, each as a pair of group
                // number and team number; a group with team 0 is left out.
                if (item.FkBridalorFunktionsmatrixTeamGlobalLfdNr >= 1)
                {
                    var gruppenTeam = new Tuple<int, int>(item.BridalorFunktionsmatrixGruppeLfdNr,item.FkBridalorFunktionsmatrixTeamGlobalLfdNr);
                    AktMitarbeiter.ListeBridalorFunktionsmatrixGruppeLfdNr.Add(gruppenTeam);
                }
            }
            foreach (var item in TableMitarbeitergruppen)
            {
                if (item.IsSelected)
                {
                    AktMitarbeiter.ListeBridalorMitarbeitergruppeLfdNr.Add(item.BridalorMitarbeitergruppeLfdNr);
                }
            }

            LohnRequest request = new LohnRequest();
            request.LohnMitarbeiterOnboarding = AktMitarbeiter;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.FinishPersonalakteOnboarding, request);
            // The server's copy of the record is taken over before the duplicate check, so it is
            // kept even when the alert is shown.
            AktMitarbeiter.CopyFrom(result?.LohnMitarbeiterOnboarding);

            if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.DoppelteMitarbeiternummer)
            {
                MyRadWindow.AlertAsync("GlobalHeader-DoppelteMitarbeiternummer", false);
                return;
            }
        }

        public void MitarbeiterWiedereintritt()
        {
            LohnRequest request = new LohnRequest();
            request.LohnMitarbeiterOnboarding = AktMitarbeiter;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.FinishPersonalakteOnboardingWiedereintritt, request);
            // Any error resets the whole record; on success the record stays as it was sent.
            if (result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                AktMitarbeiter.Clear();
            }
        }


    }
}
