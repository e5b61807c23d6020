/*
 * Static helpers start recording a new trip in one of three ways, chosen by the entry type. Each
 * helper builds a fresh ModelReise initialised from the LohnResult, then opens modal dialogs in
 * sequence. The full edit dialog is reached only when the preceding step was saved, or when no
 * preceding step is needed. An unknown entry type, a null result, or a null ReisekostenInsertReise
 * does nothing.
 */
using drateTro.Global;
using drateTro.LohnReisekostenPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;

namespace drateTro.LohnReisekostenModel
{
    public class ModelReisekostenModify
    {
        public static void CreateReise(LohnResult result, DataReisekostenClientReiseBase.eErfassungart erfassungart)
        {
            if (result?.ReisekostenInsertReise == null)
            {
                return;
            }
            switch (erfassungart)
            {
                // Assistent, Direkterfassung and Ausgabenbeleg are the only handled entry types;
                // any other value falls through with no action.
                case DataReisekostenClientReiseBase.eErfassungart.Assistent: CreateReiseAssistent(result); break;
                case DataReisekostenClientReiseBase.eErfassungart.Direkterfassung: CreateReiseDirekterfassung(result); break;
                case DataReisekostenClientReiseBase.eErfassungart.Ausgabenbeleg: CreateReiseAusgabenbeleg(result); break;
            }
        }

        public static void CreateReiseAssistent(LohnResult result)
        {
            ModelReise model = new();
            model.Init(result, true);
            DlgReiseNeu wnd = new(model);
            wnd.Owner = System.Windows.Application.Current.MainWindow;
            wnd.ShowDialog();
            // The full edit dialog opens only if the user saved the new-trip dialog.
            if (wnd.IsSpeichern)
            {
                new DlgReiseBearbeiten(model)
                {
                    Owner = System.Windows.Application.Current.MainWindow
                }.ShowDialog();
            }
        }

        public static void CreateReiseDirekterfassung(LohnResult result)
        {
            ModelReise model = new();
            model.Init(result, true);
            // Trips that have no Verpflegungsmehraufwand skip the meal-allowance dialog and go
            // straight to the edit dialog.
            if (model.AktReise.IsKeinVerpflegungsmehraufwand)
            {
                new DlgReiseBearbeiten(model)
                {
                    Owner = System.Windows.Application.Current.MainWindow
                }.ShowDialog();
                return;
            }
            DlgReiseVma wnd = new(model);
            wnd.ShowDialog();
            if (wnd.IsSpeichern)
            {
                new DlgReiseBearbeiten(model)
                {
                    Owner = System.Windows.Application.Current.MainWindow
                }.ShowDialog();
            }
            else
            {
                // A cancelled meal-allowance step is rolled back on the model with ReiseAbbrechen.
                model.ReiseAbbrechen();
            }
        }

        public static void CreateReiseAusgabenbeleg(LohnResult result)
        {
            ModelReise model = new();
            model.Init(result, true);
            // Receipt entries go straight to their own edit dialog, with no preceding step.
            new DlgReiseBearbeitenAusgabenbeleg(model)
            {
                Owner = System.Windows.Application.Current.MainWindow
            }.ShowDialog();
        }
    }
}
