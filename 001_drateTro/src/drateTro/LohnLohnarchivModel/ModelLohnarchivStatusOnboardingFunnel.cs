/*
 * Loads one year of rows into TableArbeitsunfaehigkeitZeile using the same server command and date
 * range as ModelLohnarchivStatusEAU. Refresh(jahr) executes CommandSelect, which wraps the
 * WebApiLohn call in Signal.Start. The result is applied on the main thread, which also
 * initialises the access rights from it. The result's Content is not kept here.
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
using privoRo.Lohn.Lohnarchiv;
using privoRo.Lohn.Onboarding;
using static privoRo.Lohn.LohnRequestXamarin;
using static privoRo.Lohn.LohnRequestBase;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivStatusOnboardingFunnel : ModelLohnarchivStatusBase
    {
        public ModelLohnarchivStatusOnboardingFunnel()
        {
            TableArbeitsunfaehigkeitZeile = new RadObservableCollection<DataFehlzeitenArbeitsunfaehigZeileClient>();

            // For jahr = N the range runs from 1 January N to 31 December N inclusive.
            CommandSelect = ReactiveCommand.CreateFromObservable<int, LohnResult>(jahr =>
            {
                return Signal.Start(() =>
                {
                    LohnRequest request = new LohnRequest();
                    request.DatumVon = new DateTime(jahr, 1, 1);
                    request.DatumBis = new DateTime(jahr, 12, 31);

                    return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivElektronischeArbeitsunfaehigkeit, request);
                });
            });

            // The access rights are initialised from every result before the table is replaced,
            // including a null result.
            CommandSelect.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((LohnResult result) =>
            {
                MyZugriffsrechte.Init(result);
                TableArbeitsunfaehigkeitZeile.Replace(result?.FehlzeitenArbeitsunfaehigZeileClient);
            });

            CommandExport = ReactiveCommand.Create<string>(fileName =>
            {
            });
        }

        /// <summary>
        /// Subscribe is required because Execute is cold; without it no request would be sent.
        /// </summary>
        public override void Refresh(int jahr)
        {
            CommandSelect.Execute(jahr).Subscribe();
        } // Refresh

        public RadObservableCollection<DataFehlzeitenArbeitsunfaehigZeileClient> TableArbeitsunfaehigkeitZeile { get; set; }

    }
}
