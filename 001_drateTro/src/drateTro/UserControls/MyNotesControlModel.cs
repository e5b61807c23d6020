/*
 * Keeps TableNotes, the list the grid shows, in step with the caller's ItemsSource, and writes
 * every change to the server through WebApiLohn.Execute. New, delete and status-change requests
 * are sent first; the item is then added to or removed from both lists. Edits are saved when a row
 * loses selection or the grid loses focus. Parent must be set, and ItemsSource must be non-null,
 * before the new, delete and status handlers run, because they use both.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using MyGlobalEnums = privoRo.Global.MyGlobalEnums;
using Telerik.Windows.Data;

namespace drateTro.UserControls
{
    public class MyNotesControlModel : BindableBase
    {
        #region Members
        private ObservableCollection<DataLohnMonatsdatenVorerfassungWert> _itemsSource;
        private RadObservableCollection<DataLohnMonatsdatenVorerfassungWert> _tableNotes;

        private DateTime _zeitraum;
        private int _mandantMitarbeiterLfdNr;

        private MyNotesControl _parent;
        #endregion

        public MyNotesControlModel()
        {
            TableNotes = new RadObservableCollection<DataLohnMonatsdatenVorerfassungWert>();
        }
        #region RefreshItemsSource

        /// <summary>
        /// Rebuilds the displayed list from ItemsSource, discarding anything shown before.
        /// </summary>
        public void RefreshItemsSource()
        {
            TableNotes.Clear();
            TableNotes.AddRange(ItemsSource);
        }
        #endregion

        #region Events
        public void OnNewClick()
        {
            // Picks the command variant tied to an employee whenever MandantMitarbeiterLfdNr is
            // positive; 0 or a negative number uses the general command.
            LohnRequestXamarin.eCommand command = (MandantMitarbeiterLfdNr > 0 ? LohnRequestXamarin.eCommand.MonatsdatenNewWertWennHatMitarbeiter : LohnRequestXamarin.eCommand.MonatsdatenNewWert);

            LohnRequest request = new LohnRequest();
            request.InternetMandantMitarbeiterLfdNr = MandantMitarbeiterLfdNr;

            LohnResult result = WebApiLohn.Execute(command, request);
            // A null result, or a result without the new value, leaves both lists unchanged.
            if (result?.LohnMonatsdatenVorerfassungWert == null)
            {
                return;
            }

            DataLohnMonatsdatenVorerfassungWert item = result.LohnMonatsdatenVorerfassungWert;

            TableNotes.Add(item);
            ItemsSource.Add(item);

            // The new row is selected, so that moving off it later saves it through OnUpdate.
            Parent.GridNotes.SelectedItem = item;
            Parent.CheckButtons();
        }
        public void OnDeleteClick(SelectionChangedEventArgs e)
        {
            foreach (object item in e.AddedItems)
            {
                DataLohnMonatsdatenVorerfassungWert note = item as DataLohnMonatsdatenVorerfassungWert;
                // Each added item is checked separately: nulls and read-only notes are skipped,
                // and the user confirms each deletion. A refused confirmation skips only that one
                // item.
                if (note == null || note.IsReadOnly || MyRadWindow.Confirm("GlobalHeader-ZeileLoeschen") == false)
                {
                    continue;
                }

                LohnRequest request = new LohnRequest();
                request.LohnMonatsdatenVorerfassungWert = note;

                // The server's answer is not read; the note is removed locally after the request
                // in every case.
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenRemoveWert, request);

                TableNotes.Remove(note);
                ItemsSource.Remove(note);
            }

            Parent.CheckButtons();
        }

        public void OnUpdate(Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            if (e.RemovedItems.Count == 0)
            {
                return;
            }

            // Each row that lost selection is saved; a removed entry that is not a note arrives as
            // null and is ignored by the overload below.
            foreach (object item in e.RemovedItems)
            {
                OnUpdate(item as DataLohnMonatsdatenVorerfassungWert);
            }
        }
        public void OnUpdate(DataLohnMonatsdatenVorerfassungWert wert)
        {
            if(wert == null || wert.IsReadOnly)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungWert = wert;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenUpdateWert, request);
        }
        /// <summary>
        /// Moves each added note to its next field status and sends it to the server. Notes that
        /// are fixed or access-read-only are skipped. Notes with any other status flag, including
        /// IsReadOnly, are still changed.
        /// </summary>
        public void OnFeldStatusClick(SelectionChangedEventArgs e)
        {
            foreach (object item in e.AddedItems)
            {
                DataLohnMonatsdatenVorerfassungWert wert = item as DataLohnMonatsdatenVorerfassungWert;
                if (wert == null || wert.IsFestgeschrieben || wert.IsZugriffReadOnly)
                {
                    continue;
                }

                if (MySession.IsUserMandantenkennung)
                {
                    // For Mandantenkennung users, NichtFreigegeben goes to Fehlerhaft, then
                    // Freigegeben, then back to NichtFreigegeben; Unbekannt enters the cycle at
                    // NichtFreigegeben. Verarbeitet, or any status not listed, stays as it is, but
                    // the update request is still sent.
                    switch (wert.FeldStatus)
                    {
                        case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                            wert.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                            break;
                        case MyGlobalEnums.eFeldStatus.Unbekannt:
                            wert.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                            break;
                        case MyGlobalEnums.eFeldStatus.Freigegeben:
                            wert.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                            break;
                        case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                            wert.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                            break;
                    }
                }
                else
                {
                    // For all other users the cycle has four steps: NichtFreigegeben, Fehlerhaft,
                    // Freigegeben, Verarbeitet, and back to NichtFreigegeben. Unbekannt again
                    // enters at NichtFreigegeben.
                    switch (wert.FeldStatus)
                    {
                        case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                            wert.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                            break;
                        case MyGlobalEnums.eFeldStatus.Unbekannt:
                            wert.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                            break;
                        case MyGlobalEnums.eFeldStatus.Freigegeben:
                            wert.FeldStatus = MyGlobalEnums.eFeldStatus.Verarbeitet;
                            break;
                        case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                            wert.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                            break;
                        case MyGlobalEnums.eFeldStatus.Verarbeitet:
                            wert.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                            break;
                    }
                }

                LohnRequest request = new LohnRequest();
                request.LohnMonatsdatenVorerfassungWert = wert;

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenUpdateWertFeldStatus, request);
            }

            Parent.CheckButtons();
        }
        public void OnMouseDoubleClick(DataLohnMonatsdatenVorerfassungWert note)
        {
            if (note == null)
            {
                return;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// This is the caller's list. New and deleted notes are written into it as well as into
        /// TableNotes, so the caller sees the same changes.
        /// </summary>
        public ObservableCollection<DataLohnMonatsdatenVorerfassungWert> ItemsSource
        {
            get { return _itemsSource; }
            set { SetProperty(ref _itemsSource, value); }
        }

        /// <summary>
        /// The list bound to the grid. It is a RadObservableCollection so that RefreshItemsSource
        /// can refill it in one AddRange call.
        /// </summary>
        public RadObservableCollection<DataLohnMonatsdatenVorerfassungWert> TableNotes
        {
            get { return _tableNotes; }
            set { SetProperty(ref _tableNotes, value); }
        }

        public DateTime Zeitraum
        {
            get { return _zeitraum; }
            set { SetProperty(ref _zeitraum, value); }
        }
        public int MandantMitarbeiterLfdNr
        {
            get { return _mandantMitarbeiterLfdNr; }
            set { SetProperty(ref _mandantMitarbeiterLfdNr, value); }
        }

        public MyNotesControl Parent
        {
            get { return _parent; }
            set { SetProperty(ref _parent, value); }
        }
        #endregion
    }
}
