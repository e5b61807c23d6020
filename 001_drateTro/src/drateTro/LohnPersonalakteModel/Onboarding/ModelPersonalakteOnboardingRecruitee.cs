/*
 * Runs onboarding of a new employee from this candidate source's recruiting data. The type follows
 * IMyModelBackgroundWorker: BeginRefresh performs the server select and leaves its result in
 * _result, and EndRefresh afterwards reads nothing but that field to fill the lookup tables,
 * AktTemplate and AktMitarbeiter. The two calls therefore belong together, in that order and with
 * the same action. MitarbeiterWaehlen loads one candidate and copies selected fields onto
 * AktMitarbeiter. MitarbeiterAnlegen collects groups and function-matrix pairs and sends the
 * finish command. All server access is a direct WebApiLohn.Execute.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Onboarding;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using Telerik.Windows.Controls;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using static privoRo.Lohn.LohnRequestXamarin;
using drateTro.LohnPersonalaktePages.Onboarding;

namespace drateTro.LohnPersonalakteModel.Onboarding
{
    /// <summary>
    /// Viewmodel für die Listen und Felder für 'normale' Onboarding Anlage für Recruitee.
    /// </summary>
    public class ModelPersonalakteOnboardingRecruitee : ModelPersonalakteOnboardingBase, IMyModelBackgroundWorker
    {
        public ModelPersonalakteOnboardingRecruitee()
        {
        }

        public void BeginRefresh(eAction action)
        {
            // Reset before anything else, so a stale result is never applied. For actions other
            // than RefreshMitarbeiter it remains null.
            _result = null;
            if (action == eAction.RefreshMitarbeiter)
            {
                LohnRequest request = new LohnRequest();
                // The employee being built is passed along as the context of the select.
                request.LohnMitarbeiterOnboarding = this.AktMitarbeiter;
                _result = WebApiLohn.Execute(eCommand.SelectPersonalakteOnboardingRecruitee, request);
            }
        }

        public void EndRefresh(eAction action)
        {
            if (action == eAction.RefreshMitarbeiter)
            {
                // TableMitarbeiterServer holds the server list reference directly, while the
                // display tables go through Replace. A null _result passes null into each Replace
                // and into CopyFrom.
                TableMitarbeiterServer = _result?.LohnMitarbeiterliste;
                TableMitarbeiter.Replace(_result?.LohnMitarbeiterliste);
                TableTemplates.Replace(_result?.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);
                TableMitarbeitergruppen.Replace(_result?.LohnBridalorMitarbeitergruppe);
                TableFunktionsmatrixTeam.Replace(_result?.LohnBridalorFunktionsmatrixTeam);
                TableFunktionsmatrixGruppe.Replace(_result?.LohnBridalorFunktionsmatrixGruppe);
                TableWohnort.Replace(_result?.MandantMitarbeiterStammClient?.ListeStaatsnameWohnort);
                TableRecruiting.Replace(_result?.BridalorOnboardingRecruiting);
                LohnMandantMitarbeiterStammClient.CopyFrom(_result?.MandantMitarbeiterStammClient);

                AktTemplate.CopyFrom(_result?.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);
                // This block depends on the template copied just above, so it must stay after that
                // CopyFrom. It links the template number, takes both mandatory flags from it and
                // clears the select-all state of the function matrix.
                AktMitarbeiter.FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr = this.AktTemplate.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr;
                AktMitarbeiter.IsFunktionsmatrixzuordnungPflichtfeld = AktTemplate.IsFunktionsmatrixzuordnungPflichtfeld;
                AktMitarbeiter.IsFunktionsmatrixzuordnungSelectedAll = false;
                AktMitarbeiter.IsEmailPflichtfeld = AktTemplate.IsRegistrierungEmailPflichtfeld;
                // A template limit of 0 or less is replaced by a default. Von 0 becomes 1 and Bis
                // 0 becomes 99999, while a template range of 2000 to 2999 is taken as it is.
                AktMitarbeiter.PersonalnummerVon = AktTemplate.PersonalnummerVon > 0 ? AktTemplate.PersonalnummerVon : 1;
                AktMitarbeiter.PersonalnummerBis = AktTemplate.PersonalnummerBis > 0 ? AktTemplate.PersonalnummerBis : 99999;
            }
        }

        /// <summary>
        /// Übernehme die Daten vom Server und den ausgewählten Datensatz in das ViewModel, womit sie angezeigt werden.
        /// </summary>
        /// <param name="data"></param>
        public void MitarbeiterWaehlen(DataBridalorOnboardingRecruiting data)
        {
            // No server call happens for a null candidate or one whose Id is below 1. The Dayforce
            // variant checks XrefId instead.
            if (data == null || data.Id < 1)
            {
                return;
            }

            // Hole Daten für das ausgewählte Recruiting-Objekt vom Server
            LohnRequest request = new LohnRequest();
            request.BridalorOnboardingRecruiting = data;

            LohnResult result = WebApiLohn.Execute(eCommand.SelectPersonalakteOnboardingRecruiteeKandidat, request);
            // A missing result or onboarding object leaves AktMitarbeiter as it was, with no
            // message.
            if (result?.LohnMitarbeiterOnboarding != null)
            {
                // Individual fields are assigned instead of calling CopyFrom, so the template
                // number, mandatory flags and group lists from EndRefresh are kept.
                var work = result.LohnMitarbeiterOnboarding;
                AktMitarbeiter.Handynummer = work.Handynummer;
                AktMitarbeiter.Mitarbeiternummer = work.Mitarbeiternummer;
                AktMitarbeiter.Anschriftenzusatz = work.Anschriftenzusatz;
                AktMitarbeiter.Familienname = work.Familienname;
                AktMitarbeiter.Vorname = work.Vorname;
                AktMitarbeiter.Postleitzahl = work.Postleitzahl;
                AktMitarbeiter.StrassePostfach = work.StrassePostfach;
                AktMitarbeiter.Ort = work.Ort;
                AktMitarbeiter.Hausnummer = work.Hausnummer;
                AktMitarbeiter.NationNummerWohnort = work.NationNummerWohnort;
                AktMitarbeiter.Geburtsdatum = work.Geburtsdatum;
                AktMitarbeiter.Eintritt = work.Eintritt;
                AktMitarbeiter.Austritt = work.Austritt;
                AktMitarbeiter.EmailAdresse = work.EmailAdresse;
                AktMitarbeiter.HandynummerPrivat = work.HandynummerPrivat;
                AktMitarbeiter.EmailAdressePrivat = work.EmailAdressePrivat;
                AktMitarbeiter.IsHandynummerPrivatAnzeigen = work.IsHandynummerPrivatAnzeigen;
                AktMitarbeiter.IsEmailPrivatAnzeigen = work.IsEmailPrivatAnzeigen;
                AktMitarbeiter.RecruitingId = work.RecruitingId;

                // Parameter vom Template überschreiben:
                if (!work.IsLoginKennungAnlegen)
                {
                    // For a candidate without a login, e-mail is not mandatory, e-mail-only
                    // sending is off, SMS and barcode registration are hidden and recruiting
                    // fields are shown. The next EndRefresh takes these values from the template
                    // again.
                    AktMitarbeiter.IsEmailPflichtfeld = false;
                    AktMitarbeiter.IsNurEmailVerschicken = false;

                    AktTemplate.IsRegistrierungSmsAnzeigen = false;
                    AktTemplate.IsRegistrierungBarcodeAnzeigen = false;

                    AktTemplate.IsFelderRecruitingAnzeigen = true;
                }
            }
        }

        /// <summary>
        /// Erstelle neuen Mitarbeiter und die ggf. neue Login-Kennung.
        /// </summary>
        public void MitarbeiterAnlegen()
        {
            // Rebuilt from scratch on each call, so repeated calls send no duplicate entries.
            AktMitarbeiter.ListeBridalorMitarbeitergruppeLfdNr.Clear();
            AktMitarbeiter.ListeBridalorFunktionsmatrixGruppeLfdNr.Clear();
            foreach (DataLohnBridalorFunktionsmatrixGruppe gruppe in TableFunktionsmatrixGruppe)
            {
                // A group is sent only when its team number is at least 1, paired as (group,
                // team). Group 12 in team 4 gives (12, 4); team 0 means it is left out.
                if (gruppe.FkBridalorFunktionsmatrixTeamGlobalLfdNr >= 1)
                {
                    var id = new Tuple<int, int>(gruppe.BridalorFunktionsmatrixGruppeLfdNr, gruppe.FkBridalorFunktionsmatrixTeamGlobalLfdNr);
                    AktMitarbeiter.ListeBridalorFunktionsmatrixGruppeLfdNr.Add(id);
                }
            }

            foreach (DataLohnBridalorMitarbeitergruppe gruppe in TableMitarbeitergruppen)
            {
                // Only the employee groups marked IsSelected are included.
                if (gruppe.IsSelected)
                {
                    AktMitarbeiter.ListeBridalorMitarbeitergruppeLfdNr.Add(gruppe.BridalorMitarbeitergruppeLfdNr);
                }
            }

            LohnRequest request = new LohnRequest();
            request.LohnMitarbeiterOnboarding = AktMitarbeiter;

            LohnResult result = WebApiLohn.Execute(eCommand.FinishPersonalakteOnboardingRecruitee, request);
            // AktMitarbeiter takes the server's onboarding object before the error is checked, so
            // it reflects the server even on a duplicate number.
            AktMitarbeiter.CopyFrom(result?.LohnMitarbeiterOnboarding);
            // Only a duplicate employee number is reported, through an alert that is not awaited.
            // Other Fehlermeldung values pass silently.
            if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.DoppelteMitarbeiternummer)
            {
                MyRadWindow.AlertAsync("GlobalHeader-DoppelteMitarbeiternummer");
                return;
            }
        }

        /// <summary>
        /// The dialog page this view model works with, assigned by the caller.
        /// </summary>
        public DlgLohnPersonalakteOnboardingRecruitee MainPage { get; set; }
    }
}
