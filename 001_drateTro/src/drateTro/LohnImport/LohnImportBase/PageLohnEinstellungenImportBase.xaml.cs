/*
 * Code-behind for the payroll settings import page: it builds its model, links it back to itself
 * and binds it as DataContext. It then passes the settings-page interface calls straight to that
 * model.
 */
using drateTro.TelerikExtensions;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnPages;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnImport.LohnImportBase
{
    public partial class PageLohnEinstellungenImportBase : Page, IMyPageLohnEinstellungen
    {
        public PageLohnEinstellungenMain ParentPage { get; set; }

        ModelLohnEinstellungenImportBase _model = null;

        public PageLohnEinstellungenImportBase()
        {
            _model = new ModelLohnEinstellungenImportBase();
            InitializeComponent();

            _model.Parent = this;

            // From here on, bindings in the XAML resolve against the model.
            this.DataContext = _model;
        }

        // IMyPageEinstellungen
        public void BeginRefresh(eAction action) => _model.BeginRefresh(action);
        public void EndRefresh(eAction action) => _model.EndRefresh(action);
        public void OnPageExit() => _model.OnPageExit();
    }
}
