/*
 * Loads a monthly onboarding status overview and lets it be exported. CommandSelect ignores the
 * year passed to Refresh and sends only SelectedDate as DatumVon. SelectedDate starts from
 * DateTime.Now through BeginOfMonth. On the main thread the result replaces TableOnboardingStatus
 * and its Content is cached for CommandExport, which writes those bytes to the given file.
 */
using System;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using privoRo.Lohn;
using drateTro.WebApi;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using System.Windows.Controls;
using drateTro.Global;
using Telerik.Windows.Controls;
using drateTro.TelerikExtensions;
using Microsoft.Win32;
using System.IO;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn.Lohnarchiv;
using privoRo.Lohn.Onboarding;
using static privoRo.Lohn.LohnRequestXamarin;
using static privoRo.Lohn.LohnRequestBase;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivStatusOnboarding : ModelLohnarchivStatusBase
    {
        public ModelLohnarchivStatusOnboarding()
        {
            SelectedDate = DateTime.Now.BeginOfMonth();
            _content = null;

            TableOnboardingStatus = new RadObservableCollection<DataBridalorOnboardingUebersichtStatus>();

            // The jahr argument is unused. SelectedDate is read when the command runs, so a date
            // changed before Refresh takes effect, and no DatumBis is sent.
            CommandSelect = ReactiveCommand.CreateFromObservable<int, LohnResult>(jahr => Signal.Start(() =>
            {
                LohnRequest request = new LohnRequest();
                request.DatumVon = SelectedDate;

                return WebApiLohn.Execute(eCommand.SelectLohnarchivUebersichtOnboarding, request);
            }));

            // A null result resets _content to null, so an export after a failed load writes
            // nothing.
            CommandSelect.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((LohnResult result) =>
            {
                MyZugriffsrechte.Init(result);
                TableOnboardingStatus.Replace(result?.BridalorOnboardingUebersichtStatus);
                _content = result?.Content;
            });

            // Nothing is written before the first successful load or for a blank name; errors go
            // to DlgException rather than propagating.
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
        } // ModelLohnarchivStatusOnboarding

        public override void Refresh(int jahr)
        {
            CommandSelect.Execute(jahr).Subscribe();
        } // Refresh

        /// <summary>
        /// Changing this alone does not reload; the new month is used on the next Refresh.
        /// </summary>
        public DateTime SelectedDate
        {
            get { return _selectedDate; }
            set
            {
                SetProperty(ref _selectedDate, value);
            }
        }
        private DateTime _selectedDate;

        public RadObservableCollection<DataBridalorOnboardingUebersichtStatus> TableOnboardingStatus { get; set; }

        /// <summary>
        /// These are the bytes of the most recent CommandSelect result, and CommandExport is their
        /// only reader.
        /// </summary>
        private byte[] _content;
    } // ModelLohnarchivStatusOnboarding
}
