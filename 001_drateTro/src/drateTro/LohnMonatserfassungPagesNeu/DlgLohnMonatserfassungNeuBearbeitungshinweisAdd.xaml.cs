/*
 * Code-behind for a small window that creates one Bearbeitungshinweis for a container. The window
 * is its own DataContext, so the XAML binds to the container number and to the Bearbeitungshinweis
 * object made in the constructor. Select can prefill that object by copying from an existing
 * entry. Add sends both in a LohnRequest with the insert command to WebApiLohn and closes the
 * window, while Cancel closes without sending anything.
 */
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Diagrams.Core;
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;
using drateTro.TelerikExtensions;

namespace drateTro.LohnMonatserfassungPagesNeu
{
    /// <summary>
    /// Interaction logic for DlgLohnMonatserfassungNeuBearbeitungshinweisAdd.xaml
    /// </summary>
    public partial class DlgLohnMonatserfassungNeuBearbeitungshinweisAdd : MyRadWindowBase, System.Windows.Markup.IComponentConnector
    {
        #region ctor

        public DlgLohnMonatserfassungNeuBearbeitungshinweisAdd(int lohnMonatsdatenVorerfassungMainLfdNr)
        {
            InitializeComponent();
            this.Owner = Application.Current.MainWindow;

            WindowBaseShadowEx.SetIsShadow(this, true);

            // The constructor argument becomes the container number that is sent with the insert
            // request.
            LohnMonatsdatenVorerfassungContainerLfdNr = lohnMonatsdatenVorerfassungMainLfdNr;
            // Starts with an empty entry for the bindings to fill.
            Bearbeitungshinweis = new DataLohnMonatsdatenVorerfassungBearbeitungshinweis();
            // Bindings resolve against this window's own properties rather than a separate model.
            this.DataContext = this;
        }

        #endregion ctor

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            LohnRequest request = new LohnRequest();
            // The request carries the edited object together with the container number.
            request.LohnMonatsdatenVorerfassungBearbeitungshinweis = Bearbeitungshinweis;
            request.LohnMonatsdatenVorerfassungContainerLfdNr=LohnMonatsdatenVorerfassungContainerLfdNr;


            // Close runs only after Execute returns; if Execute throws, the window stays open.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMonatsdatenVorerfassungBearbeitungshinweis, request);

            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        internal void Select(DataLohnMonatsdatenVorerfassungBearbeitungshinweis item)
        {
            // Copies into the current object instead of assigning a new one, so the bindings keep
            // the same instance and the setter is not used.
            Bearbeitungshinweis?.CopyFrom(item);
        }
        #region properties

        public int LohnMonatsdatenVorerfassungContainerLfdNr { get; set; }
        private DataLohnMonatsdatenVorerfassungBearbeitungshinweis _bearbeitungshinweis;
        public DataLohnMonatsdatenVorerfassungBearbeitungshinweis Bearbeitungshinweis
        {
            get { return _bearbeitungshinweis; }
            set { SetProperty(ref _bearbeitungshinweis, value); }
        }

        #endregion properties
    }
}
