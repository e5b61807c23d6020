/*
 * Drives a view model for a list of rows for one year and for the detail of a selected row.
 * Refresh(jahr) runs CommandSelect, which asks the server for the whole calendar year. On the main
 * thread the result fills TableArbeitsunfaehigkeitZeile, and its raw Content bytes are kept for
 * CommandExport. Selecting a row sets ShowDetails and IsBusyRueckmeldung and runs
 * CommandShowRueckmeldung, whose result fills FormularClient, FormularClientList and
 * AktArbeitsunfaehigkeit. CommandPrint requests the selected row again with QueryParamBool1 set
 * and writes the returned bytes to a PDF the user picks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using privoRo.Lohn;
using drateTro.WebApi;
using Telerik.Windows.Data;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Onboarding;
using drateTro.Global;
using System.Windows;
using Telerik.Windows.Controls;
using Microsoft.Win32;
using System.IO;
using drateTro.TelerikExtensions;
using drateTro.GlobalPages;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivStatusEAU : ModelLohnarchivStatusBase
    {
        /// <summary>
        /// The commands are created before the subscriptions that use them, and the selection
        /// pipeline is wired last because it executes CommandShowRueckmeldung.
        /// </summary>
        public ModelLohnarchivStatusEAU()
        {
            TableArbeitsunfaehigkeitZeile = new RadObservableCollection<DataFehlzeitenArbeitsunfaehigZeileClient>();
            _content = null;

            // Signal.Start wraps the blocking WebApiLohn call in an observable for the command,
            // and ObserveOn below moves the result back to the main thread.
            CommandSelect = ReactiveCommand.CreateFromObservable<int, LohnResult>(jahr =>
            {
                return Signal.Start(() =>
                {
                    LohnRequest request = new LohnRequest();
                    // For jahr = N the request covers 1 January N through 31 December N, both days
                    // included.
                    request.DatumVon = new DateTime(jahr, 1, 1);
                    request.DatumBis = new DateTime(jahr, 12, 31);

                    return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivElektronischeArbeitsunfaehigkeit, request);
                });
            });

            CommandPrint = ReactiveCommand.CreateFromObservable<ReactiveUI.Primitives.RxVoid, LohnResult>(u =>
            {
                return Signal.Start(() =>
                {
                    LohnRequest request = new LohnRequest();
                    // SelectedZeile is read when the command runs, so the print follows the
                    // current selection; QueryParamBool1 is the only difference from the request
                    // made by SelectLohnarchivStatusEAU.
                    request.FehlzeitenArbeitsunfaehigZeileClient = SelectedZeile;
                    request.QueryParamBool1 = true;

                    return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivStatusEAU, request);
                });
            });

            CommandShowRueckmeldung = ReactiveCommand.CreateFromObservable<DataFehlzeitenArbeitsunfaehigZeileClient, LohnResult>(SelectLohnarchivStatusEAU);

            // A null result still reaches Replace and resets _content to null, so CommandExport
            // then writes nothing.
            CommandSelect.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((LohnResult result) =>
            {
                MyZugriffsrechte.Init(result);
                TableArbeitsunfaehigkeitZeile.Replace(result?.FehlzeitenArbeitsunfaehigZeileClient);
                _content = result?.Content;
            });

            CommandPrint.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((LohnResult x) =>
            {
                // The save dialog appears only after CommandShowRueckmeldung has set
                // FormularClient; otherwise the downloaded result is dropped.
                if (FormularClient == null)
                {
                    return;
                }

                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "PDF-File (*.pdf)|*.pdf";
                // The TrackID comes from the last form in the list. If FormularClientList is null
                // or empty, the null concatenates as empty and the name becomes
                // "Nachweis_eAU_.pdf".
                dlg.FileName = "Nachweis_eAU_" + FormularClientList?.LastOrDefault()?.FehlzeitenArbeitsunfaehigEauRueckmeldung.TrackID + ".pdf";
                dlg.FilterIndex = 0;
                dlg.CreatePrompt = false;
                // With OverwritePrompt off, an existing file of the same name is replaced without
                // asking.
                dlg.OverwritePrompt = false;
                dlg.CheckPathExists = true;
                dlg.DefaultExt = "pdf";
                dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (dlg.ShowDialog() == true)
                {
                    // If the server returned no Content, the dialog still runs but nothing is
                    // written.
                    if (x.Content != null)
                    {
                        System.IO.File.WriteAllBytes(dlg.FileName, x.Content);
                    }
                }
            });

            // The export writes the bytes cached by the last CommandSelect. Nothing happens before
            // the first load or when fileName is blank, and write failures are shown via
            // DlgException instead of being thrown.
            CommandExport = ReactiveCommand.Create<string>(fileName =>
            {
                if (_content != null && !string.IsNullOrWhiteSpace(fileName))
                {
                    try
                    {
                        System.IO.File.WriteAllBytes(fileName, _content);
                        MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
                    }
                    catch (Exception ex)
                    {
                        DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                    }
                }
            });

            // This is the only place IsBusyRueckmeldung goes back to false after a selection set
            // it. FormularClientList is kept whole because CommandPrint takes its TrackID from the
            // last entry.
            CommandShowRueckmeldung.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(x =>
            {
                FormularClient = x.FehlzeitenArbeitsunfaehigFormularClient?.FirstOrDefault();
                FormularClientList = x.FehlzeitenArbeitsunfaehigFormularClient;
                AktArbeitsunfaehigkeit = x.FehlzeitenArbeitsunfaehig?.FirstOrDefault();
                IsBusyRueckmeldung = false;
            });

            // The detail pane follows the selection. Clearing it hides the details and leaves the
            // previous form data in place.
            this.WhenAnyValue(x => x.SelectedZeile).Subscribe(selectedZeile =>
            {
                if (selectedZeile == null)
                {
                    ShowDetails = false;
                }
                else
                {
                    ShowDetails = true;
                    IsBusyRueckmeldung = true;
                    // Execute returns a cold observable, so Subscribe is needed to start the
                    // request; the result is handled by the CommandShowRueckmeldung subscription
                    // above.
                    CommandShowRueckmeldung.Execute(selectedZeile).Subscribe();
                }
            });
        } // ModelLohnarchivStatusEAU

        /// <summary>
        /// The request carries only the row, without QueryParamBool1, and is used to load the
        /// detail data for CommandShowRueckmeldung.
        /// </summary>
        private IObservable<LohnResult> SelectLohnarchivStatusEAU(DataFehlzeitenArbeitsunfaehigZeileClient zeile)
        {
            return Signal.Start(() =>
            {
                LohnRequest request = new LohnRequest();
                request.FehlzeitenArbeitsunfaehigZeileClient = zeile;

                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivStatusEAU, request);
            });
        }

        /// <summary>
        /// These are the raw bytes from the last CommandSelect result, and CommandExport is their
        /// only consumer.
        /// </summary>
        private byte[] _content;

        public override void Refresh(int jahr)
        {
            CommandSelect.Execute(jahr).Subscribe();
        } // Refresh

        /// <summary>
        /// Every change goes through the WhenAnyValue pipeline in the constructor, so setting a
        /// non-null row starts a server request.
        /// </summary>
        public DataFehlzeitenArbeitsunfaehigZeileClient SelectedZeile
        {
            get { return _selectedZeile; }
            set
            {
                SetProperty(ref _selectedZeile, value);
            }
        }
        private DataFehlzeitenArbeitsunfaehigZeileClient _selectedZeile;

        /// <summary>
        /// This is true from a non-null selection until the CommandShowRueckmeldung result is
        /// applied.
        /// </summary>
        public bool IsBusyRueckmeldung
        {
            get { return _isBusyRueckmeldung; }
            set
            {
                SetProperty(ref _isBusyRueckmeldung, value);
            }
        }
        private bool _isBusyRueckmeldung;

        public ReactiveCommand<ReactiveUI.Primitives.RxVoid, LohnResult> CommandPrint { get; set; }
        public ReactiveCommand<DataFehlzeitenArbeitsunfaehigZeileClient, LohnResult> CommandShowRueckmeldung { get; }
        public RadObservableCollection<DataFehlzeitenArbeitsunfaehigZeileClient> TableArbeitsunfaehigkeitZeile { get; set; }

        /// <summary>
        /// This is the first form of the last detail result; while it is null, CommandPrint shows
        /// no dialog.
        /// </summary>
        public DataFehlzeitenArbeitsunfaehigFormularClient FormularClient
        {
            get { return _formularClient; }
            set
            {
                SetProperty(ref _formularClient, value);
            }
        }
        private DataFehlzeitenArbeitsunfaehigFormularClient _formularClient;

        public DataFehlzeitenArbeitsunfaehig AktArbeitsunfaehigkeit
        {
            get { return _aktArbeitsunfaehigkeit; }
            set
            {
                SetProperty(ref _aktArbeitsunfaehigkeit, value);
            }
        }
        private DataFehlzeitenArbeitsunfaehig _aktArbeitsunfaehigkeit;

        public List<DataFehlzeitenArbeitsunfaehigFormularClient> FormularClientList
        {
            get { return _formularClientList; }
            set
            {
                SetProperty(ref _formularClientList, value);
            }
        }
        private List<DataFehlzeitenArbeitsunfaehigFormularClient> _formularClientList;

        /// <summary>
        /// This is true exactly while SelectedZeile is non-null.
        /// </summary>
        public bool ShowDetails
        {
            get { return _showDetails; }
            set
            {
                SetProperty(ref _showDetails, value);
            }
        }
        private bool _showDetails;
    } // ModelLohnarchivStatusEAU
}
