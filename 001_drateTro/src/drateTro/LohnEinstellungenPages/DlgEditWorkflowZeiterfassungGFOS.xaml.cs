/*
 * Provides the editor dialog for a GFOS time-recording workflow and its list of GFOS events. The
 * constructor seeds a fresh workflow object with only the category, number and client of the
 * passed workflow. The Loaded handler then fetches the stored data and the lookup lists from the
 * web API. Events are edited in the grid through detail dialogs. Saving writes the grid's events
 * back into the workflow and sends an insert or update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.TelerikExtensions;
using drateTro.LohnEinstellungenPages.Workflow;
using drateTro.WebApi;
using norbeVo.Workflows.Templates;
using privoRo.WorkflowsShared.Templates;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Data;
using drateTro.Global;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Monatsdaten;
using static privoRo.WorkflowsShared.Templates.DataWorkflowZeiterfassungGFOS;

namespace drateTro.LohnEinstellungenPages
{
	/// <summary>
	/// Interaktionslogik für DlgEditWorkflowZeiterfassungGFOS.xaml
	/// </summary>
	public partial class DlgEditWorkflowZeiterfassungGFOS : EditWorkflowBaseView
	{
		/// <summary>
		/// Hides the base property but stores into it, so base logic sees the same object; the
		/// getter's 'as' cast yields null if the base holds another workflow type.
		/// </summary>
		public new DataWorkflowZeiterfassungGFOS AktWorkflow
		{
			get => base.AktWorkflow as DataWorkflowZeiterfassungGFOS;
			set => base.AktWorkflow = value;
		}
		
		public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; }
		public RadObservableCollection<DataWorkflowEreignisGfos> TableEreignisseGfos { get; }
		public RadObservableCollection<DataLohnMonatsdatenVorefassungFeld> TableMonatsdatenVorefassungFeld { get; private set; }


		public DlgEditWorkflowZeiterfassungGFOS(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
		{
			// Starts from an empty object rather than the passed workflow; the full data only
			// arrives in the Loaded handler.
			AktWorkflow = new DataWorkflowZeiterfassungGFOS();
			AktWorkflow.Category = norbeVo.Workflows.eWorkflowCategory.ZeiterfassungGFOS;
			AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
			AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;

			IsReadWrite = isReadWrite;

			InitializeComponent();
			this.MyResize(1000, 800);
			DataContext = this;

			Loaded += DlgEditWorkflowTicket_Loaded;
			Save += OnSpeichernClick;

			TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
			TableEreignisseGfos = new RadObservableCollection<DataWorkflowEreignisGfos>();
			TableMonatsdatenVorefassungFeld = new RadObservableCollection<DataLohnMonatsdatenVorefassungFeld>();
			
			// The grid is bound in code to the event collection, so adds and removes on that
			// collection show up in the grid directly.
			gfosEreignisse.ItemsSource = TableEreignisseGfos;

			CheckButtons();
		}


		public override void CheckButtons()
		{
			base.CheckButtons();
		}


		/// <summary>
		/// Sends SelectWorkflowStamm even for a new workflow, because the same result also carries
		/// the function-matrix groups and month-data fields used by the event dialogs.
		/// </summary>
		private void DlgEditWorkflowTicket_Loaded(object sender, RoutedEventArgs e)
		{
			var request = new LohnRequest();
			request.Workflow = AktWorkflow;

			var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

			// A number of 0 marks a workflow not yet saved, so its defaults are kept instead of
			// being overwritten from the result.
			if (AktWorkflow.WorkflowLfdNr > 0)
			{
				AktWorkflow.CopyFrom(result?.WorkflowZeiterfassungGFOS);
			}
			
			TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
			// Events come from the workflow itself, so for a new workflow this adds whatever list
			// the fresh object holds.
			TableEreignisseGfos.AddRange(AktWorkflow.EreignisseGfos);
			TableMonatsdatenVorefassungFeld.AddRange(result?.LohnMonatsdatenVorefassungFeld);

			WorkflowStammLoaded(result);
		}


		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Close();
		}


		private void OnSpeichernClick(object sender, RoutedEventArgs e)
		{
			// Edits happen on the grid collection, so it must be copied back into the workflow
			// before sending or added and removed events would be lost.
			AktWorkflow.EreignisseGfos = TableEreignisseGfos.ToList();
			
			// Number 0 means insert; any other value updates the existing record.
			LohnRequestXamarin.eCommand cmd = (AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm);

			var request = new LohnRequest();
			request.WorkflowZeiterfassungGFOS = AktWorkflow;

			var result = WebApiLohn.Execute(cmd, request);

			Close();
		}


		private void gfosEreignisse_RowActivated(object sender, RowEventArgs e)
		{
			if (e?.Row?.Item is DataWorkflowEreignisGfos ereignis)
			{
				// The detail dialog edits its own copy; the row is changed only when it returns
				// true, so cancelling leaves the event untouched.
				var dlg = new DlgWorkflowZeiterfassungGFOSEreignis(TableGruppen, TableMonatsdatenVorefassungFeld, ereignis);

				if (dlg.ShowDialog() == true)
				{
					ereignis.CopyFrom(dlg.AktEreignis);
				}
			}
		}

		private void OnClickCreateGfosEreignis(object sender, RoutedEventArgs e)
		{
			// Each time-recording type may appear once: Unbekannt and types already in the grid
			// are filtered out. With every type in use the list is empty and nothing opens.
			var ereignisseAuswahl = MyGlobalEnums.TableZeiterfassungWorkflow.Where(x => x.Wert != MyGlobalEnums.eZeiterfassungWorkflow.Unbekannt).ToList();
			var usedEnums = TableEreignisseGfos.Select(x => x.ZeiterfassungWorkflow).ToHashSet();
			var ereignisseVerfuegbar = ereignisseAuswahl.Where(x => !usedEnums.Contains(x.Wert)).ToList();

		    if (ereignisseVerfuegbar.Count == 0)
		    {
			    return;
		    }
		    		    
			var dlgAuswahl = new DlgWorkflowZeiterfassungGFOSEreignisauswahl(ereignisseVerfuegbar);
			
			if (dlgAuswahl.ShowDialog() == true && dlgAuswahl.SelectedItem != null)
			{
				// The new event is preset with the chosen type and is added to the grid only if
				// the detail dialog is confirmed.
				var dlg = new DlgWorkflowZeiterfassungGFOSEreignis(TableGruppen, TableMonatsdatenVorefassungFeld, new DataWorkflowEreignisGfos() { ZeiterfassungWorkflow = dlgAuswahl.SelectedItem.Wert });

				if (dlg.ShowDialog() == true)
				{
					TableEreignisseGfos.Add(dlg.AktEreignis);
				}
			}
		}


		/// <summary>
		/// Removal is driven by a selection change: only the first newly selected item is taken,
		/// and it is removed after a confirmation with the record-delete text.
		/// </summary>
		private void OnClickRemoveGfosEreignis(object sender, SelectionChangedEventArgs e)
		{
			if (e.AddedItems.Count > 0)
			{
				if (e.AddedItems[0] is DataWorkflowEreignisGfos ereignis)
				{
					if (MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen", false))
					{
						TableEreignisseGfos?.Remove(ereignis);
					}
				}
			}
		}
	}
}
