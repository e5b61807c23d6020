/*
 * Holds the state shared by the onboarding dialogs: the employee record being built, the chosen
 * template and the lists bound to the form. All of them are created empty, so binding works before
 * the first server reply. Derived models fill the lists and _result. This base narrows the
 * employee list to the template's personnel-number range and sends registrations. A registration
 * either prints a PDF barcode sheet through GdPicture or, for SMS, shows a confirmation dialog.
 * IsNeueinstellung and IsWiedereintritt are two views of one field.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Telerik.Windows.Data;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Onboarding;
using drateTro.Global;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using GdPicture14;

namespace drateTro.LohnPersonalakteModel.Onboarding
{
    public class ModelPersonalakteOnboardingBase : BindableBase, IModelPersonalakteOnboardingBase
    {
        public ModelPersonalakteOnboardingBase()
        {
            AktMitarbeiter = new DataLohnMitarbeiterOnboarding();
            AktMitarbeiter.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            // The entry date starts as today's date passed through BeginOfMonth.
            AktMitarbeiter.Eintritt = DateTime.Now.Date.BeginOfMonth();

            AktTemplate = new DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate();
            TableTemplates = new RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate>();
            TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterliste>();
            TableMitarbeiterServer = new List<DataLohnMitarbeiterliste>();
            TableMitarbeitergruppen = new RadObservableCollection<DataLohnBridalorMitarbeitergruppe>();
            TableFunktionsmatrixTeam = new RadObservableCollection<DataLohnBridalorFunktionsmatrixTeamClient>();
            TableFunktionsmatrixGruppe = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
            TableWohnort = new RadObservableCollection<DataComboboxAuswahl<int>>();

            TableRecruiting = new RadObservableCollection<DataBridalorOnboardingRecruiting>();
            LohnMandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();
            // Goes through the setter, so _isWiedereintritt becomes false and both flags notify.
            IsNeueinstellung = true;
            _result = null;
        }

        public void FilterPersonalnummern()
        {
            // With no server list, TableMitarbeiter is left untouched rather than emptied.
            if (TableMitarbeiterServer?.Count > 0)
            {
                // Example: PersonalnummerVon 100 and PersonalnummerBis 0 keep numbers 100 to
                // 99999, so employee 42 drops out.
                TableMitarbeiter.Clear();
                // Both range bounds are inclusive; a bound of zero or less counts as unset and
                // falls back to 1 and 99999, as in the refresh.
                TableMitarbeiter.AddRange(TableMitarbeiterServer.Where(x => x.Mitarbeiternummer >= (AktTemplate.PersonalnummerVon > 0 ? AktTemplate.PersonalnummerVon : 1) && x.Mitarbeiternummer <= (AktTemplate.PersonalnummerBis > 0 ? AktTemplate.PersonalnummerBis : 99999)));
            }
        }

        /// <summary>
        /// isBarocde picks the channel: true sets the barcode flag and clears the SMS flag, and
        /// false does the reverse, on the record sent with the request.
        /// </summary>
        public void RegistrierungSenden(bool isBarocde)
        {
            LohnRequest request = new LohnRequest();
            request.LohnMitarbeiterOnboarding = AktMitarbeiter;
            request.LohnMitarbeiterOnboarding.IsRegistrierungBarcode = isBarocde;
            request.LohnMitarbeiterOnboarding.IsRegistrierungSms = !isBarocde;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RegisterPersonalakteOnboarding, request);
            // Barcode replies carry a PDF in Content, which is loaded from memory and offered for
            // printing.
            if (isBarocde)
            {
                if (result?.Content != null)
                {
                    //printing pdf instead of image
                    
                    using (MemoryStream resultStream = new MemoryStream(result.Content))
                    {
                        GdPicturePDF gdPicturePDF = new GdPicturePDF();
                        gdPicturePDF.LoadFromStream(resultStream);
                        int iPageCount = gdPicturePDF.GetPageCount();
                        // An empty PDF ends the call without printing and without any message.
                        if (iPageCount == 0)
                        {
                            return;
                        }

                        // Set print area (whole document)
                        gdPicturePDF.PrintSetFromToPage(1, iPageCount);
                        gdPicturePDF.PrintSetAutoRotation(true);

                        // A false result with status Aborted is a cancelled dialog and stays
                        // silent; any other status is shown as an error text.
                        if (!gdPicturePDF.PrintDialog())
                        {
                            if (gdPicturePDF.GetStat() != GdPictureStatus.Aborted)
                            {
                                MyRadWindow.AlertAsync("Error: " + gdPicturePDF.GetStat().ToString(), true);
                            }
                        }

                        // Finalize the PDF document and release all the memory resources involved
                        gdPicturePDF.CloseDocument();                    
                    }
                }
                else
                {
                    // No content means the barcode could not be produced, and the user is told so.
                    MyRadWindow.AlertAsync("GlobalHeader-FehlerBeiDerBarcodeerstellung", false);
                    return;
                }
            }
            else
            {
                // For SMS, the dialog is shown only on success; failures, and a call that returns no
                // result, are not reported here.
                if (result?.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    // A missing login status is replaced by a new empty one, so the dialog always
                    // gets an object.
                    new LohnEinstellungenPages.Zugriffsrechte.DlgSmsVerschickt(result.ExtrasZugriffLoginStatus ?? new privoRo.Extras.DataExtrasZugriffLoginStatus()).ShowDialog();
                }
            }
        }

        /// <summary>
        /// Re-entry always takes the printed-barcode route: no channel flags are set, and the reply
        /// is handled like the barcode branch of RegistrierungSenden.
        /// </summary>
        public void RegistrierungWiedereintrittSenden()
        {
            LohnRequest request = new LohnRequest();
            request.LohnMitarbeiterOnboarding = AktMitarbeiter;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RegisterPersonalakteOnboardingWiedereintritt, request);
            if (result?.Content != null)
            {
                //printing pdf instead of image
                
                using (MemoryStream resultStream = new MemoryStream(result.Content))
                {
                    GdPicturePDF gdPicturePDF = new GdPicturePDF();
                    gdPicturePDF.LoadFromStream(resultStream);
                    int iPageCount = gdPicturePDF.GetPageCount();
                    // An empty PDF returns silently, as in RegistrierungSenden.
                    if (iPageCount == 0)
                    {
                        return;
                    }

                    // Set print area (whole document)
                    gdPicturePDF.PrintSetFromToPage(1, iPageCount);
                    gdPicturePDF.PrintSetAutoRotation(true);

                    if (!gdPicturePDF.PrintDialog())
                    {
                        if (gdPicturePDF.GetStat() != GdPictureStatus.Aborted)
                        {
                            MyRadWindow.AlertAsync("Error: " + gdPicturePDF.GetStat().ToString(), true);
                        }
                    }

                    // Finalize the PDF document and release all the memory resources involved
                    gdPicturePDF.CloseDocument();
                }
                
            }
            else
            {
                MyRadWindow.AlertAsync("GlobalHeader-FehlerBeiDerBarcodeerstellung", false);
                return;
            }
        }

        /// <summary>
        /// Both properties share _isWiedereintritt, with IsNeueinstellung as its negation, so each
        /// setter passes both property names to SetPropertyEx to notify bindings of either.
        /// </summary>
        public bool IsWiedereintritt
        {
            get => _isWiedereintritt;
            set => SetPropertyEx(ref _isWiedereintritt, value, nameof(IsNeueinstellung), onPropertyChanged2: nameof(IsWiedereintritt));
        }

        public bool IsNeueinstellung
        {
            get => !_isWiedereintritt;
            set
            {
                // The negated field cannot be passed by ref, so SetPropertyEx gets a local copy of
                // the old value; the field is written first, so the change notices read the new
                // value.
                var v = !_isWiedereintritt;
                _isWiedereintritt = !value;
                SetPropertyEx(ref v, value, nameof(IsWiedereintritt), onPropertyChanged2: nameof(IsNeueinstellung));
            }
        }

        public RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate> TableTemplates { get; set; }

        public RadObservableCollection<DataLohnBridalorMitarbeitergruppe> TableMitarbeitergruppen { get; set; }

        public RadObservableCollection<DataLohnBridalorFunktionsmatrixTeamClient> TableFunktionsmatrixTeam { get;set; }

        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableFunktionsmatrixGruppe { get; set; }

        public RadObservableCollection<DataLohnMitarbeiterliste> TableMitarbeiter { get; set; }

        /// <summary>
        /// The full list from the server, kept apart from TableMitarbeiter so the range filter can
        /// be reapplied without another request.
        /// </summary>
        public List<DataLohnMitarbeiterliste> TableMitarbeiterServer { get; set; }

        public RadObservableCollection<DataComboboxAuswahl<int>> TableWohnort { get; set; }

        public RadObservableCollection<DataBridalorOnboardingRecruiting> TableRecruiting { get; set; }

        /// <summary>
        /// Request payload for every command here; RegistrierungSenden writes its channel flags
        /// onto it.
        /// </summary>
        public DataLohnMitarbeiterOnboarding AktMitarbeiter { get; set; }

        /// <summary>
        /// Supplies the personnel-number range used by FilterPersonalnummern.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate AktTemplate { get; set; }

        public DataLohnMandantMitarbeiterStammClient LohnMandantMitarbeiterStammClient { get; set; }

        protected bool _isWiedereintritt;

        /// <summary>
        /// Set by a derived class's BeginRefresh and read in its EndRefresh; null until the first
        /// request.
        /// </summary>
        protected LohnResult _result;
    }
}
