/*
 * Creates or edits one row of an employee's working-time history and sends it to the payroll web
 * API. The constructor fills a working row, either from a passed row or as a blank row with a
 * proposed start month. It then hooks a change handler and builds two reactive commands. Every
 * relevant change to the row reruns validation, which sets IsCanSave and fills the alert bar.
 * Saving picks update or insert by the row's number, and the server result either shows an error
 * or closes the dialog with DialogResult true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Personalstammdaten;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using Telerik.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaction logic for DlgLohnPersonalakteArbeitszeitHistorieNeu.xaml
    /// </summary>
    public partial class DlgLohnPersonalakteArbeitszeitHistorieNeu : MyRadWindowBase
    {
        /// <summary>
        /// Starts false, so a fresh dialog cannot save until the row changes at least once. Each
        /// change sets it true, and a failing check sets it back to false.
        /// </summary>
        private bool _isCanSave;

        public bool IsCanSave
        {
            get => _isCanSave;
            set => SetProperty(ref _isCanSave, value);
        }

        /// <summary>
        /// Earliest start month a new row may have. It is the first day of the previous month and
        /// is filled only by the Loaded handler.
        /// </summary>
        private DateTime _dateMinRange;

        public DateTime DateMinRange
        {
            get => _dateMinRange;
            set => SetProperty(ref _dateMinRange, value);
        }


        /// <summary>
        /// The row the dialog edits is always the new instance created in the constructor, so edits
        /// never go straight into a row passed in by the caller.
        /// </summary>
        private DataInternetMandantLohnMitarbeiterArbeitszeitClient _aktArbeitszeitZeile;
        public DataInternetMandantLohnMitarbeiterArbeitszeitClient AktArbeitszeitZeile
        {
            get => _aktArbeitszeitZeile;
            set => SetProperty(ref _aktArbeitszeitZeile, value);
        }

        public ReactiveCommand<DataInternetMandantLohnMitarbeiterArbeitszeitClient, LohnResult>
            CommandInsertPersonalakteStammdatenSeite1Arbeitszeitzeile { get; set; }

        public ReactiveCommand<DataInternetMandantLohnMitarbeiterArbeitszeitClient, LohnResult>
            CommandUpdatePersonalakteStammdatenSeite1Arbeitszeitzeile { get; set; }

        /// <summary>
        /// Existing history rows, used to propose a start month, to detect a duplicate start month
        /// and as the previous state for the note check.
        /// </summary>
        public List<DataInternetMandantLohnMitarbeiterArbeitszeitClient> TableArbeitszeiten { get; }


        public DlgLohnPersonalakteArbeitszeitHistorieNeu(
            List<DataInternetMandantLohnMitarbeiterArbeitszeitClient> tableArbeitszeiten,
            DataInternetMandantLohnMitarbeiterArbeitszeitClient existingArbeitszeit = null, bool isReadWrite = false)
        {
            InitializeComponent();
            this.SetIsShadow(true);
            Owner = (ContentControl)Application.Current.MainWindow;
            this.DataContext = this;
            // A null existingArbeitszeit means a new row, and the header is chosen on that.
            Header = (existingArbeitszeit == null)
                ? drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-NeueArbeitszeitFestlegen")
                : drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ArbeitszeitAendern");


            this.Loaded += DlgLohnPersonalakteArbeitszeitHistorieNeu_Loaded;

            TableArbeitszeiten = tableArbeitszeiten;
            IsReadWrite = isReadWrite;
            AktArbeitszeitZeile = new DataInternetMandantLohnMitarbeiterArbeitszeitClient();

            if (existingArbeitszeit != null)
            {
                AktArbeitszeitZeile.CopyFrom(existingArbeitszeit);
            }
            else 
            {
                // With no passed row and an empty history, GueltigAb keeps whatever the new
                // instance starts with. Otherwise the start is the month after the latest existing
                // start, or the current month if that would lie in the past. If the latest row
                // started three months ago, the current month is proposed. If it started this
                // month, next month is proposed.
                if (TableArbeitszeiten.Count > 0)
                {
                    //Wenn das GueltigVon +1 Monat noch kleiner ist, als das Tagesdatum, dann soll das GueltigVon der aktuelle Monat sein.
                    if ((TableArbeitszeiten.Max(x => x.GueltigAb).AddMonths(1)).BeginOfMonth() < DateTime.Now.BeginOfMonth())
                    {
                        AktArbeitszeitZeile.GueltigAb = DateTime.Now.BeginOfMonth();
                    }
                    else
                    {
                        AktArbeitszeitZeile.GueltigAb = TableArbeitszeiten.Max(x => x.GueltigAb).AddMonths(1).BeginOfMonth();
                    }
                }
            }

            // Hooked only after GueltigAb is proposed, so the proposal neither runs validation nor
            // enables saving.
            AktArbeitszeitZeile.PropertyChanged += AktArbeitszeitZeile_PropertyChanged;

            // Run from OnSaveClick. Its results arrive in the subscription below.
            CommandInsertPersonalakteStammdatenSeite1Arbeitszeitzeile = ReactiveCommand.CreateFromObservable(
                (DataInternetMandantLohnMitarbeiterArbeitszeitClient zeile) =>
                    InsertPersonalakteStammdatenSeite1Arbeitszeitzeile(zeile));
            // A null result or any error code keeps the dialog open and shows the error. Success
            // detaches the change handler and closes with DialogResult true.
            CommandInsertPersonalakteStammdatenSeite1Arbeitszeitzeile.ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe(result =>
                {
                    if ((result == null) || (result.Fehlermeldung != LohnResult.eFehlermeldung.KeinFehler))
                    {
                        ShowError(result?.Fehlermeldung);
                    }
                    else
                    {
                        AktArbeitszeitZeile.PropertyChanged -= AktArbeitszeitZeile_PropertyChanged;
                        DialogResult = true;
                        Close();
                    }
                });

            CommandUpdatePersonalakteStammdatenSeite1Arbeitszeitzeile = ReactiveCommand.CreateFromObservable(
                (DataInternetMandantLohnMitarbeiterArbeitszeitClient zeile) =>
                    UpdatePersonalakteStammdatenSeite1Arbeitszeitzeile(zeile));
            // Same handling as the insert command, so both save paths end the dialog the same way.
            CommandUpdatePersonalakteStammdatenSeite1Arbeitszeitzeile
                .SubscribeOn(RxSchedulers.MainThreadScheduler)
                .ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe(result =>
                {
                    if ((result == null) || (result.Fehlermeldung != LohnResult.eFehlermeldung.KeinFehler))
                    {
                        ShowError(result?.Fehlermeldung);
                    }
                    else
                    {
                        AktArbeitszeitZeile.PropertyChanged -= AktArbeitszeitZeile_PropertyChanged;
                        DialogResult = true;
                        Close();
                    }
                });
        }

        /// <summary>
        /// Only DatenSindFestgeschrieben gets a translated text. Every other code is shown by its
        /// enum name.
        /// </summary>
        private void ShowError(LohnResult.eFehlermeldung? fehlermeldung)
        {
            switch (fehlermeldung)
            {
                case LohnResult.eFehlermeldung.DatenSindFestgeschrieben:
                    alertBarValidierung.SetErrorAlert(
                        drateTro.Global.MyGlobal.GetTranslation(
                            "GlobalHeader-DatensatzNichtGespeichertDatenSindFestgeschrieben"));
                    break;
                default:
                    alertBarValidierung.SetErrorAlert(fehlermeldung.ToString());
                    break;
            }
        }

        /// <summary>
        /// Stamps the row with the session's current employee and client numbers, then sends it as
        /// an insert through WebApiLohn. The request holds the same row object, so these numbers
        /// are written into the edited row itself.
        /// </summary>
        private IObservable<LohnResult> InsertPersonalakteStammdatenSeite1Arbeitszeitzeile(
            DataInternetMandantLohnMitarbeiterArbeitszeitClient zeile)
        {
            return Signal.Start(() =>
            {
                var request = new LohnRequest();
                request.InternetMandantLohnMitarbeiterArbeitszeit = zeile;
                request.InternetMandantLohnMitarbeiterArbeitszeit.FkInternetMandantMitarbeiterLfdNr =
                    MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                request.InternetMandantLohnMitarbeiterArbeitszeit.FkMandantLfdNr =
                    MySession.AktMandant.MandantLfdNr;

                return WebApiLohn.Execute(
                    LohnRequest.eCommand.InsertPersonalakteStammdatenSeite1Arbeitszeitzeile,
                    request);
            });
        }

        /// <summary>
        /// Identical to the insert path except for the command sent to WebApiLohn.
        /// </summary>
        private IObservable<LohnResult> UpdatePersonalakteStammdatenSeite1Arbeitszeitzeile(
            DataInternetMandantLohnMitarbeiterArbeitszeitClient zeile)
        {
            return Signal.Start(() =>
            {
                var request = new LohnRequest();
                request.InternetMandantLohnMitarbeiterArbeitszeit = zeile;
                request.InternetMandantLohnMitarbeiterArbeitszeit.FkInternetMandantMitarbeiterLfdNr =
                    MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                request.InternetMandantLohnMitarbeiterArbeitszeit.FkMandantLfdNr =
                    MySession.AktMandant.MandantLfdNr;

                return WebApiLohn.Execute(
                    LohnRequest.eCommand.UpdatePersonalakteStammdatenSeite1Arbeitszeitzeile,
                    request);
            });
        }

        /// <summary>
        /// Runs on every property change of the working row, but validates only for the hour
        /// fields, the note and GueltigAb.
        /// </summary>
        private void AktArbeitszeitZeile_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Set first so that the checks below can only turn saving off again.
            IsCanSave = true;

            switch (e.PropertyName)
            {
                case "ArbeitszeitWoche":
                case "ArbeitszeitMontag":
                case "ArbeitszeitDienstag":
                case "ArbeitszeitMittwoch":
                case "ArbeitszeitDonnerstag":
                case "ArbeitszeitFreitag":
                case "ArbeitszeitSamstag":
                case "ArbeitszeitSonntag":
                case "BearbeitungsHinweis":
                case "GueltigAb":
                    // Cleared first, so a message from an earlier change disappears once its cause
                    // is fixed.
                    alertBarValidierung.Clear();

                    // The start-month check applies only to new entries (number zero or less). An
                    // existing entry keeps its stored month even when it lies before DateMinRange.
                    // DateMinRange is only set in the Loaded handler; a property change before
                    // the window has loaded is compared against DateTime's default value and
                    // passes. The duplicate check applies to all entries.
                    if (AktArbeitszeitZeile.InternetMandantLohnMitarbeiterArbeitszeitLfdNr <= 0 &&
                        AktArbeitszeitZeile.GueltigAb < DateMinRange)
                    {
                        alertBarValidierung.SetErrorAlert("Das GueltigVon Datum muss größer oder gleich " +
                                                          DateMinRange.ToGermanDateString() + " sein.");
                        IsCanSave = false;
                    }
                    else if (TableArbeitszeiten.Any(y =>
                                 y.GueltigAb == AktArbeitszeitZeile.GueltigAb &&
                                 y.InternetMandantLohnMitarbeiterArbeitszeitLfdNr !=
                                 AktArbeitszeitZeile.InternetMandantLohnMitarbeiterArbeitszeitLfdNr))
                    {
                        alertBarValidierung.SetErrorAlert(
                            "Es existiert bereits eine Arbeitszeitänderung mit dem GueltigVon Datum " +
                            AktArbeitszeitZeile.GueltigAb.ToGermanDateString() + ".");
                        IsCanSave = false;
                    }

                    //Wenn sich die Arbeitszeit geändert hat, dann muss unbedingt ein Bearbeitungshinweis vorhanden sein.
                    var letzteArbeitszeit = TableArbeitszeiten
                        .OrderBy(x => x.GueltigAb)
                        .LastOrDefault();

                    // With no history there is nothing to compare against, and no note is
                    // required.
                    if (letzteArbeitszeit != null)
                    {
                        decimal[] vorher =
                        {
                            letzteArbeitszeit.ArbeitszeitWoche, letzteArbeitszeit.ArbeitszeitMontag,
                            letzteArbeitszeit.ArbeitszeitDienstag, letzteArbeitszeit.ArbeitszeitMittwoch,
                            letzteArbeitszeit.ArbeitszeitDonnerstag, letzteArbeitszeit.ArbeitszeitFreitag,
                            letzteArbeitszeit.ArbeitszeitSamstag, letzteArbeitszeit.ArbeitszeitSonntag
                        };

                        decimal[] internetMandantLohnMitarbeiterArbeitszeit =
                        {
                            AktArbeitszeitZeile.ArbeitszeitWoche, AktArbeitszeitZeile.ArbeitszeitMontag,
                            AktArbeitszeitZeile.ArbeitszeitDienstag, AktArbeitszeitZeile.ArbeitszeitMittwoch,
                            AktArbeitszeitZeile.ArbeitszeitDonnerstag, AktArbeitszeitZeile.ArbeitszeitFreitag,
                            AktArbeitszeitZeile.ArbeitszeitSamstag, AktArbeitszeitZeile.ArbeitszeitSonntag
                        };

                        //Wochenarbeitszeit herausschneiden
                        if (!vorher.Skip(1).SequenceEqual(internetMandantLohnMitarbeiterArbeitszeit.Skip(1)) &&
                            string.IsNullOrEmpty(AktArbeitszeitZeile.BearbeitungsHinweis))
                        {
                            alertBarValidierung.SetErrorAlert(drateTro.Global.MyGlobal.GetTranslation(
                                "GlobalValidierung-ArbeitszeitaenderungBearbeitungshinweis"));
                            IsCanSave = false;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Formats the date picker to show month and year only.
        /// </summary>
        private void RadDatePicker_Loaded(object sender, RoutedEventArgs e)
        {
            var p = (sender as RadDatePicker);
            if (p != null)
            {
                p.DisplayFormat = DateTimePickerFormat.Short;

                p.Culture = drateTro.Global.MyGlobal.CloneCultureInfo;
                // The picker receives a cloned culture, so setting its pattern to month and year
                // does not affect other controls. GueltigAb is set to the first of the picked
                // month.
                p.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            }
        }

        private void DlgLohnPersonalakteArbeitszeitHistorieNeu_Loaded(object sender, RoutedEventArgs e)
        {
            // Computed when the window loads, from the current date.
            DateMinRange = DateTime.Now.AddMonths(-1).BeginOfMonth();
        }

        /// <summary>
        /// Cancels without saving, detaching the handler just as a successful save does.
        /// </summary>
        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            AktArbeitszeitZeile.PropertyChanged -= AktArbeitszeitZeile_PropertyChanged;
            DialogResult = false;
            Close();
        }

        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            // A positive number marks a stored row, which is updated. Zero or less means a new
            // row, which is inserted, matching the new-entry rule in validation.
            if (AktArbeitszeitZeile.InternetMandantLohnMitarbeiterArbeitszeitLfdNr > 0)
            {
                // Subscribe starts the execution. The outcome is handled by the subscriptions made
                // in the constructor.
                CommandUpdatePersonalakteStammdatenSeite1Arbeitszeitzeile
                    .Execute(AktArbeitszeitZeile).Subscribe();
            }
            else
            {
                CommandInsertPersonalakteStammdatenSeite1Arbeitszeitzeile
                    .Execute(AktArbeitszeitZeile).Subscribe();
            }
        }

        /// <summary>
        /// Uses only the first added date and moves it to the first of its month. Assigning
        /// GueltigAb raises PropertyChanged, which reruns validation.
        /// </summary>
        private void RadDatePicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                AktArbeitszeitZeile.GueltigAb = ((DateTime)e.AddedItems[0]).BeginOfMonth();
            }
        }
    }
}
