/*
 * A modal window that lets the user pick Mandanten and set language and gender filter flags, all
 * bound through the window itself as DataContext. The caller reads AusgewaehlteMandanten and the
 * IsFilter properties after the dialog returns true. Until the lookup is used, the selection
 * defaults to the session's current Mandant with IsOnlyAktuellerMandant set.
 */
using System.Collections.Generic;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo;
using privoRo.Lohn;
using System.Linq;
using Telerik.Windows.Data;
using privoRo.Lohn.Lohnarchiv;

namespace drateTro.LohnLohnarchivPages
{
   /// <summary>
   /// Interaction logic for DlgLohnarchivComplianceDokumentEditMandantBenutzerAuswahl.xaml
   /// </summary>
   public partial class DlgLohnarchivComplianceDokumentEditMandantBenutzerAuswahl : MyRadWindowBase
   {
      private List<DataLohnMandant> _tableMandantenAlle;
      private string _selectedMandant;
      private bool _isOnlyAktuellerMandant;


      private bool _isFilterDeutsch;
      private bool _isFilterEnglisch;

      private bool _isFilterMaennlich;
      private bool _isFilterWeiblich;
      private bool _isFilterDivers;
      private bool _isFilterUnbestimmt;

      #region Constructors
      public DlgLohnarchivComplianceDokumentEditMandantBenutzerAuswahl(IEnumerable<DataLohnMandant> tableMandantenAlle)
      {
         // The sequence is materialized before InitializeComponent, so the bindings find a filled
         // list; a null argument makes ToList throw.
         TableMandantenAlle = tableMandantenAlle.ToList();
         InitializeComponent();
         this.SetIsShadow(true);
      
         // XAML bindings target this window's own properties rather than a separate model.
         this.DataContext = this;

         IsOnlyAktuellerMandant = true;
         // The default selection is one new DataLohnMandant that carries only the current
         // MandantLfdNr, so its Name is unset and SelectedMandant stays empty until a lookup
         // succeeds.
         AusgewaehlteMandanten = new List<DataLohnMandant>()
         {
            new DataLohnMandant()
            {
               MandantLfdNr = MySession.AktMandant.MandantLfdNr
            }
         };
      }
      #endregion

      #region Properties

      
      public string SelectedMandant
      {
         get => _selectedMandant;
         set => SetProperty(ref _selectedMandant, value);
      }

      public List<DataLohnMandant> TableMandantenAlle
      {
         get => _tableMandantenAlle;
         set => SetProperty(ref _tableMandantenAlle, value);
      }

      public bool IsOnlyAktuellerMandant
      {
         get => _isOnlyAktuellerMandant;
         set => SetProperty(ref _isOnlyAktuellerMandant, value);
      }

      /// <summary>
      /// The private setter means the list changes only here in the constructor and in
      /// OnMandantLookupClick.
      /// </summary>
      public List<DataLohnMandant> AusgewaehlteMandanten { get; private set; }

      public bool IsFilterDeutsch
      {
         get => _isFilterDeutsch;
         set => SetProperty(ref _isFilterDeutsch, value);
      }

      public bool IsFilterEnglisch
      {
         get => _isFilterEnglisch;
         set => SetProperty(ref _isFilterEnglisch, value);
      }

      public bool IsFilterMaennlich
      {
         get => _isFilterMaennlich;
         set => SetProperty(ref _isFilterMaennlich, value);
      }

      public bool IsFilterWeiblich
      {
         get => _isFilterWeiblich;
         set => SetProperty(ref _isFilterWeiblich, value);
      }

      public bool IsFilterDivers
      {
         get => _isFilterDivers;
         set => SetProperty(ref _isFilterDivers, value);
      }

      public bool IsFilterUnbestimmt
      {
         get => _isFilterUnbestimmt;
         set => SetProperty(ref _isFilterUnbestimmt, value);
      }

      #endregion

      #region Event
      private void OnMandantLookupClick(object sender, System.Windows.RoutedEventArgs e)
      {
         // The lookup gets a new collection built from all Mandanten and an empty second
         // collection, so none of the earlier picks are passed in as preselected.
         DlgMandantAuswaehlen dlg = new DlgMandantAuswaehlen(new RadObservableCollection<DataLohnMandant>(TableMandantenAlle), new RadObservableCollection<DataLohnMandant>());

         if (dlg.ShowDialog() == true)
         {
            // The result replaces the whole selection, including the default; if the lookup is
            // cancelled, the previous selection and text stay.
            AusgewaehlteMandanten = dlg.GetSelectedValues();
            // Names are joined for display, e.g. picks named A and B show as "A, B".
            SelectedMandant = string.Join(", ", AusgewaehlteMandanten.Select(a => a.Name).ToList());
         }

      }
      private void BtnAdd_Click(object sender, System.Windows.RoutedEventArgs e)
      {
         // True tells the caller to read the selection and filter properties; cancel returns
         // false.
         DialogResult = true;
         Close();
      }

      private void BtnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
      {
         DialogResult = false;
         Close();
      }
      #endregion
   }
}
