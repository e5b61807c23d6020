/*
 * Carries the background-worker action that a refreshing parent page should run.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Global;
using privoRo.Lohn;
using System;


namespace drateTro.LohnPersonalakteModel
{
    public class RefreshParentEventArgs : EventArgs
    {
        public MyPageBackgroundWorker.eAction eAction { get; set; }
    }
}
