/*
 * Edits one finance-import settings record, picking the settings page to show from the record's
 * FkMandantLfdNr when the dialog loads. The chosen page and the OK handler share the settings
 * object passed to the constructor. OK lets the page save, then updates a copy of that object
 * through a ModelStammdaten. Abbrechen saves nothing and passes the object to RefreshRow.
 */
using System.Windows;
using System.Windows.Controls;

namespace drateTro.FibuImportPages
{
    /// <summary>
    /// Interaktionslogik für DlgFibuImportEinstellungenMain.xaml
    /// </summary>
    public partial class DlgFibuImportEinstellungenMain : GlobalPages.MyRadWindowBase
    {
        #region ===== Properties =====

        private GlobalPages.IMyPageFibuImportEinstellungen _aktPage { get; set; }

        private privoRo.Fibu.DataFibuImportEinstellungen _einstellungen { get; set; }

        #endregion

        #region ===== Konstruktor =====


        public DlgFibuImportEinstellungenMain(privoRo.Fibu.DataFibuImportEinstellungen einstellungen)
        {
            _einstellungen = einstellungen;
            // No page exists until Loaded picks one, so both button handlers must cope with a null
            // _aktPage.
            _aktPage = null;
            InitializeComponent();

            Loaded += DlgFibuImportEinstellungenMain_Loaded;
        }

        private void DlgFibuImportEinstellungenMain_Loaded(object sender, RoutedEventArgs e)
        {
            // Both listed values create the same Taldania page. Any other value leaves _aktPage
            // null and the frame empty, and OK then writes the record without any page's OnSave.
            switch(_einstellungen.FkMandantLfdNr)
            {
                case 761: _aktPage = new FibuImportModel.Taldania.PageFibuImportEinstellungenTaldania(_einstellungen); break;
                case 4644: _aktPage = new FibuImportModel.Taldania.PageFibuImportEinstellungenTaldania(_einstellungen); break;
            }

            if(_aktPage != null)
            {
                MyFrame.Content = _aktPage;
            }


        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            if(_aktPage != null)
            {
                // OnSave runs before the copy, so whatever the page has written into the shared
                // _einstellungen is part of the data passed to Update.
                _aktPage.OnSave();
            }

            var data = new privoRo.Fibu.DataFibuImportEinstellungen();
            data.CopyFrom(_einstellungen);

            var model = new Global.ModelStammdaten<privoRo.Fibu.DataFibuImportEinstellungen>(null);
            model.Update(data, true);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            var model = new Global.ModelStammdaten<privoRo.Fibu.DataFibuImportEinstellungen>(null);
            // Cancel does no Update, only RefreshRow on the object the dialog was given, and then
            // closes.
            model.RefreshRow(_einstellungen);
            Close();
        }
    }
    #endregion

}
