/*
 * Shows the form object passed in for editing, with the dialog itself as binding source for the
 * form and for three option lists copied from static tables on the form type. Save sets
 * DialogResult to true before closing, while the close handler only closes, so the caller can tell
 * the two apart after the dialog returns.
 */
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn.Tickets;
using System.Collections.Generic;
using System.Windows;

namespace drateTro.LohnTicketPages
{
    public partial class DlgArbeitsbescheinigungFormular : MyRadWindowBase
    {
        public DlgArbeitsbescheinigungFormular(DataBridalorTicketFormArbeitsbescheinigung form, bool isReadOnly)
        {
            InitializeComponent();

            ArbeitsbescheinigungForm = form;
            IsReadOnly = isReadOnly;

            // Binding to the dialog itself lets the XAML reach ArbeitsbescheinigungForm and the
            // three Table properties by name.
            DataContext = this;

            WindowBaseShadowEx.SetIsShadow(this, true);

            // These getter-only lists are set once here and keep the same instances for the
            // dialog's lifetime.
            TableArtKuendigung = DataBridalorTicketFormArbeitsbescheinigung.TableArtKuendigung;
            TableKuendigungsschutzklage = DataBridalorTicketFormArbeitsbescheinigung.TableKuendigungsschutzklage;
            TableBeendigungDurch = DataBridalorTicketFormArbeitsbescheinigung.TableBeendigungDurch;
        }

        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            // DialogResult must be set before Close so the caller sees true only on the save path.
            DialogResult = true;
            Close();
        }

        private void OnClose(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public DataBridalorTicketFormArbeitsbescheinigung ArbeitsbescheinigungForm
        {
            get => _arbeitsbescheinigungForm;
            // Goes through SetProperty rather than writing the field directly, so reassigning the
            // form passes through the base class.
            set => SetProperty(ref _arbeitsbescheinigungForm, value);
        }

        public List<DataCombobox<privoRo.Lohn.Tickets.DataBridalorTicketFormArbeitsbescheinigung.eArtKuendigung>> TableArtKuendigung { get;}
        public List<DataCombobox<privoRo.Lohn.Tickets.DataBridalorTicketFormArbeitsbescheinigung.eKuendigungsschutzklage>> TableKuendigungsschutzklage { get;}
        public List<DataCombobox<privoRo.Lohn.Tickets.DataBridalorTicketFormArbeitsbescheinigung.eBeendigungDurch>> TableBeendigungDurch { get;}


        #region Private

        private DataBridalorTicketFormArbeitsbescheinigung _arbeitsbescheinigungForm;

        #endregion
    }
}
