/*
 * Backs the wage-archive monthly-values page: it loads one year's monthly records and field master
 * data, recalculates a chosen date range, exports the records to an xlsx file and imports one with
 * selected fields. Each toolbar handler stores its parameters in private fields and then calls the
 * main page's RefreshData with an action code. BeginRefresh sends the matching LohnRequest command
 * through WebApiLohn and keeps the answer in _result, and EndRefresh acts on that answer.
 * Calculation and import end by requesting RefreshChildPage, which reloads the tables and
 * reapplies access rights through CheckButtons.
 */
namespace drateTro.LohnLohnarchivModel
{
	using Global;
	using GlobalPages;
	using LohnLohnarchivPages;
	using Microsoft.Win32;
	using Newtonsoft.Json;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Windows;
	using System.Windows.Controls;
	using Telerik.Windows.Controls;
	using TelerikExtensions;
	using privoRo.Lohn;
	using privoRo.Lohn.Monatswerte;
	using privoRo.Global;
	using MyGlobal = drateTro.Global.MyGlobal;

	/// <summary>
	/// Implements IModelLohnarchivFelderAuswahl so OnImportExcel can pass itself to
	/// DlgFelderAuswaehlen; after that dialog closes, only TableFelderSelected is read.
	/// </summary>
	public class ModelLohnarchivMonatswerte : ModelLohnarchivBase, IModelLohnarchivFelderAuswahl
	{
		#region Private members

		/// <summary>
		/// Shared between BeginRefresh and EndRefresh; the Export, Import and RefreshChildPage
		/// actions overwrite it, while Berechnen leaves the previous value in place.
		/// </summary>
		private LohnResult _result;
		/// <summary>
		/// Range sent with Berechnen, Export and Import requests; OnCalc, OnExportExcel or
		/// OnImportExcel sets it just before calling RefreshData.
		/// </summary>
		private DateTime _vonDatum;
		private DateTime _bisDatum;
		private MyZugriffsrechte _zugriffsrechte;
		private bool isReadOnly;
		private Visibility removeVisible;
		/// <summary>
		/// Import state: the chosen fields, and the file bytes in _content, are filled by
		/// OnImportExcel and cleared again after every RefreshChildPage.
		/// </summary>
		private List<MyGlobalEnums.eFeldStammdaten> _felder;
		private byte[] _content;

		#endregion

		#region Public members

		/// <summary>
		/// Most methods dereference this without a null check, so it must be set before any handler
		/// runs; only OnPageExit tolerates null.
		/// </summary>
		public PageLohnLohnarchivMonatswerte ParentPage;

		#endregion

		#region Constructor

		public ModelLohnarchivMonatswerte()
		{
			this._zugriffsrechte = new MyZugriffsrechte();
			this._felder = new List<MyGlobalEnums.eFeldStammdaten>();
			this._content = null;

			this.AktModelFelder = new ModelBridalorFelder();
			this.TableMonatswerte = new Telerik.Windows.Data.RadObservableCollection<DataLohnMandantMonat>();
			this.TableFelderSelected = new Telerik.Windows.Data.RadObservableCollection<DataLohnFeldStammdaten>();
			this.TableFelderNotSelected = new Telerik.Windows.Data.RadObservableCollection<DataLohnFeldStammdaten>();
			this.IsReadOnly = false;
			// Stays Hidden until CheckButtons sets Visible or Collapsed from the delete right.
			this.RemoveVisible = Visibility.Hidden;
		}

		#endregion

		#region Background-Task

		public override void BeginRefresh()
		{
			if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.Berechnen)
			{
				var request = new LohnRequest();
				request.DatumVon = _vonDatum;
				request.DatumBis = _bisDatum;

				// The result is discarded; EndRefresh reloads the page instead of reading it.
				WebApi.WebApiLohn.Execute(LohnRequest.eCommand.MonatswerteAktualisieren, request);
			}

			if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.Export)
			{
				var request = new LohnRequest();
				request.DatumVon = _vonDatum;
				request.DatumBis = _bisDatum;

				_result = WebApi.WebApiLohn.Execute(LohnRequest.eCommand.MonatswerteExport, request);
			}

			if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.Import)
			{
				var request = new LohnRequest();
				request.DatumVon = _vonDatum;
				request.DatumBis = _bisDatum;
				request.Content = _content;
				request.QueryParamFelder = _felder;

				this._result = WebApi.WebApiLohn.Execute(LohnRequest.eCommand.MonatswerteImport, request);
			}

			if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
			{
				var request = new LohnRequest();
				// Covers the whole calendar year of MainModel.Jahr: AddYears(1) gives the next 1
				// January and AddDays(-1) steps back to 31 December.
				request.DatumVon = new DateTime(this.ParentPage.MainModel.Jahr, 1, 1);
				request.DatumBis = request.DatumVon.AddYears(1).AddDays(-1);

				this._result = WebApi.WebApiLohn.Execute(LohnRequest.eCommand.SelectAllMonatswerteLohnarchiv, request);

				// Rights and field model come from the same result, so CheckButtons in EndRefresh
				// sees current rights.
				this._zugriffsrechte.Init(this._result);
				this.AktModelFelder.Init(this._result);
			}
		}

		public override void EndRefresh()
		{
			if (BackgroundAction == MyBackgroundWorkerPage.eAction.Berechnen)
			{
				this.ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
			}

			if (BackgroundAction == MyBackgroundWorkerPage.eAction.Export)
			{
				// A missing result or missing content ends the export silently, without any
				// dialog.
				if (this._result?.Content == null)
				{
					return;
				}

				try
				{
					SaveFileDialog dlg = new SaveFileDialog();

					dlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
					dlg.FileName = $"Monatswerte.xlsx";
					dlg.FilterIndex = 0;
					dlg.CreatePrompt = false;
					// An existing file with the same name is replaced only after the user confirms.
					dlg.OverwritePrompt = true;
					dlg.CheckPathExists = true;
					dlg.DefaultExt = "xlsx";
					dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

					// ShowDialog returns bool?, so a cancelled or closed dialog (false or null)
					// writes nothing.
					if (dlg.ShowDialog() == true)
					{
						File.WriteAllBytes(dlg.FileName, this._result.Content);

						MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
					}
				}
				catch (Exception ex)
				{
					DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
				}
			}

			if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
			{
				// Each field starts in TableFelderNotSelected again, and earlier import choices
				// are dropped.
				this.TableMonatswerte.Clear();
				this.TableFelderNotSelected.Clear();
				this.TableFelderSelected.Clear();
				this._felder.Clear();
				this._content = null;

				if (this._result?.LohnMandantMonat != null)
				{
					this.TableMonatswerte.AddRange(this._result.LohnMandantMonat);
				}

				if (this._result?.LohnFeldStammdaten != null)
				{
					this.TableFelderNotSelected.AddRange(this._result.LohnFeldStammdaten);
				}

				this.CheckButtons();
			}

			if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.Import)
			{
				this.ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
			}
		}

		public override void OnCalc()
		{
			DlgZeitraumBerechnen dlg = new DlgZeitraumBerechnen();
			dlg.ShowDialog();
			// A VonDatum of DateTime.MinValue means no range was chosen, so nothing is stored or
			// run.
			if (dlg.VonDatum == DateTime.MinValue)
			{
				return;
			}

			this._vonDatum = dlg.VonDatum;
			this._bisDatum = dlg.BisDatum;

			this.ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.Berechnen);
		}

		public override void OnExportExcel()
		{
			this._vonDatum = new DateTime(this.ParentPage.MainModel.Jahr, 1, 1);
			this._bisDatum = this._vonDatum.AddYears(1).AddDays(-1);

			// Caps the range at the end of the current month, so the current year is exported only
			// up to now; earlier years keep all twelve months.
			if (this._bisDatum > DateTime.Now.EndOfMonth())
			{
				this._bisDatum = DateTime.Now.EndOfMonth();
			}

			this.ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.Export);
		}

		public override void OnImportExcel()
		{
			this._vonDatum = new DateTime(this.ParentPage.MainModel.Jahr, 1, 1);
			this._bisDatum = this._vonDatum.AddYears(1).AddDays(-1);
			this._content = null;
			this._felder.Clear();
			if (this._bisDatum > DateTime.Now.EndOfMonth())
			{
				this._bisDatum = DateTime.Now.EndOfMonth();
			}

			// If no field is selected when the dialog closes, the import stops before the file
			// dialog is shown.
			DlgFelderAuswaehlen dlgFelder = new DlgFelderAuswaehlen(this);
			dlgFelder.ShowDialog();

			if (!this.TableFelderSelected.Any())
			{
				return;
			}

			// _felder keeps the order of TableFelderSelected and is sent as QueryParamFelder.
			foreach (var felderSelected in this.TableFelderSelected)
			{
				this._felder.Add(felderSelected.FeldStammdaten);
			}

			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.CheckFileExists = true;
			openFileDialog.CheckPathExists = true;
			openFileDialog.Multiselect = false;
			openFileDialog.DefaultExt = "xlsx";
			openFileDialog.Filter = "Monatswerte (*.xlsx)|*.xlsx";
			openFileDialog.Title = "Bitte die Monatswerte auswählen";
			openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			if (openFileDialog.ShowDialog() != true)
			{
				return;
			}

			// The whole file is read into memory here and sent as request.Content in BeginRefresh.
			this._content = File.ReadAllBytes(openFileDialog.FileName);

			this.ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.Import);
		}

		/// <summary>
		/// Runs a synchronous request by primary key and copies the first returned record into the
		/// given row in place; if nothing comes back, the row stays unchanged.
		/// </summary>
		public void Select(DataLohnMandantMonat data)
		{
			if (data == null)
			{
				return;
			}

			var request = new LohnRequest();
			request.PrimaryKey = data.InternetMandantMonatLfdNr;

			var result = WebApi.WebApiLohn.Execute(LohnRequest.eCommand.SelectMonatswertLohnarchiv, request);
			if (result?.LohnMandantMonat != null && result.LohnMandantMonat.Count > 0)
			{
				data.CopyFrom(result.LohnMandantMonat.FirstOrDefault(), false);
			}
		}

		/// <summary>
		/// After confirmation, deletes by primary key and reloads the whole page through
		/// RefreshChildPage instead of removing the row locally.
		/// </summary>
		public void Remove(DataLohnMandantMonat data)
		{
			if (data == null)
			{
				return;
			}
			if (!MyRadWindow.Confirm("GlobalHeader-MonatLoeschen"))
			{
				return;
			}

			var request = new LohnRequest();
			request.PrimaryKey = data.InternetMandantMonatLfdNr;

			WebApi.WebApiLohn.Execute(LohnRequest.eCommand.RemoveMonatswertLohnarchiv, request);
			this.ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
		}

		/// <summary>
		/// Sends the whole row to the server in one synchronous call; the result is not checked.
		/// </summary>
		public void Update(DataLohnMandantMonat data)
		{
			if (data == null)
			{
				return;
			}

			var request = new LohnRequest();
			request.LohnMandantMonat = data;

			WebApi.WebApiLohn.Execute(LohnRequest.eCommand.UpdateMonatswertLohnarchiv, request);
		}

		/// <summary>
		/// Export needs both its right and at least one loaded row, so an empty year disables it;
		/// IsReadOnly is the inverse of the write right.
		/// </summary>
		public override void CheckButtons()
		{
			this.ParentPage.MainPage.ToolbarItems.BtnCalc.IsEnabled = this._zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Monatswerte#Berechnen");
			this.ParentPage.MainPage.ToolbarItems.BtnImportExcel.IsEnabled = this._zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Monatswerte#Import");
			this.ParentPage.MainPage.ToolbarItems.BtnExportExcel.IsEnabled = this._zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Monatswerte#Export") && this.TableMonatswerte.Count > 0;
			this.IsReadOnly = !this._zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Monatswerte#Schreiben");

			this.RemoveVisible = this._zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Monatswerte#Loeschen") ? Visibility.Visible : Visibility.Collapsed;

			base.CheckButtons();
		}

		/// <summary>
		/// Saves the grid's selected row when leaving the page; if the page or grid is missing, or
		/// the selection is not a monthly row, Update receives null and returns at once.
		/// </summary>
		public override void OnPageExit()
		{
			this.Update(this.ParentPage?.GridMonatswerte?.SelectedItem as DataLohnMandantMonat);
		}

		#endregion

		/// <summary>
		/// Bound by the view and set in CheckButtons from the write right.
		/// </summary>
		public bool IsReadOnly
		{
			get => this.isReadOnly;
			set => this.SetProperty(ref this.isReadOnly, value);
		}

		public Visibility RemoveVisible
		{
			get => this.removeVisible;
			set => this.SetProperty(ref this.removeVisible, value);
		}
		
		/// <summary>
		/// Rows shown in the grid; CheckButtons also uses its count to enable export.
		/// </summary>
		public Telerik.Windows.Data.RadObservableCollection<DataLohnMandantMonat> TableMonatswerte { get; set; }
		public Telerik.Windows.Data.RadObservableCollection<DataLohnFeldStammdaten> TableFelderSelected { get; set; }
		public Telerik.Windows.Data.RadObservableCollection<DataLohnFeldStammdaten> TableFelderNotSelected { get; set; }
		public ModelBridalorFelder AktModelFelder { get; set; }
	}
}
