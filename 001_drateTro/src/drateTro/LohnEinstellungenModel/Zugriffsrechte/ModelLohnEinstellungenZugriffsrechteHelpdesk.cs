/*
 * Backs a helpdesk page for access logins. It loads the login rows from the web API and exposes
 * toolbar buttons whose commands send per-login actions such as lock, unlock, delete barcode,
 * print barcode and forgot-password code. CommandRefreshHelpdesk fetches the rows; its results are
 * handled on the main thread, where they replace TableHelpdeskZeilen, re-initialise the rights
 * object and recompute IsReadWrite. Each button's visibility is bound to an Is* flag, which
 * UpdateUI recomputes whenever SelectedZugriffLogin changes, using the grid handed over through
 * SetGridRef. Most actions build a LohnRequest keyed by the row's login numbers, call
 * WebApiLohn.Execute, and then run the refresh again.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Zugriffsrechte;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Zugriffsrechte;
using ReactiveUI;
using ReactiveUI.Primitives;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenModel.Zugriffsrechte
{
    public class ModelLohnEinstellungenZugriffsrechteHelpdesk : BindableBase
    {
        #region Variable

        /// <summary>
        /// Defaults to false. The WhenAnyValue subscription at the end of the constructor reloads
        /// the rows every time this changes, and RefreshHelpdesk copies it into each request.
        /// </summary>
        private bool _isAusgetreteneMitarbeiterBeruecksichtigen = false;
        /// <summary>
        /// Backing field for the current grid row; the property setter calls UpdateUI after each
        /// assignment.
        /// </summary>
        private DataZugriffLoginHelpdeskZeile _selectedZugriffLogin;

        /// <summary>
        /// Filled from every successful refresh result; CheckButtons reads it to decide
        /// IsReadWrite.
        /// </summary>
        private readonly MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Only state behind both IsReadWrite and IsReadOnly; the latter is its negation.
        /// </summary>
        private bool _isReadWrite;

        /// <summary>
        /// Visibility flags for the toolbar buttons, one per row action; UpdateUI sets them all and
        /// the buttons bind to them through the converter.
        /// </summary>
        private bool _isBarcodeLoeschen;
        private bool _isBarcodeAktivieren;
        private bool _isHistorieAnzeigen;
        private bool _isGeraeteAnzeigen;
        private bool _isBenutzerEntsperren;
        private bool _isBenutzerSperren;
        private bool _isPasswortvergessen;
        private bool _isZugriffBarcodeDrucken;
        #endregion

        /// <summary>
        /// Order matters here: the collections and commands must exist before the buttons reference
        /// them, and the refresh result subscription must be in place before WhenAnyValue fires the
        /// first load at the end.
        /// </summary>
        public ModelLohnEinstellungenZugriffsrechteHelpdesk()
        {
            // Created first because the refresh subscriber replaces the contents of
            // TableHelpdeskZeilen rather than assigning a new collection.
            TableHelpdeskZeilen = new RadObservableCollection<DataZugriffLoginHelpdeskZeile>();
            TableHistoryLog = new RadObservableCollection<DataZugriffLoginHelpdeskLog>();
            TableDevices = new RadObservableCollection<DataFreischaltcodeMobile>();

            _zugriffsrechte = new MyZugriffsrechte();
            // Each execution emits the LohnResult from RefreshHelpdesk to the subscriber below,
            // and IsExecuting drives the grid's busy indicator.
            CommandRefreshHelpdesk = ReactiveCommand.CreateFromObservable(() => RefreshHelpdesk());
            // ShowDialog blocks until the activation dialog closes, so the refresh afterwards
            // picks up whatever the dialog changed.
            CommandBarcodeAktivieren = ReactiveCommand.Create(() =>
            {
                DlgHelpdeskAktivierungscodesUebersicht dlg = new DlgHelpdeskAktivierungscodesUebersicht(this, this.SelectedZugriffLogin);
                dlg.ShowDialog();
                // ReactiveCommand.Execute returns a cold observable; without Subscribe the refresh
                // would not run at all.
                CommandRefreshHelpdesk.Execute().Subscribe();
            });
            // Reads SelectedZugriffLogin directly. Its button is only shown while
            // IsPasswortvergessen is true, and UpdateUI sets that to false when no row is
            // selected.
            CommandPasswortVergessen = ReactiveCommand.Create(() =>
            {
                //Create Parameter
                DataExtrasZugriffLogin param = new DataExtrasZugriffLogin();
                param.ZugriffLoginLfdNr = this.SelectedZugriffLogin.FkZugriffLoginLfdNr;
                param.InternetMandantMitarbeiterLfdNr = this.SelectedZugriffLogin.FkInternetMandantLohnMitarbeiterLfdNr;
                LohnRequest listRequest = new LohnRequest();
                listRequest.ZugriffLogin = param;

                // Synchronous web call on the command's execution path; on success the generated
                // code is returned in WertString01.
                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExecuteZugriffLoginHelpdeskPasswortVergessenCode, listRequest);
                if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    {
                        // Inserts the returned code into the translated message template as its
                        // first placeholder.
                        MyRadWindow.AlertAsync(string.Format(MyGlobal.GetTranslation("GlobalHeader-DerCodeIst"), result.WertString01));
                    }
                }
                else
                {
                    // On failure the alert shows the enum member name of the error, not a
                    // translated text.
                    MyRadWindow.AlertAsync(result.Fehlermeldung.ToString());
                }

                // Refreshes whether or not the request succeeded.
                CommandRefreshHelpdesk.Execute().Subscribe();
            }
            );

            // Unlike the other actions, this one works on every selected grid row, not only
            // SelectedZugriffLogin. Each row costs one request, and rows whose result has no
            // Content are skipped. Example: three rows selected, one returns null Content, so two
            // PDFs are merged.
            CommandBarcodeDrucken = ReactiveCommand.Create(() =>
            {
                List<byte[]> allBytes = new List<byte[]>();
                // Items that are not DataZugriffLoginHelpdeskZeile are ignored by the as-cast and
                // null check.
                foreach (object item in GridZugriffLogin.SelectedItems)
                {
                    DataZugriffLoginHelpdeskZeile zeile = item as DataZugriffLoginHelpdeskZeile;
                    if (zeile != null)
                    {
                        LohnRequest listRequest = new LohnRequest();
                        listRequest.ZugriffLogin = new DataExtrasZugriffLogin() { ZugriffLoginLfdNr = zeile.FkZugriffLoginLfdNr };
                        LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZugriffLoginHelpdeskBarcodeDrucken, listRequest);
                        if (result.Content != null)
                        {
                            allBytes.Add(result.Content);
                        }
                    }
                }

                try
                {
                    // All collected PDFs are merged into one document, so the user gets a single
                    // print dialog for the whole selection.
                    using (MemoryStream mergedStream = new MemoryStream(drateTro.UserControls.MyPDFHelper.MergeDocuments(allBytes)))
                    {
                        GdPicture14.GdPicturePDF m_GdPictureDocument = new GdPicture14.GdPicturePDF();
                        m_GdPictureDocument.LoadFromStream(mergedStream, false);
                        int pages = m_GdPictureDocument.GetPageCount();
                        // A merged document without pages ends the command without printing or
                        // showing a message.
                        if (pages == 0)
                        {
                            return;
                        }

                        // Prints the full range, from page 1 to the last page.
                        m_GdPictureDocument.PrintSetFromToPage(1, pages);
                        m_GdPictureDocument.PrintSetAutoRotation(true);
                        // An error is shown only when the print dialog reports failure and the
                        // status is anything other than Aborted.
                        if (!m_GdPictureDocument.PrintDialog() && m_GdPictureDocument.GetStat() != GdPicture14.GdPictureStatus.Aborted)
                        {
                            MyRadWindow.AlertAsync("Error: " + m_GdPictureDocument.GetStat().ToString());
                        }

                        m_GdPictureDocument.CloseDocument();
                    }
                }
                catch (Exception)
                {

                }
            });

            // Opens the history dialog for the current row; no refresh follows it.
            CommandHistorieAnzeigen = ReactiveCommand.Create(() =>
            {
                DlgHelpdeskHistorie dlg = new DlgHelpdeskHistorie(this, this.SelectedZugriffLogin);
                dlg.ShowDialog();
            });

            // Opens the same dialog as CommandBarcodeAktivieren and likewise refreshes after it
            // closes.
            CommandGeraeteAnzeigen = ReactiveCommand.Create(() =>
            {
                DlgHelpdeskAktivierungscodesUebersicht dlg = new DlgHelpdeskAktivierungscodesUebersicht(this, this.SelectedZugriffLogin);
                dlg.ShowDialog();

                CommandRefreshHelpdesk.Execute().Subscribe();
            });

            // Either no current row or a declined confirmation ends the command before any request
            // is sent.
            CommandBarcodeLoeschen = ReactiveCommand.Create(() =>
            {
                if (SelectedZugriffLogin == null ||
                    !MyRadWindow.Confirm("GlobalHeader-SollBarcodeGeloeschtWerden"))
                {
                    return;
                }

                DataExtrasZugriffLogin param = new DataExtrasZugriffLogin();
                param.ZugriffLoginLfdNr = this.SelectedZugriffLogin.FkZugriffLoginLfdNr;
                param.InternetMandantMitarbeiterLfdNr = this.SelectedZugriffLogin.FkInternetMandantLohnMitarbeiterLfdNr;
                LohnRequest listRequest = new LohnRequest();
                listRequest.ZugriffLogin = param;
                // The result is not checked; the list is refreshed either way.
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZugriffLoginHelpdeskBarcodeLoeschen, listRequest);
                CommandRefreshHelpdesk.Execute().Subscribe();
            });

            // Same guard, request and refresh pattern as barcode deletion, but sends the lock
            // command.
            CommandBenutzerSperren = ReactiveCommand.Create(() =>
            {
                if (SelectedZugriffLogin == null ||
                    !MyRadWindow.Confirm("GlobalHeader-SollBenutzerGesperrtWerden"))
                {
                    return;
                }

                DataExtrasZugriffLogin param = new DataExtrasZugriffLogin();
                param.ZugriffLoginLfdNr = this.SelectedZugriffLogin.FkZugriffLoginLfdNr;
                param.InternetMandantMitarbeiterLfdNr = this.SelectedZugriffLogin.FkInternetMandantLohnMitarbeiterLfdNr;
                LohnRequest listRequest = new LohnRequest();
                listRequest.ZugriffLogin = param;
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZugriffLoginHelpdeskBenutzerSperren, listRequest);
                CommandRefreshHelpdesk.Execute().Subscribe();
            });

            // Unlocking happens inside the dialog, which receives this model;
            // BenutzerEntsperrenUpdate sends the request itself. The refresh here runs once the
            // dialog has closed.
            CommandBenutzerEntsperren = ReactiveCommand.Create(() =>
            {
                DlgHelpdeskBenutzerEntsperren dlg = new DlgHelpdeskBenutzerEntsperren(this, this.SelectedZugriffLogin);
                dlg.ShowDialog();

                CommandRefreshHelpdesk.Execute().Subscribe();
            });
            // Gives the toolbar a plain void command; it starts CommandRefreshHelpdesk and does
            // not wait for its result.
            CommandBtnRefresh = ReactiveCommand.Create(() =>
            {
                CommandRefreshHelpdesk.Execute().Subscribe(); ;
            });

            // A single converter instance is shared by all visibility bindings below.
            BooleanToVisibilityConverter boolToVisConverter = new BooleanToVisibilityConverter();

            // CommandParameter is captured here while SelectedZugriffLogin is still null, and it
            // never changes. The parameterless commands ignore it and read SelectedZugriffLogin
            // when they run.
            MyLBToolbarButton btnZugriffLoginBarcodeAktivieren = new MyLBToolbarButton()
            {
                Command = CommandBarcodeAktivieren,
                CommandParameter = this.SelectedZugriffLogin,
                Margin = new System.Windows.Thickness(0, 0, 10, 2),
                DataContext = this,
                Content = MyGlobal.GetTranslation("GlobalHeader-GeraetAktivieren"),
                Unicode = "barcode"
            };

            // With DataContext set to this model, the binding path resolves to the Is* property,
            // so UpdateUI controls whether the button is shown.
            btnZugriffLoginBarcodeAktivieren.SetBinding(System.Windows.Controls.Button.VisibilityProperty, new System.Windows.Data.Binding(nameof(IsBarcodeAktivieren))
            {
                Converter = boolToVisConverter,
            });

            MyLBToolbarButton btnZugriffLoginBarcodeLoeschen = new MyLBToolbarButton()
            {
                Command = CommandBarcodeLoeschen,
                CommandParameter = this.SelectedZugriffLogin,
                Margin = new System.Windows.Thickness(0, 0, 10, 2),
                DataContext = this,
                Content = MyGlobal.GetTranslation("GlobalHeader-BarcodeLoeschen"),
                Unicode = "barcode"
            };

            btnZugriffLoginBarcodeLoeschen.SetBinding(System.Windows.Controls.Button.VisibilityProperty, new System.Windows.Data.Binding(nameof(IsBarcodeLoeschen))
            {
                Converter = boolToVisConverter,
            });

            MyLBToolbarButton btnHistorieAnzeige = new MyLBToolbarButton()
            {
                Command = CommandHistorieAnzeigen,
                CommandParameter = this.SelectedZugriffLogin,
                Margin = new System.Windows.Thickness(0, 0, 10, 2),
                DataContext = this,
                Content = MyGlobal.GetTranslation("GlobalHeader-Historie"),
                Unicode = MyLBImageButtonIconType.ClockRotateLeft
            };
            btnHistorieAnzeige.SetBinding(System.Windows.Controls.Button.VisibilityProperty, new System.Windows.Data.Binding(nameof(IsHistorieAnzeigen))
            {
                Converter = boolToVisConverter,
            });

            MyLBToolbarButton btnGeraeteAnzeigen = new MyLBToolbarButton()
            {
                Command = CommandGeraeteAnzeigen,
                CommandParameter = this.SelectedZugriffLogin,
                Margin = new System.Windows.Thickness(0, 0, 10, 2),
                DataContext = this,
                Content = MyGlobal.GetTranslation("GlobalHeader-Geraete"),
                Unicode = "mobile"
            };
            btnGeraeteAnzeigen.SetBinding(System.Windows.Controls.Button.VisibilityProperty, new System.Windows.Data.Binding(nameof(IsGeraeteAnzeigen))
            {
                Converter = boolToVisConverter,
            });

            MyLBToolbarButton btnBenutzerEntsperren = new MyLBToolbarButton()
            {
                Command = CommandBenutzerEntsperren,
                CommandParameter = this.SelectedZugriffLogin,
                Margin = new System.Windows.Thickness(0, 0, 10, 2),
                DataContext = this,
                Content = MyGlobal.GetTranslation("GlobalHeader-BenutzerEntsperrenV2"),
                Unicode = "unlock"
            };
            btnBenutzerEntsperren.SetBinding(System.Windows.Controls.Button.VisibilityProperty, new System.Windows.Data.Binding(nameof(IsBenutzerEntsperren))
            {
                Converter = boolToVisConverter,
            });

            MyLBToolbarButton btnBenutzerSperren = new MyLBToolbarButton()
            {
                Command = CommandBenutzerSperren,
                CommandParameter = this.SelectedZugriffLogin,
                Margin = new System.Windows.Thickness(0, 0, 10, 2),
                DataContext = this,
                Content = MyGlobal.GetTranslation("GlobalHeader-BenutzerSperren"),
                Unicode = "lock"
            };
            btnBenutzerSperren.SetBinding(System.Windows.Controls.Button.VisibilityProperty, new System.Windows.Data.Binding(nameof(IsBenutzerSperren))
            {
                Converter = boolToVisConverter,
            });

            MyLBToolbarButton btnPasswortVergessen = new MyLBToolbarButton()
            {
                Command = CommandPasswortVergessen,
                DataContext = this,
                Margin = new System.Windows.Thickness(0, 0, 10, 2),
                CommandParameter = this.SelectedZugriffLogin,
                Content = MyGlobal.GetTranslation("GlobalHeader-PasswortVergessenCode"),
                Unicode = "key"
            };
            btnPasswortVergessen.SetBinding(System.Windows.Controls.Button.VisibilityProperty, new System.Windows.Data.Binding(nameof(IsPasswortvergessen))
            {
                Converter = boolToVisConverter,
            });

            // Print is the only button whose flag allows more than one selected row; see the Count
            // > 0 test in UpdateUI.
            MyLBToolbarButton btnZugriffBarcodeDrucken = new MyLBToolbarButton()
            {
                Command = CommandBarcodeDrucken,
                DataContext = this,
                Margin = new System.Windows.Thickness(0, 0, 10, 2),
                CommandParameter = this.SelectedZugriffLogin,
                Content = MyGlobal.GetTranslation("GlobalHeader-BarcodeDrucken"),
                Unicode = "barcode"
            };
            btnZugriffBarcodeDrucken.SetBinding(System.Windows.Controls.Button.VisibilityProperty, new System.Windows.Data.Binding(nameof(IsZugriffBarcodeDrucken))
            {
                Converter = boolToVisConverter,
            });
            // Has no visibility binding, so refresh stays available whatever the selection is.
            MyLBToolbarButton btnRefresh = new MyLBToolbarButton()
            {
                Command = CommandBtnRefresh,
                DataContext = this,
                Margin = new System.Windows.Thickness(0, 0, 10, 2),
                Content = MyGlobal.GetTranslation("GlobalHeader-Aktualisieren"),
                Unicode = "refresh"
            };


            // Exposes the nine buttons as a bindable collection.
            this.ToolbarButtons = new RadObservableCollection<MyLBToolbarButton>()
            {
                btnZugriffLoginBarcodeAktivieren,
                btnZugriffLoginBarcodeLoeschen,
                btnHistorieAnzeige,
                btnGeraeteAnzeigen,
                btnBenutzerEntsperren,
                btnBenutzerSperren,
                btnPasswortVergessen,
                btnZugriffBarcodeDrucken,
                btnRefresh,
            };

            // The fetch may finish on another thread, so results are marshalled to the main thread
            // before they touch bound collections. Null results are dropped. UpdateUI is not
            // called here, so the button flags keep their values until the selection changes.
            this.CommandRefreshHelpdesk
                .ObserveOn(RxSchedulers.MainThreadScheduler)
                .Where(a => a != null)
                .Subscribe(result =>
                {
                    TableHelpdeskZeilen.Replace(result.ZugriffLoginHelpdeskZeile);
                    this._zugriffsrechte.Init(result);
                    this.CheckButtons();
                });

            // The busy indicator is only set once Parent is assigned; executions before that show
            // no busy state.
            this.CommandRefreshHelpdesk.IsExecuting.Subscribe(isExecuting =>
            {
                if (this.Parent != null)
                {
                    this.Parent.GridZugriffLogin.IsBusy = isExecuting;
                }
            });

            // WhenAnyValue emits the current value as soon as it is subscribed, so this line also
            // triggers the first load during construction, and then one reload per toggle.
            this.WhenAnyValue(x => x.IsAusgetreteneMitarbeiterBeruecksichtigen)
                .Subscribe(p =>
                {
                    this.CommandRefreshHelpdesk.Execute().Subscribe();
                });
        }

        /// <summary>
        /// Wraps the array in a new MemoryStream that the caller has to dispose.
        /// </summary>
        private MemoryStream ToMemoryStream(byte[] b)
        {
            return new MemoryStream(b);
        }

        /// <summary>
        /// Sends only the former-employees flag, read when the signal runs rather than when the
        /// command was created, and returns the raw LohnResult to CommandRefreshHelpdesk.
        /// </summary>
        private IObservable<LohnResult> RefreshHelpdesk()
        {
            return ReactiveUI.Primitives.Signals.Signal.Start(() =>
            {
                LohnRequest listRequest = new LohnRequest()
                {
                    IsAusgetreteneMitarbeiterBeruecksichtigen = this.IsAusgetreteneMitarbeiterBeruecksichtigen,
                };
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffLoginHelpdeskZeile, listRequest);
            });

        }

        /// <summary>
        /// Does nothing; loading runs through CommandRefreshHelpdesk.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        /// <summary>
        /// Does nothing, like BeginRefresh.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }
        public ReactiveCommand<RxVoid, RxVoid> CommandBtnRefresh { get; set; }


        public ReactiveCommand<RxVoid, RxVoid> CommandBarcodeAktivieren { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> CommandPasswortVergessen { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> CommandBarcodeDrucken { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> CommandHistorieAnzeigen { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> CommandGeraeteAnzeigen { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> CommandBarcodeLoeschen { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> CommandBenutzerSperren { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> CommandBenutzerEntsperren { get; set; }


        /// <summary>
        /// Sends the unlock request for the given row and does not refresh or report the result.
        /// CommandBenutzerEntsperren refreshes after its dialog closes.
        /// </summary>
        public void BenutzerEntsperrenUpdate(DataZugriffLoginHelpdeskZeile zeile)
        {
            //Create Parameter
            DataExtrasZugriffLogin param = new DataExtrasZugriffLogin();
            param.ZugriffLoginLfdNr = zeile.FkZugriffLoginLfdNr;
            param.InternetMandantMitarbeiterLfdNr = zeile.FkInternetMandantLohnMitarbeiterLfdNr;
            LohnRequest listRequest = new LohnRequest();
            listRequest.ZugriffLogin = param;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZugriffLoginHelpdeskBenutzerEntsperren, listRequest);
        }


        /// <summary>
        /// Emits the LohnResult of each load; the constructor subscribes to it to fill the table
        /// and update rights.
        /// </summary>
        public ReactiveCommand<RxVoid, LohnResult> CommandRefreshHelpdesk { get; set; }

        /// <summary>
        /// Loads the devices of one login into TableDevices, replacing the collection's contents so
        /// that existing bindings stay valid.
        /// </summary>
        public void RefreshDevices(int zugriffLoginLfdNr)
        {
            LohnRequest listRequest = new LohnRequest();
            listRequest.ZugriffLogin = new DataExtrasZugriffLogin();
            listRequest.ZugriffLogin.ZugriffLoginLfdNr = zugriffLoginLfdNr;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffLoginHelpdeskGeraetAktivieren, listRequest);
            TableDevices.Replace(result?.FreischaltcodeMobile);
        }

        /// <summary>
        /// Writes the unlock counters into an object owned by the caller instead of returning a new
        /// one.
        /// </summary>
        public void RefreshFehlerzaehler(DataZugriffLoginHelpdeskFehlerzaehler target, int zugriffLoginLfdNr)
        {
            LohnRequest listRequest = new LohnRequest();
            listRequest.ZugriffLogin = new DataExtrasZugriffLogin();
            listRequest.ZugriffLogin.ZugriffLoginLfdNr = zugriffLoginLfdNr;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZugriffLoginHelpdeskBenutzerEntsperren, listRequest);

            target.CopyFrom(result?.ZugriffLoginHelpdeskFehlerzaehler);
        }

        /// <summary>
        /// Loads the history entries of one login into TableHistoryLog, in place.
        /// </summary>
        public void RefreshHistory(int zugriffLoginLfdNr)
        {
            LohnRequest listRequest = new LohnRequest();
            listRequest.ZugriffLogin = new DataExtrasZugriffLogin();
            listRequest.ZugriffLogin.ZugriffLoginLfdNr = zugriffLoginLfdNr;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZugriffLoginHelpdeskZeileHistory, listRequest);
            TableHistoryLog.Replace(result?.ZugriffLoginHelpdeskLog);
        }

        /// <summary>
        /// Sends the entered code in FreischaltungDeviceHash together with the login number.
        /// Success shows a confirmation; failure shows nothing, and the device list is not reloaded
        /// here.
        /// </summary>
        public void DeviceAktivieren(DataZugriffLoginHelpdeskZeile user, string freischaltcode)
        {
            LohnRequest listRequest = new LohnRequest();
            listRequest.FreischaltcodeMobile = new DataFreischaltcodeMobile();
            listRequest.FreischaltcodeMobile.FkZugriffLoginLfdNr = user.FkZugriffLoginLfdNr;
            listRequest.FreischaltcodeMobile.FreischaltungDeviceHash = freischaltcode;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZugriffLoginHelpdeskGeraetAktivieren, listRequest);
            if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                MyRadWindow.AlertAsync("GlobalHeader-FreischaltcodeGespeichert", false, null);
            }
        }

        /// <summary>
        /// Null device or a declined confirmation returns early. The device is identified by the
        /// pair of login number and push-device number.
        /// </summary>
        public void DeviceSperren(DataFreischaltcodeMobile device)
        {
            if (device == null ||
                !MyRadWindow.Confirm("GlobalHeader-SollGeraetGesperrtWerden"))
            {
                return;
            }
            LohnRequest listRequest = new LohnRequest();
            listRequest.FreischaltcodeMobile = new DataFreischaltcodeMobile();
            listRequest.FreischaltcodeMobile.FkZugriffLoginLfdNr = device.FkZugriffLoginLfdNr;
            listRequest.FreischaltcodeMobile.FkZugriffLoginPushDeviceLfdNr = device.FkZugriffLoginPushDeviceLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZugriffLoginHelpdeskGeraetSperren, listRequest);
        }

        /// <summary>
        /// Same guard and key pair as DeviceSperren, but sends the remove command.
        /// </summary>
        public void DeviceLoeschen(DataFreischaltcodeMobile device)
        {
            if (device == null ||
                !MyRadWindow.Confirm("GlobalHeader-SollGeraetGeloeschtWerden"))
            {
                return;
            }
            LohnRequest listRequest = new LohnRequest();
            listRequest.FreischaltcodeMobile = new DataFreischaltcodeMobile();
            listRequest.FreischaltcodeMobile.FkZugriffLoginLfdNr = device.FkZugriffLoginLfdNr;
            listRequest.FreischaltcodeMobile.FkZugriffLoginPushDeviceLfdNr = device.FkZugriffLoginPushDeviceLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveZugriffLoginHelpdeskGeraet, listRequest);
        }

        /// <summary>
        /// IsReadWrite is true only if rights are loaded and grant write access to the basic
        /// access-rights settings; otherwise it is false.
        /// </summary>
        public void CheckButtons()
        {
            IsReadWrite = this._zugriffsrechte?.IsAccess("Lohn#Einstellungen#Zugriffsrechte#Grundeinstellungen#Schreiben") ?? false;
        }

        public void OnPageExit()
        {
        }

        /// <summary>
        /// Set by the page; only used to toggle the grid's busy state during refreshes.
        /// </summary>
        public PageLohnEinstellungenZugriffsrechteHelpdesk Parent { get; set; }
        public RadObservableCollection<DataZugriffLoginHelpdeskZeile> TableHelpdeskZeilen { get; set; }
        public RadObservableCollection<DataZugriffLoginHelpdeskLog> TableHistoryLog { get; set; }
        public RadObservableCollection<DataFreischaltcodeMobile> TableDevices { get; set; }


        public ItemsControl CommandBarContent { get; internal set; }

        public RadObservableCollection<MyLBToolbarButton> ToolbarButtons { get; internal set; }

        public bool IsBarcodeAktivieren { get => _isBarcodeAktivieren; set => SetProperty(ref _isBarcodeAktivieren, value); }

        public bool IsBarcodeLoeschen { get => _isBarcodeLoeschen; set => SetProperty(ref _isBarcodeLoeschen, value); }

        public bool IsHistorieAnzeigen { get => _isHistorieAnzeigen; set => SetProperty(ref _isHistorieAnzeigen, value); }

        public bool IsGeraeteAnzeigen { get => _isGeraeteAnzeigen; set => SetProperty(ref _isGeraeteAnzeigen, value); }

        public bool IsBenutzerEntsperren { get => _isBenutzerEntsperren; set => SetProperty(ref _isBenutzerEntsperren, value); }

        public bool IsBenutzerSperren { get => _isBenutzerSperren; set => SetProperty(ref _isBenutzerSperren, value); }

        public bool IsPasswortvergessen { get => _isPasswortvergessen; set => SetProperty(ref _isPasswortvergessen, value); }
        public bool IsAusgetreteneMitarbeiterBeruecksichtigen { get => _isAusgetreteneMitarbeiterBeruecksichtigen; set => SetProperty(ref _isAusgetreteneMitarbeiterBeruecksichtigen, value); }
        public bool IsZugriffBarcodeDrucken { get => _isZugriffBarcodeDrucken; set => SetProperty(ref _isZugriffBarcodeDrucken, value); }
        /// <summary>
        /// Passes IsReadOnly along as well, so bindings on the derived property update together
        /// with IsReadWrite.
        /// </summary>
        public bool IsReadWrite { get => _isReadWrite; set => this.SetPropertyEx(ref _isReadWrite, value, nameof(IsReadOnly), null, null, nameof(IsReadWrite)); }
        public bool IsReadOnly { get => !_isReadWrite; }

        /// <summary>
        /// Assigns the value before calling UpdateUI so the flags are computed from the new row.
        /// </summary>
        public DataZugriffLoginHelpdeskZeile SelectedZugriffLogin
        {
            get { return _selectedZugriffLogin; }
            set
            {
                this.SetProperty(ref _selectedZugriffLogin, value);
                this.UpdateUI();
            }
        }

        /// <summary>
        /// Single-row actions need exactly one selected grid row plus the matching permission on
        /// that row. Printing needs at least one selected row. Example: two rows selected, with the
        /// current row allowing print and history, shows only the print button.
        /// </summary>
        public void UpdateUI()
        {
            // Without a current row all row actions are hidden; without a grid reference the flags
            // keep their previous values.
            if (this.SelectedZugriffLogin == null)
            {
                this.IsBarcodeAktivieren = false;
                this.IsBarcodeLoeschen = false;
                this.IsHistorieAnzeigen = false;
                this.IsGeraeteAnzeigen = false;
                this.IsBenutzerEntsperren = false;
                this.IsBenutzerSperren = false;
                this.IsPasswortvergessen = false;
                this.IsZugriffBarcodeDrucken = false;
                return;
            }

            // Before SetGridRef has run, a non-null selection leaves every flag unchanged.
            if (this.GridZugriffLogin == null)
            {
                return;
            }

            this.IsBarcodeAktivieren = (this.GridZugriffLogin.SelectedItems.Count == 1) &&
                                       this.SelectedZugriffLogin.IsZugriffBarcodeAktivieren;
            this.IsBarcodeLoeschen = (this.GridZugriffLogin.SelectedItems.Count == 1) &&
                                     this.SelectedZugriffLogin.IsZugriffBarcodeLoeschen;
            this.IsHistorieAnzeigen = (this.GridZugriffLogin.SelectedItems.Count == 1) &&
                                      this.SelectedZugriffLogin.IsZugriffHistory;
            this.IsGeraeteAnzeigen = (this.GridZugriffLogin.SelectedItems.Count == 1) &&
                                     this.SelectedZugriffLogin.IsZugriffGeraeteAnzeigen;
            this.IsBenutzerEntsperren = (this.GridZugriffLogin.SelectedItems.Count == 1) &&
                                        this.SelectedZugriffLogin.IsZugriffBenutzerEntsperren;
            this.IsBenutzerSperren = (this.GridZugriffLogin.SelectedItems.Count == 1) &&
                                     this.SelectedZugriffLogin.IsZugriffBenutzerSperren;
            this.IsPasswortvergessen = (this.GridZugriffLogin.SelectedItems.Count == 1) &&
                                       this.SelectedZugriffLogin.IsZugriffPasswortVergessenCode;
            // Checks the print permission of the current row only, even when several rows are
            // selected.
            this.IsZugriffBarcodeDrucken = (this.GridZugriffLogin.SelectedItems.Count > 0) &&
                                            this.SelectedZugriffLogin.IsZugriffBarcodeDrucken;
        }

        /// <summary>
        /// Must be called before selections matter: UpdateUI and the print command both read the
        /// grid's SelectedItems.
        /// </summary>
        internal void SetGridRef(MyLBRadGridView gridZugriffLogin)
        {
            this.GridZugriffLogin = gridZugriffLogin;
        }

        /// <summary>
        /// Assigned only through SetGridRef.
        /// </summary>
        public MyLBRadGridView GridZugriffLogin { get; private set; }
    }
}
