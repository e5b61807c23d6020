/*
 * Wraps a travel master-data user control for the session's current employee and passes the page
 * lifecycle on to that control's view model. The constructor builds the control with the
 * employee's number and takes its DataContext as the inner model. BeginRefresh, EndRefresh and
 * saving are forwarded to that inner model unchanged. Leaving the page first saves through the
 * inner model, then hides the Excel import button and runs the base exit logic.
 */
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteReiseStammdaten : ModelPersonalakteBase
    {
        private UxPersonalaktereiseStammdaten _uxPersonalaktereiseStammdaten;
        public ModelUxPersonalakteReiseStammdaten ModelUxPersonalakteReiseStammdaten { get; set; }
        public LohnPersonalaktePages.PageLohnPersonalakteReiseStammdaten ParentPage;

        public ModelPersonalakteReiseStammdaten() : base()
        {
            UxPersonalaktereiseStammdaten = new UxPersonalaktereiseStammdaten(MySession.AktMitarbeiter.MandantMitarbeiterLfdNr);
            // The inner model is whatever the control's DataContext holds, cast with "as"; every
            // refresh and save call of this class goes through this property.
            ModelUxPersonalakteReiseStammdaten = UxPersonalaktereiseStammdaten.DataContext as ModelUxPersonalakteReiseStammdaten;
        }

        #region Datenbankzugriffe

        //####################################################################################
        //#
        //#   Datenbank
        //#
        //####################################################################################

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            ModelUxPersonalakteReiseStammdaten.BeginRefresh(action);
        }

        /// <summary>
        /// Wird in der Base nach Abschluss des BackgroundWorkers aufgerufen (im UI-Thread)
        /// </summary>
        /// <param name="action"></param>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            ModelUxPersonalakteReiseStammdaten.EndRefresh(action);
        }

        //####################################################################################
        //#
        //#   Speichern
        //#
        //####################################################################################

        private void SaveAll()
        {
            ModelUxPersonalakteReiseStammdaten.SaveAll();
        }

        #endregion

        #region Steuerung

        public UxPersonalaktereiseStammdaten UxPersonalaktereiseStammdaten
        {
            get { return _uxPersonalaktereiseStammdaten; }
            set { _uxPersonalaktereiseStammdaten = value; }
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
        }

        public override void OnPageExit()
        {
            // Saving runs before the base exit logic, so the inner model's edits are written while
            // the page is still active; ParentPage must already be set by the page because it is
            // dereferenced on the next line.
            SaveAll();
            
            // The Excel import button on the main toolbar is collapsed when this page is left.
            ParentPage.MainPage.ToolbarItems.BtnImportExcel.Visibility = System.Windows.Visibility.Collapsed;
            base.OnPageExit();
        }
        #endregion
    }
}
