/*
 * Lets the user choose one target language from a set of checkboxes and returns it in Sprache.
 * Sprache stays at MyGlobal.eSprache.standard when the dialog is cancelled or no box is checked.
 * Clicking a language checkbox enables the import button, and the import click maps the checked
 * boxes to the enum before closing.
 */
using drateTro.GlobalPages;
using privoRo.Global;
using System.Windows;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for DlgSpracheAuswaehlen.xaml
    /// </summary>
    public partial class DlgSpracheAuswaehlen : MyRadWindowBase
    {
        public DlgSpracheAuswaehlen()
        {
            Owner = Application.Current.MainWindow;
            InitializeComponent();
            Sprache = MyGlobal.eSprache.standard;

        }
        public MyGlobal.eSprache Sprache { get; set; }

        /// <summary>
        /// Once enabled here, the import button is not disabled again by this code, so unchecking
        /// every box afterwards still lets import close with Sprache at standard.
        /// </summary>
        private void OnSpracheClick(object sender, RoutedEventArgs e)
        {
            BtnImport.IsEnabled = true;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancelling reports standard, the same value as making no choice.
            Sprache = MyGlobal.eSprache.standard;
            this.Close();
        }

        private void OnImportClick(object sender, RoutedEventArgs e)
        {
            // The checks run in this fixed order and each match overwrites the previous one, so
            // when several boxes are checked the one lowest in this list wins. For example, with
            // Englisch and Polnisch both checked the result is polnisch. A null IsChecked counts
            // as unchecked.
            if (CbBulgarisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.bulgarisch;             
            if (CbEnglisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.englisch;                 
            if (CbFranzoesisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.franzoesisch;        
            if (CbItalienisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.italienisch;          
            if (CbNiederlaendisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.niederlaendisch;  
            if (CbPolnisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.polnisch;               
            if (CbRumaenisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.rumaenisch;           
            if (CbTuerkisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.tuerkisch;             
            if (CbSpanisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.spanisch;                
            if (CbPortugiesisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.portugiesisch;      
            if (CbUkrainisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.ukrainisch;           
            if (CbSchwedisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.schwedisch;           
            if (CbFinnisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.finnisch;               
            if (CbKatalanisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.katalanisch;         
            if (CbKroatisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.kroatisch;             
            if (CbTschechisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.tschechisch;         
            if (CbDaenisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.daenisch;               
            if (CbUngarisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.ungarisch;             
            if (CbNorwegisch.IsChecked.GetValueOrDefault()) Sprache = MyGlobal.eSprache.norwegisch;           
            this.Close();
        }
    }
}
