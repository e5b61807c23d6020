using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
	/// <summary>
	/// DlgEditWorkflowFreieAufgabeThema.xaml 的交互逻辑
	/// </summary>
	public partial class DlgEditWorkflowFreieAufgabeThema : MyRadWindowBase
	{
		#region *** private ***

		/// <summary>
		/// Private data for edit one Workflow FreieAufgabeThema.
		/// </summary>
		private DataAufgabeThema _thema;

		#endregion *** private ***


		//represents Workflow TableGruppen
		#region *** public ***

		/// <summary>
		/// Combobox Data source of Arbeitsgruppe.
		/// </summary>
		public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }

		#endregion *** public ***


		//represents Workflow Thema
		#region *** public ***

		/// <summary>
		/// Public data for edit one Workflow Thema.
		/// </summary>
		public DataAufgabeThema Thema
		{
			get { return _thema; }
			set { SetProperty(ref _thema, value); }
		}

		#endregion *** public ***


		#region *** Initialisierung ***


		/// <summary>
		/// Initializes a new instance of the <see cref="DlgEditWorkflowFreieAufgabeThema"/> class.
		/// </summary>
		/// <param name="thema">The thema.</param>
		/// <param name="tableMatrixGruppen">The table matrix gruppen.</param>
		public DlgEditWorkflowFreieAufgabeThema(DataAufgabeThema thema, RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> tableMatrixGruppen)
		{
			// The dialog edits a copy, so cancelling leaves the caller's topic unchanged; the
			// caller reads Thema after a true DialogResult to take the edits.
			DataAufgabeThema tempThema = new DataAufgabeThema();
			tempThema.CopyFrom(thema);
			Thema = tempThema;

			// The caller's group collection is used by reference, so changes the caller makes to
			// it also show up in this dialog's combo box.
			TableGruppen = tableMatrixGruppen;


			InitializeComponent();

			DataContext = this;

			CbGruppe1.ItemsSource = TableGruppen;
			CbDefaultArtFreieAufgabe.ItemsSource = DataBridalorFreieAufgabe.TableArtFreieAufgaben;

			Loaded += DlgEditWorkflowFreieAufgabeThema_Loaded;
			
			WindowBaseShadowEx.SetIsShadow(this, true);
		}
		#endregion *** Initialisierung ***


		#region *** Events ***


		/// <summary>
		/// Events for OnLoaded
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event Parameter</param>
		private void DlgEditWorkflowFreieAufgabeThema_Loaded(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Verwerfen des Datensatz abbruch Dialog.
		/// </summary>
		/// <param name="sender">Aufrufer</param>
		/// <param name="e">Event Parameter</param>
		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			// False tells the caller to discard the edited copy.
			this.DialogResult = false;
			Close();
		}

		/// <summary>
		/// Opens the name of the topic in every language for editing.
		/// </summary>
		private void OnBezeichnungClick(object sender, RoutedEventArgs e)
		{
			new DlgEditTranslation(Thema).ShowDialog();
		}

		/// <summary>
		/// Speicher Datensatz abspeichern.
		/// </summary>
		/// <param name="sender">Aufrufer</param>
		/// <param name="e">Event parameter</param>
		private void OnSpeichernClick(object sender, RoutedEventArgs e)
		{
			// True tells the caller that Thema holds the values to keep; nothing is saved from
			// here.
			this.DialogResult = true;
			Close();
		}

		#endregion *** Events ***

	}
}
