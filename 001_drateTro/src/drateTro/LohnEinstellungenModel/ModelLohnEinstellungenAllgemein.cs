/*
 * Loads and saves the general payroll settings, which come from two places: the session-wide
 * global settings, copied into AktEinstellungen, and Mandant settings fetched from the server into
 * AktEinstellungenNeu. BeginRefresh fetches the server settings into _result, and EndRefresh
 * copies both sources into the objects the model exposes. GemeindenBearbeiten and the
 * GruppeNBearbeiten methods each edit one list through a modal dialog. OnPageExit writes both
 * objects back, and because it checks _result first it writes nothing until a child-page refresh
 * has returned a result.
 */
using drateTro.Session;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using drateTro.LohnEinstellungenPages;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenAllgemein : BindableBase
    {
        /// <summary>
        /// Holds the server result of the last child-page refresh; a refresh with any other action
        /// resets it to null.
        /// </summary>
        private LohnResult _result;
        public DataGlobalEinstellungen AktEinstellungen { get; set; }
        public privoRo.Extras.DataExtrasEinstellungenLohnMandant AktEinstellungenNeu { get; set; }
        public PageLohnEinstellungenAllgemein Parent { get; set; }

        public ModelLohnEinstellungenAllgemein()
        {
            // Both objects and the nested Lohn part exist from the start, so the CopyFrom calls in
            // EndRefresh and the list edits always have a target, even before any load.
            AktEinstellungen = new DataGlobalEinstellungen();
            AktEinstellungen.Lohn = new DataGlobalEinstellungen.DataEinstellungenLohn();
            AktEinstellungenNeu = new privoRo.Extras.DataExtrasEinstellungenLohnMandant();

        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // An empty request: no Mandant number is put into it here.
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectEinstellungenBridalorSettings, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The global settings come from the session, not from _result. When the session
                // holds none, AktEinstellungen keeps its previous values.
                var global = MySession.AktLohnEinstellungenGlobal;
                if (global != null)
                {
                    AktEinstellungen.CopyFrom(global);
                }
                // _result is null unless BeginRefresh ran for RefreshChildPage and the request
                // returned a result; without it, the current values stay as they are.
                if (_result != null)
                    AktEinstellungenNeu.CopyFrom(_result.ExtrasEinstellungenLohnMandant);
            }
        }

        /// <summary>
        /// The dialog is given the current list. Only on OK is that same list object cleared and
        /// refilled from dlg.Table, and on cancel it is left untouched.
        /// </summary>
        public void GemeindenBearbeiten()
        {
            var dlg = new DlgEditListeCombobox(AktEinstellungenNeu.ListeGemeinden);
            // Makes the application's main window the owner of the dialog.
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();
            if (dlg.IsOk)
            {
                AktEinstellungenNeu.ListeGemeinden.Clear();
                AktEinstellungenNeu.ListeGemeinden.AddRange(dlg.Table);
            }
        }
        /// <summary>
        /// Same steps as GemeindenBearbeiten, for ListeGruppe01. The methods below repeat them for
        /// ListeGruppe02 through ListeGruppe10.
        /// </summary>
        public void Gruppe1Bearbeiten()
        {
            var dlg = new DlgEditListeCombobox(AktEinstellungenNeu.ListeGruppe01);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();
            if (dlg.IsOk)
            {
                AktEinstellungenNeu.ListeGruppe01.Clear();
                AktEinstellungenNeu.ListeGruppe01.AddRange(dlg.Table);
            }
        }
        public void Gruppe2Bearbeiten()
        {
            var dlg = new DlgEditListeCombobox(AktEinstellungenNeu.ListeGruppe02);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();
            if (dlg.IsOk)
            {
                AktEinstellungenNeu.ListeGruppe02.Clear();
                AktEinstellungenNeu.ListeGruppe02.AddRange(dlg.Table);
            }
        }
        public void Gruppe3Bearbeiten()
        {
            var dlg = new DlgEditListeCombobox(AktEinstellungenNeu.ListeGruppe03);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();
            if (dlg.IsOk)
            {
                AktEinstellungenNeu.ListeGruppe03.Clear();
                AktEinstellungenNeu.ListeGruppe03.AddRange(dlg.Table);
            }
        }
        public void Gruppe4Bearbeiten()
        {
            var dlg = new DlgEditListeCombobox(AktEinstellungenNeu.ListeGruppe04);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();
            if (dlg.IsOk)
            {
                AktEinstellungenNeu.ListeGruppe04.Clear();
                AktEinstellungenNeu.ListeGruppe04.AddRange(dlg.Table);
            }
        }
        public void Gruppe5Bearbeiten()
        {
            var dlg = new DlgEditListeCombobox(AktEinstellungenNeu.ListeGruppe05);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();
            if (dlg.IsOk)
            {
                AktEinstellungenNeu.ListeGruppe05.Clear();
                AktEinstellungenNeu.ListeGruppe05.AddRange(dlg.Table);
            }
        }
        public void Gruppe6Bearbeiten()
        {
            var dlg = new DlgEditListeCombobox(AktEinstellungenNeu.ListeGruppe06);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();
            if (dlg.IsOk)
            {
                AktEinstellungenNeu.ListeGruppe06.Clear();
                AktEinstellungenNeu.ListeGruppe06.AddRange(dlg.Table);
            }
        }
        public void Gruppe7Bearbeiten()
        {
            var dlg = new DlgEditListeCombobox(AktEinstellungenNeu.ListeGruppe07);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();

            if (dlg.IsOk)
            {
                AktEinstellungenNeu.ListeGruppe07.Clear();
                AktEinstellungenNeu.ListeGruppe07.AddRange(dlg.Table);
            }
        }
        public void Gruppe8Bearbeiten()
        {
            var dlg = new DlgEditListeCombobox(AktEinstellungenNeu.ListeGruppe08);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();
            if (dlg.IsOk)
            {
                AktEinstellungenNeu.ListeGruppe08.Clear();
                AktEinstellungenNeu.ListeGruppe08.AddRange(dlg.Table);
            }
        }
        public void Gruppe9Bearbeiten()
        {
            var dlg = new DlgEditListeCombobox(AktEinstellungenNeu.ListeGruppe09);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();
            if (dlg.IsOk)
            {
                AktEinstellungenNeu.ListeGruppe09.Clear();
                AktEinstellungenNeu.ListeGruppe09.AddRange(dlg.Table);
            }
        }
        public void Gruppe10Bearbeiten()
        {
            var dlg = new DlgEditListeCombobox(AktEinstellungenNeu.ListeGruppe10);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();
            if (dlg.IsOk)
            {
                AktEinstellungenNeu.ListeGruppe10.Clear();
                AktEinstellungenNeu.ListeGruppe10.AddRange(dlg.Table);
            }
        }
        /// <summary>
        /// Saves on every exit after a load, even if nothing was changed, and sends the list
        /// settings to the server no matter what the local save returns.
        /// </summary>
        public void OnPageExit()
        {
            // With no server result, neither the session nor the server is written, even if
            // EndRefresh already copied global settings into AktEinstellungen.
            if (_result == null)
                return;

            // The session's global settings are replaced with this model's object before it is
            // saved.
            MySession.AktLohnEinstellungenGlobal = AktEinstellungen;
            MySession.SaveGlobalEinstellungen(AktEinstellungen);

            
            // The whole Mandant settings object, including every list edited through the dialogs,
            // goes out in a single update request, and its result is not read.
            var par = new LohnRequest
            {
                ExtrasEinstellungenLohnMandant = AktEinstellungenNeu
            };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateEinstellungenBridalorSettings, par);

        }
    }
}
