/*
 * Keeps the state behind a calendar page for one employee and year, and turns that page's calendar
 * on and off around data loads. After a details refresh it enables the calendar and moves its
 * start to the first day of AktJahr. Clearing the page disables the calendar again. Parent must be
 * set before OnEndRefresh or OnClearPage, since both reach into its calendar.
 */
using drateTro.GlobalPages;
using privoRo.Dms;
using privoRo.Lohn;
using System;
using System.Windows;

namespace drateTro.LohnDmsModel
{
    public class ModelLohnDmsPersonalakteFehlzeitenKalender : privoRo.Global.BindableBase
    {
        private MyBackgroundWorkerPage.eAction _backgroundAction;
        public MyBackgroundWorkerPage.eAction BackgroundAction { get { return _backgroundAction; } set { base.SetProperty(ref _backgroundAction, value); } }
        public void OnBeginRefresh()
        {
        }
        public void OnEndRefresh()
        {
            // Only RefreshDetails has an effect here; every other action leaves the calendar as it
            // is.
            switch (BackgroundAction)
            {
                case MyBackgroundWorkerPage.eAction.RefreshDetails:
                    Parent.MyCalendar.IsEnabled = true;
                    // AktJahr must lie between 1 and 9999, otherwise the DateTime constructor
                    // throws.
                    BeginnKalender = new DateTime(AktJahr, 1, 1);

                    break;
            }
        }
        public void OnClearPage()
        {
            // After this the calendar stays disabled until the next details refresh enables it
            // again.
            AktDmsFolder = null;
            Parent.MyCalendar.IsEnabled = false;
        }

        private DataLohnLuGMandant _lohnLuGMandant;
        public DataLohnLuGMandant LohnLuGMandant { get { return _lohnLuGMandant; } set { base.SetProperty(ref _lohnLuGMandant, value); } }

        private DataDmsFolder _aktDmsFolder;
        public DataDmsFolder AktDmsFolder { get { return _aktDmsFolder; } set { base.SetProperty(ref _aktDmsFolder, value); } }

        private int _aktJahr;
        public int AktJahr { get { return _aktJahr; } set { base.SetProperty(ref _aktJahr, value); } }
        /// <summary>
        /// Gives the calendar the same start as OnEndRefresh does, so AktJahr must already hold the
        /// new year when this runs.
        /// </summary>
        public void OnYearChanged()
        {
            BeginnKalender = new DateTime(AktJahr, 1, 1);
        }

        private DateTime _beginnKalender;
        public DateTime BeginnKalender { get { return _beginnKalender; } set { base.SetProperty(ref _beginnKalender, value); } }


        private int _aktMitarbeiternummer;
        public int AktMitarbeiternummer { get { return _aktMitarbeiternummer; } set { base.SetProperty(ref _aktMitarbeiternummer, value); } }


        /// <summary>
        /// The owning page, whose MyCalendar is toggled by OnEndRefresh and OnClearPage, so both
        /// fail while it is null.
        /// </summary>
        private drateTro.LohnDmsPages.PageLohnDmsPersonalakteFehlzeitenKalender _parent;
        public drateTro.LohnDmsPages.PageLohnDmsPersonalakteFehlzeitenKalender Parent { get { return _parent; } set { base.SetProperty(ref _parent, value); } }

        private ModelLohnDmsPersonalakteMain _parentModel;
        public ModelLohnDmsPersonalakteMain ParentModel { get { return _parentModel; } set { base.SetProperty(ref _parentModel, value); } }


        public void OnPrint()
        {
        }
        public void OnSave()
        {
        }
        public void OnClipboard()
        {
        }
        private DataLohnPersonalakteEinstellungen _aktEinstellungen;
        public DataLohnPersonalakteEinstellungen AktEinstellungen { get { return _aktEinstellungen; } set { base.SetProperty(ref _aktEinstellungen, value); } }


    }
}
