/*
 * Lets the user enter short-time work data and have the short-time allowance computed by a web
 * service. The constructor sets default input and fills the state and tax-class choice lists, then
 * binds the window to itself. A Calc click sends the input object in a LohnRequest and passes the
 * returned output into KurzarbeitAusgabe; the close click shuts the window.
 */
using drateTro.Global;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPages
{
    #region Class-Documentation
    /// <summary>
    /// Berechnung des Kurzarbeitergeldes
    /// </summary>
    #endregion
    public partial class DlgLohnKurzarbeitergeldBerechnen : GlobalPages.MyRadWindowBase
    {
        #region Konstruktor / Destruktor
        #region DlgLohnKurzarbeitergeldBerechnen() --- Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DlgLohnKurzarbeitergeldBerechnen()
        {
            InitializeComponent();
            //Init
            KurzarbeitAusgabe = new DataLohnKurzarbeitAusgabe();
            KurzarbeitEingabe = new DataLohnKurzarbeitEingabe();
            // The state is stored as its German name; CbBundesland selects the entry whose
            // BezeichnungDeutsch equals it.
            KurzarbeitEingabe.Bundesland = "Nordrhein-Westfalen";
            // The tax class is stored as a number from 1 to 6; the default 1 matches the entry
            // labelled "I" in TableSteuerklasse through its Wert.
            KurzarbeitEingabe.Steuerklasse = 1;
            TableBundeslaender = new RadObservableCollection<DataCombobox<MyGlobalEnums.eBundesland>>();
            TableBundeslaender.AddRange(MyGlobalEnums.TableBundeslaender);
            // Each entry pairs the Roman label shown to the user with the numeric Wert written to
            // Steuerklasse, e.g. choosing "III" stores 3.
            TableSteuerklasse = new RadObservableCollection<DataCombobox<int>>();
            TableSteuerklasse.Add(new DataCombobox<int>() { BezeichnungDeutsch="I",Wert = 1 });
            TableSteuerklasse.Add(new DataCombobox<int>() { BezeichnungDeutsch = "II", Wert = 2 });
            TableSteuerklasse.Add(new DataCombobox<int>() { BezeichnungDeutsch = "III", Wert = 3 });
            TableSteuerklasse.Add(new DataCombobox<int>() { BezeichnungDeutsch = "IV", Wert = 4 });
            TableSteuerklasse.Add(new DataCombobox<int>() { BezeichnungDeutsch = "V", Wert = 5 });
            TableSteuerklasse.Add(new DataCombobox<int>() { BezeichnungDeutsch = "VI", Wert = 6 });
            // Binding to the dialog itself lets the markup reach KurzarbeitEingabe,
            // KurzarbeitAusgabe and both tables directly.
            DataContext = this;      
            this.CbBundesland.ItemsSource = TableBundeslaender;
            this.CbSteuerklasse.ItemsSource = TableSteuerklasse;
            Loaded += DlgLohnKurzarbeitergeldBerechnen_Loaded;
        }
        #endregion
        #endregion

        #region Properties
        public RadObservableCollection<DataCombobox<int>> TableSteuerklasse { get; set; }
        public RadObservableCollection<DataCombobox<MyGlobalEnums.eBundesland>> TableBundeslaender { get; set; }
        public DataLohnKurzarbeitEingabe KurzarbeitEingabe { get; set; }
        public DataLohnKurzarbeitAusgabe KurzarbeitAusgabe { get; set; }
        #endregion

        /// <summary>
        /// Reports the feature key each time the window is loaded, not once per instance.
        /// </summary>
        private void DlgLohnKurzarbeitergeldBerechnen_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Kurzarbeitergeld");
        }

        private void OnCalc_Click(object sender, RoutedEventArgs e)
        {
            
            // The request carries the same KurzarbeitEingabe object the controls edit, so the
            // current entries are sent without a separate copy step.
            LohnRequest request = new LohnRequest();
            request.KurzarbeitEingabe = KurzarbeitEingabe;
            LohnResult result = WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.BerechneKurzarbeitergeld, request);
            // The output object is kept and refilled through CopyFrom rather than replaced; if
            // Execute returns null, null is what gets passed to CopyFrom.
            KurzarbeitAusgabe.CopyFrom(result?.KurzarbeitAusgabe);
        }



        private void OnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
