/*
 * Model behind the salary planning page, driven by a two-step cycle. BeginRefresh sends the web
 * API command that matches BackgroundAction and keeps the reply in _result. EndRefresh then
 * applies that reply: it fills the tables, writes export bytes to Dateiname, or reports the import
 * outcome, and it may ask Parent to run RefreshDetails next. BackgroundAction must be set before
 * BeginRefresh and left unchanged until EndRefresh. Dateiname must be set before an export, and
 * BeginImportZusatzdaten must succeed before an import. Insert, Update, Remove and the
 * single-employee Excel methods call the API directly. CheckButtons derives the access flags from
 * the rights loaded by RefreshMandant.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPlanungPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Gehaltsplanung;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.LohnPlanungModel
{
    public class ModelLohnGehaltsplanung : BindableBase, IMyBackgroundModel
    {
        /// <summary>
        /// Filled from the RefreshMandant reply and read by CheckButtons.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Reply from the last BeginRefresh call, consumed by EndRefresh.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Cached by CheckButtons and exposed through IsPlanungenVerwalten and IsVollzugriff.
        /// </summary>
        private bool _isPlanungenVerwalten;
        private bool _isVollzugriff;

        /// <summary>
        /// AktGehaltsplanung and the three tables are created here and never reassigned inside this
        /// class. Later code refills them through CopyFrom, Clear or Replace, and several getters
        /// read AktGehaltsplanung without a null check.
        /// </summary>
        public ModelLohnGehaltsplanung()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            Dateiname = "";
            ImportContent = null;

            AktGehaltsplanung = new DataBridalorGehaltsplanung();
            EditGehaltsplanung = new DataBridalorGehaltsplanung();
            EditMitarbeiter = null;
            EditMitarbeiterContent = null;

            TableGehaltsplanung = new RadObservableCollection<DataBridalorGehaltsplanung>();
            TableTemplates = new RadObservableCollection<DataBridalorGehaltsplanungStamm>();
            TableMitarbeiter = new RadObservableCollection<DataBridalorGehaltsplanungMitarbeiterUebersicht>();
        }

        public void BeginRefresh()
        {
            // Cleared first so that an early return leaves null. EndRefresh then shows an alert
            // for ExportGehaltsplanung or ImportZusatzdaten, and SaveContent writes nothing.
            _result = null;
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllModelGehaltsplanung, request);
                // Access rights come from the same reply that lists the plans.
                _zugriffsrechte.Init(_result);
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDetails)
            {
                // A number below 1 means no stored plan is selected, so no request is sent.
                if (AktGehaltsplanung.BridalorGehaltsplanungLfdNr < 1)
                {
                    return;
                }

                LohnRequest request = new LohnRequest();
                request.BridalorGehaltsplanung = AktGehaltsplanung;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectModelGehaltsplanung, request);
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.Berechnen)
            {
                if (AktGehaltsplanung.BridalorGehaltsplanungLfdNr < 1)
                {
                    return;
                }

                LohnRequest request = new LohnRequest();
                request.BridalorGehaltsplanung = AktGehaltsplanung;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RecalcModelGehaltsplanung, request);
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.Export)
            {
                if (AktGehaltsplanung.BridalorGehaltsplanungLfdNr < 1)
                {
                    return;
                }

                LohnRequest request = new LohnRequest();
                request.BridalorGehaltsplanung = AktGehaltsplanung;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportModelGehaltsplanungRaw, request);
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.ExportGehaltsplanung)
            {
                if (AktGehaltsplanung.BridalorGehaltsplanungLfdNr < 1)
                {
                    return;
                }

                LohnRequest request = new LohnRequest();
                // This export sends only the plan number and the client number, not the whole plan
                // record.
                request.BridalorGehaltsplanungMitarbeiter = GetGehaltsplanungParameter();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportModelGehaltsplanungAlleMitarbeiter, request);
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.ExportZusatzdaten)
            {
                if (AktGehaltsplanung.BridalorGehaltsplanungLfdNr < 1)
                {
                    return;
                }

                LohnRequest request = new LohnRequest();
                request.BridalorGehaltsplanung = AktGehaltsplanung;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportModelGehaltsplanungZusatzdaten, request);
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.ImportZusatzdaten)
            {
                if (AktGehaltsplanung.BridalorGehaltsplanungLfdNr < 1)
                {
                    return;
                }

                // Import bytes must have been loaded by BeginImportZusatzdaten; without them no
                // request is sent.
                if (ImportContent == null || ImportContent.Length < 1)
                {
                    return;
                }

                LohnRequest request = new LohnRequest();
                request.BridalorGehaltsplanung = AktGehaltsplanung;
                request.Content = ImportContent;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ImportModelGehaltsplanungZusatzdaten, request);
            }
        }
        public void EndRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
            {
                // The tables are refilled in place so that bound views keep the same collection
                // objects. The employee overview is emptied because it belongs to the previously
                // selected plan.
                TableGehaltsplanung.Replace(_result?.BridalorGehaltsplanung);
                TableTemplates.Replace(_result?.BridalorGehaltsplanungStamm);
                TableMitarbeiter.Clear();

                // The current plan takes its values from the returned plan list. Only when this
                // yields a stored plan (number above 0) does the details load follow.
                AktGehaltsplanung.CopyFrom(_result?.BridalorGehaltsplanung);
                OnPropertyChanged("AktGehaltsplanung");
                OnPropertyChanged("IsGehaltsplanungVorhanden");
                OnPropertyChanged("IsAktGehaltsplanungAbgeschlossen");
                CheckButtons();

                if (AktGehaltsplanung.BridalorGehaltsplanungLfdNr > 0)
                {
                    // Chains a second background cycle, which runs this model again with
                    // RefreshDetails.
                    Parent?.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
                }
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDetails)
            {
                TableMitarbeiter.Replace(_result?.BridalorGehaltsplanungMitarbeiterUebersicht);
                CheckButtons();
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.Berechnen)
            {
                // The recalculation reply is not used here. The overview is reloaded from the
                // server instead.
                Parent?.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
            }

            // These two exports write whatever content came back; when there is none, SaveContent
            // silently does nothing.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.Export || BackgroundAction == MyBackgroundWorkerPage.eAction.ExportZusatzdaten)
            {
                SaveContent();
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.ExportGehaltsplanung)
            {
                // Unlike the other exports, a missing or empty result here tells the user that no
                // form was produced.
                if(_result == null || _result.Content == null || _result.Content.Length < 1)
                {
                    MyRadWindow.Alert("GlobalMessage-GehaltsplanungKeinFormular", false);
                    return;
                }
                SaveContent();
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.ImportZusatzdaten)
            {
                // Cleared on both success and failure, so every new import needs a fresh call to
                // BeginImportZusatzdaten.
                ImportContent = null;
                if (_result == null || _result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    MyRadWindow.Alert("GlobalMessage-FehlerGehaltsplanungZusatzdatenImport", false);
                    return;
                }
                MyRadWindow.Alert("GlobalMessage-GehaltsplanungZusatzdatenImportiert", false);
                Parent?.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
            }
        }
        private void SaveContent()
        {
            // Nothing is written without content or a target file name. A write error is shown in
            // a dialog rather than thrown.
            if (_result?.Content == null || string.IsNullOrWhiteSpace(Dateiname))
            {
                return;
            }

            try
            {
                File.WriteAllBytes(Dateiname, _result.Content);
                MyRadWindow.Alert("GlobalMessage-DatenGespeichert", false);
            }
            catch (Exception x)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), x);
            }
        }

        /// <summary>
        /// Loads the file into ImportContent ahead of the ImportZusatzdaten cycle. It returns true
        /// only when the file was read and is not empty; an empty or whitespace name, or a read
        /// error, gives false with ImportContent left null.
        /// </summary>
        public bool BeginImportZusatzdaten(string dateiname)
        {
            ImportContent = null;
            if (string.IsNullOrWhiteSpace(dateiname))
            {
                return false;
            }

            try
            {
                ImportContent = File.ReadAllBytes(dateiname);
            }
            catch(Exception x)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), x);
                return false;
            }

            return ImportContent.Length > 0;
        }

        public void BeginNeuanlage()
        {
            // Resets the edit buffer for a new plan, preset to the current client and today's
            // date, which SaveNeuanlage then passes to Insert.
            EditGehaltsplanung.Clear();
            EditGehaltsplanung.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            EditGehaltsplanung.Stichtag = DateTime.Now.Date;
            OnPropertyChanged("EditGehaltsplanung");
        }
        public DataBridalorGehaltsplanung SaveNeuanlage()
        {
            return Insert(EditGehaltsplanung);
        }

        /// <summary>
        /// Selects an employee and loads that employee's workbook bytes synchronously. The
        /// notifications are raised before validation, so the view shows the selection even when
        /// the method then returns false. It returns false for an invalid selection, a server error
        /// or empty content; on success the bytes are stored in EditMitarbeiterContent.
        /// </summary>
        public bool BeginMitarbeiterExcel(DataBridalorGehaltsplanungMitarbeiterUebersicht mitarbeiter)
        {
            EditMitarbeiter = mitarbeiter;
            EditMitarbeiterContent = null;

            OnPropertyChanged("EditMitarbeiter");
            OnPropertyChanged("IsMitarbeiterSchreibzugriff");
            OnPropertyChanged("EditMitarbeiterBezeichnung");

            if (!IsEditMitarbeiterGueltig)
            {
                return false;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanungMitarbeiter = GetEditMitarbeiterParameter();
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectModelGehaltsplanungEinMitarbeiter, request);
            if (result == null || result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                return false;
            }
            if (result.Content == null || result.Content.Length < 1)
            {
                return false;
            }

            EditMitarbeiterContent = result.Content;
            OnPropertyChanged("EditMitarbeiterContent");
            return true;
        }
        /// <summary>
        /// Writes edited workbook bytes back for the selected employee. A read-only employee, an
        /// invalid selection or empty bytes give false without any request. On success the local
        /// content becomes the bytes that were sent.
        /// </summary>
        public bool SaveMitarbeiterExcel(byte[] content)
        {
            if(!IsMitarbeiterSchreibzugriff || !IsEditMitarbeiterGueltig)
            {
                return false;
            }

            if (content == null || content.Length < 1)
            {
                return false;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanungMitarbeiter = GetEditMitarbeiterParameter();
            request.Content = content;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateModelGehaltsplanungEinMitarbeiter, request);
            if (result == null || result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                return false;
            }

            EditMitarbeiterContent = content;
            OnPropertyChanged("EditMitarbeiterContent");
            return true;
        }

        private DataBridalorGehaltsplanungMitarbeiter GetEditMitarbeiterParameter()
        {
            // Identifies one employee within one plan by plan number, client number and employee
            // number.
            return new DataBridalorGehaltsplanungMitarbeiter()
            {
                FkBridalorGehaltsplanungLfdNr = EditMitarbeiter.FkBridalorGehaltsplanungLfdNr,
                FkMandantLfdNr = EditMitarbeiter.FkMandantLfdNr,
                FkInternetMandantLohnMitarbeiterLfdNr = EditMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr,
            };
        }

        private DataBridalorGehaltsplanungMitarbeiter GetGehaltsplanungParameter()
        {
            return new DataBridalorGehaltsplanungMitarbeiter()
            {
                FkBridalorGehaltsplanungLfdNr = AktGehaltsplanung.BridalorGehaltsplanungLfdNr,
                FkMandantLfdNr = AktGehaltsplanung.FkMandantLfdNr,
            };
        }

        /// <summary>
        /// Only the plan number and the employee number are checked; the client number is not.
        /// </summary>
        private bool IsEditMitarbeiterGueltig
        {
            get { return EditMitarbeiter != null && EditMitarbeiter.FkBridalorGehaltsplanungLfdNr > 0 && EditMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr > 0; }
        }

        /// <summary>
        /// Returns null for null input or when the server returns no plan. The data argument itself
        /// is never added to the table.
        /// </summary>
        public DataBridalorGehaltsplanung Insert(DataBridalorGehaltsplanung data)
        {
            if (data == null)
            {
                return null;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanung = data;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertModelGehaltsplanung, request);
            if (result?.BridalorGehaltsplanung == null || result.BridalorGehaltsplanung.Count < 1)
            {
                return null;
            }

            // The returned record becomes a row of its own in the table, and AktGehaltsplanung
            // takes a copy of it.
            AktGehaltsplanung.CopyFrom(result.BridalorGehaltsplanung.FirstOrDefault());
            TableGehaltsplanung.Add(result.BridalorGehaltsplanung.FirstOrDefault());

            return result.BridalorGehaltsplanung.FirstOrDefault();
        }

        /// <summary>
        /// Only sends the change to the server. The tables and AktGehaltsplanung are not touched,
        /// and the result is true only for KeinFehler.
        /// </summary>
        public bool Update(DataBridalorGehaltsplanung data)
        {
            if (data == null || data.BridalorGehaltsplanungLfdNr < 1)
            {
                return false;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanung = data;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateModelGehaltsplanung, request);
            if (result == null || result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                return false;
            }

            return true;
        }

        public void Remove(DataBridalorGehaltsplanung data)
        {
            // Nothing is sent unless the user confirms the deletion.
            if (data == null || !MyRadWindow.Confirm("GlobalHeader-GehaltsplanungLoeschen", false))
            {
                return;
            }

            // A null reply also counts as failure, because the null-conditional then yields null,
            // which differs from KeinFehler. On success AktGehaltsplanung is cleared even when
            // data was a different plan.
            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanung = data;

            // Local state is kept if the call fails. Otherwise the row, the current plan and the
            // overview are cleared.
            if (WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveModelGehaltsplanung, request)?.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                return;
            }

            TableGehaltsplanung.Remove(data);
            AktGehaltsplanung.Clear();
            TableMitarbeiter.Clear();
        }

        public void CheckButtons()
        {
            // Without loaded rights both flags are false.
            _isPlanungenVerwalten = _zugriffsrechte?.IsAccess("Lohn#Gehaltsplanung#PlanungenVerwalten") ?? false;
            _isVollzugriff = _zugriffsrechte?.IsAccess("Lohn#Gehaltsplanung#Vollzugriff") ?? false;

            // Raises every dependent flag, so bound buttons re-evaluate after rights or the
            // current plan change.
            OnPropertyChanged("IsPlanungenVerwalten");
            OnPropertyChanged("IsVollzugriff");
            OnPropertyChanged("IsGehaltsplanungVorhanden");
            OnPropertyChanged("IsAktGehaltsplanungAbgeschlossen");
            OnPropertyChanged("IsBerechnenMoeglich");
        }

        public bool IsPlanungenVerwalten
        {
            get { return _isPlanungenVerwalten; }
        }
        public bool IsVollzugriff
        {
            get { return _isVollzugriff; }
        }

        public bool IsGehaltsplanungVorhanden
        {
            get { return AktGehaltsplanung.BridalorGehaltsplanungLfdNr > 0; }
        }
        public bool IsBerechnenMoeglich
        {
            // Recalculation needs a stored plan that is neither approved at the first level nor
            // closed.
            get { return IsGehaltsplanungVorhanden && !AktGehaltsplanung.Genehmigt1.IsGenehmigt && !AktGehaltsplanung.Abgeschlossen.IsAbgeschlussen; }
        }
        public bool IsAktGehaltsplanungAbgeschlossen
        {
            get { return AktGehaltsplanung.Abgeschlossen.IsAbgeschlussen; }
        }

        public DataBridalorGehaltsplanung AktGehaltsplanung { get; set; }
        public DataBridalorGehaltsplanung EditGehaltsplanung { get; set; }
        public DataBridalorGehaltsplanungMitarbeiterUebersicht EditMitarbeiter { get; set; }
        public byte[] EditMitarbeiterContent { get; set; }

        public bool IsMitarbeiterSchreibzugriff
        {
            get { return EditMitarbeiter != null && !EditMitarbeiter.IsReadOnly; }
        }

        public string EditMitarbeiterBezeichnung
        {
            get
            {
                if(EditMitarbeiter == null)
                {
                    return "";
                }
                // The comma and spaces are trimmed, so an empty family name with first name X
                // gives "X". With employee number 12 the result is "12 - X", and numbers below 1
                // are left out.
                string result = (EditMitarbeiter.Familienname + ", " + EditMitarbeiter.Vorname).Trim(new char[] { ' ', ',' });
                if (EditMitarbeiter.Mitarbeiternummer < 1)
                {
                    return result;
                }
                return EditMitarbeiter.Mitarbeiternummer.ToString() + " - " + result;
            }
        }

        public RadObservableCollection<DataBridalorGehaltsplanung> TableGehaltsplanung { get; set; }
        public RadObservableCollection<DataBridalorGehaltsplanungStamm> TableTemplates { get; set; }
        public RadObservableCollection<DataBridalorGehaltsplanungMitarbeiterUebersicht> TableMitarbeiter { get; set; }

        /// <summary>
        /// Target path for the export actions; a blank name skips the save.
        /// </summary>
        public string Dateiname { get; set; }
        public byte[] ImportContent { get; set; }

        /// <summary>
        /// Selects the branch in both BeginRefresh and EndRefresh, so it must hold the same value
        /// for both calls.
        /// </summary>
        public MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }

        /// <summary>
        /// Used to start follow-up refreshes. When it is null, those chained loads are skipped.
        /// </summary>
        public PageLohnGehaltsplanung Parent { get; set; }
    }
}
