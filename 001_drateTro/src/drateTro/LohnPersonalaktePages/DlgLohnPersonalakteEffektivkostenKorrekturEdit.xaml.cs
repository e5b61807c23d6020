/*
 * Edit dialog for one effective-cost correction, bound to the correction object and the list of
 * wage types passed in. The code itself sends nothing to the server. Saving and cancelling differ
 * only in the DialogResult the caller gets back.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnPersonalakteModel;
using System.Collections.Generic;
using ReactiveUI;
using System.Windows;
using Telerik.Windows.Controls;
using privoRo.Lohn.Auswertungen.Einstellungen;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaction logic for DlgLohnPersonalakteEffektivkostenKorrekturEdit.xaml
    /// </summary>
    public partial class DlgLohnPersonalakteEffektivkostenKorrekturEdit : MyRadWindowBase
    {
        #region members

        private bool _isReadOnly;

        #endregion

        #region constructor

        public DlgLohnPersonalakteEffektivkostenKorrekturEdit(List<DataBridalorLohnartFiktiv> tableLohnarten,
            DataBridalorEffektivkostenKorrektur effektivkostenKorrektur, bool isEditable)
        {
            InitializeComponent();

            AktEffektivkostenKorrektur = effektivkostenKorrektur;
            TableLohnarten = tableLohnarten;

            DataContext = this;

            // The flag is inverted: isEditable false gives IsReadOnly true, which is set through
            // SetProperty like any other bound property.
            IsReadOnly = (!isEditable);
        }

        #endregion

        #region Commands

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Saving only sets DialogResult to true; persisting the change is left to the caller.
            DialogResult = true;
            this.Close();
        }
        #endregion

        #region Model

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set => this.SetProperty(ref _isReadOnly, value);
        }

        public ModelPersonalakteA1BescheinigungEdit _model { get; set; }

        public DataBridalorEffektivkostenKorrektur AktEffektivkostenKorrektur { get; }

        public List<DataBridalorLohnartFiktiv> TableLohnarten { get; set; }

        #endregion

        #region Events

        private void RadDateTimePicker_Loaded(object sender, RoutedEventArgs e)
        {
            var timeUhr = sender as RadDateTimePicker;

            if (timeUhr == null)
            {
                return;
            }

            // Each date picker takes its culture from MyGlobal.CloneCultureInfo. Its short date
            // pattern is then changed to month name plus four-digit year, so dates show as month
            // and year only.
            timeUhr.Culture = MyGlobal.CloneCultureInfo;
            timeUhr.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
        }

        #endregion
    }
}
