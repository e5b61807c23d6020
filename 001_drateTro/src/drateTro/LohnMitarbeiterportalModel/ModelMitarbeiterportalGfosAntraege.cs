/*
 * A view model for the dialog that lists the employee's GFOS time-correction requests. Init loads
 * the requests, the correction types and the extra info in one synchronous server call. AktAntrag
 * is a single working copy shared with the edit dialog, which receives this model itself. Create
 * clears that copy, and editing a row copies it in and copies back only on success.
 * InsertAntragZeitkorrektur and the parameterless UpdateAntragZeitkorrektur send AktAntrag to the
 * server, and removal deletes on the server and in the table.
 */
using System;
using System.Net.Http;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using privoRo.Lohn.Zeiterfassung;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalGfosAntraege: privoRo.Global.BindableBase
    {
        public DlgLohnMitarbeiterportalGfosAntraege ParentPage { get; set; }

        public ModelMitarbeiterportalGfosAntraege()
        {
            AktZusatzinfo = new DataZeiterfassungTagZusatzinfo();
            TableAntraege = new Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungAntragBuchung>();
            TableStammZeitkorrektur = new Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammZeitkorrektur>();
            AktAntrag = new DataZeiterfassungAntragBuchung();
        }

        /// <summary>
        /// If there is no result, null is passed on to Replace and CopyFrom. The bound collections
        /// keep their identity either way.
        /// </summary>
        public void Init()
        {
            LohnRequest request = new privoRo.Lohn.LohnRequest();
            LohnResult result = WebApi.WebApiLohn.Execute(
                LohnRequestXamarin.eCommand.SelectAllMitarbeiterportalAntragGfos,
                request);
            TableAntraege.Replace(result?.ZeiterfassungAntragBuchung);
            TableStammZeitkorrektur.Replace(result?.ZeiterfassungStammZeitkorrektur);
            AktZusatzinfo.CopyFrom(result?.ZeiterfassungTagZusatzinfo);

        }
        public DataZeiterfassungAntragBuchung AktAntrag { get; set; }
        public DataZeiterfassungTagZusatzinfo AktZusatzinfo { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungAntragBuchung> TableAntraege { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammZeitkorrektur> TableStammZeitkorrektur { get; set; }

        /// <summary>
        /// Clears the working copy so the dialog starts blank. The table only changes when
        /// InsertAntragZeitkorrektur stores the request.
        /// </summary>
        public void CreateAntragZeitkorrektur()
        {
            AktAntrag.Clear();
            DlgLohnMitarbeiterportalGfosAntragZeitkorrektur windows = new DlgLohnMitarbeiterportalGfosAntragZeitkorrektur(this);
            windows.ShowDialog();

        }
        /// <summary>
        /// The dialog edits AktAntrag, not the row. The row takes the changes only when ShowDialog
        /// returns true; false or null leave it untouched.
        /// </summary>
        public void UpdateAntragZeitkorrektur(DataZeiterfassungAntragBuchung zeile)
        {
            AktAntrag.CopyFrom(zeile);
            DlgLohnMitarbeiterportalGfosAntragZeitkorrektur windows = new DlgLohnMitarbeiterportalGfosAntragZeitkorrektur(this);
            if (windows.ShowDialog()==true)
            {
                zeile.CopyFrom(AktAntrag);
            }
        }

        /// <summary>
        /// The row is removed from the table after the remove call whatever the server returns.
        /// </summary>
        public void RemoveAntragZeitkorrektur(DataZeiterfassungAntragBuchung zeile)
        {
            if (MyRadWindow.Confirm("GlobalHeader-ZeileLoeschen") == false)
            {
                return;
            }
            LohnRequest request = new privoRo.Lohn.LohnRequest();
            request.ZeiterfassungAntragBuchung = zeile;
            WebApi.WebApiLohn.Execute(
                  LohnRequestXamarin.eCommand.RemoveMitarbeiterportalAntragGfos,
                request);
            TableAntraege.Remove(zeile);
        }
        /// <summary>
        /// The server's copy of the stored request replaces AktAntrag. A serial above 0 means it
        /// was stored, and a separate copy is added to the table so later edits of AktAntrag do not
        /// change that row. Otherwise the working copy is cleared.
        /// </summary>
        public void InsertAntragZeitkorrektur()
        {
            LohnRequest request = new privoRo.Lohn.LohnRequest();
            request.ZeiterfassungAntragBuchung = AktAntrag;
            LohnResult result = WebApi.WebApiLohn.Execute(
                  LohnRequestXamarin.eCommand.InsertMitarbeiterportalAntragGfos,
                request);
            AktAntrag.CopyFrom(result?.ZeiterfassungAntragBuchung);
            if (AktAntrag.ZeiterfassungAntragBuchungLfdNr>0)
            {
                DataZeiterfassungAntragBuchung neueZeile = new DataZeiterfassungAntragBuchung();
                neueZeile.CopyFrom(AktAntrag);
                TableAntraege.Add(neueZeile);
            }
            else
            {
                AktAntrag.Clear();
            }

        }
        /// <summary>
        /// Sends the working copy and discards the result. The matching table row is only updated
        /// by UpdateAntragZeitkorrektur(zeile) after the dialog returns true.
        /// </summary>
        public void UpdateAntragZeitkorrektur()
        {
            LohnRequest request = new privoRo.Lohn.LohnRequest();
            request.ZeiterfassungAntragBuchung = AktAntrag;
            WebApi.WebApiLohn.Execute(
                  LohnRequestXamarin.eCommand.UpdateMitarbeiterportalAntragGfos,
                request);
        }

    }
}
