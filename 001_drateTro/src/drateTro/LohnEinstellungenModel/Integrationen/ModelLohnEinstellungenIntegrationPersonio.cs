/*
 * Edits the settings of Personio integrations for the client group of the current session: a list
 * of integrations plus, for the selected one, its document, field, absence and compensation
 * mappings and the field conversions (Ueberleitung). Loading is split in two: BeginRefresh runs
 * the web API call for an action and keeps the answer in _result, and EndRefresh, called after it
 * with the same action, copies that answer into the bound collections and recomputes the access
 * flags. Edits go straight to the server: New* methods insert at once to get a key, Select*
 * methods open a picker dialog and then save, and Remove* methods confirm, delete and reload the
 * details. AktIntegration is the shared current record that every child insert and detail load
 * keys off.
 */
using System;
using System.Linq;

using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Integrationen;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;

using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Lohn.Integrationen;
using privoRo.Lohn.Integrationen.Personio;

using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Integrationen
{
	/// <summary>
	/// View model behind PageLohnEinstellungenIntegrationenPersonio; Parent must be set before
	/// SelectIntegration, RemoveIntegration or the mapping Remove* methods run, because they call
	/// Parent.ParentPage without a null check.
	/// </summary>
	public class ModelLohnEinstellungenIntegrationPersonio : privoRo.Global.BindableBase
	{
		/// <summary>
		/// Holds the rights loaded in BeginRefresh for RefreshChildPage; CheckButtons reads them,
		/// so a details refresh alone reuses the rights from the last list refresh.
		/// </summary>
		private MyZugriffsrechte _zugriffsrechte;
		/// <summary>
		/// Answer of the last BeginRefresh, read by the matching EndRefresh; it is reset to null at
		/// the start of every BeginRefresh.
		/// </summary>
		private LohnResult _result;

		/// <summary>
		/// Cached results of the access checks in CheckButtons; the Is* properties read these
		/// rather than querying the rights each time.
		/// </summary>
		private bool _isWriteAccess;
		private bool _isErstbestueckung;

		/// <summary>
		/// Creates every bound collection and the two current-record objects once, so bindings
		/// never see null; later refreshes fill these same instances through Replace and CopyFrom
		/// instead of assigning new ones.
		/// </summary>
		public ModelLohnEinstellungenIntegrationPersonio()
		{
			_zugriffsrechte = new MyZugriffsrechte();
			_result = null;

			// Fourteen collections in total: the integration list, the mapping lists of the
			// current integration, and the selectable values of both sides that the picker dialogs
			// filter.
			this.TableIntegrationen = new RadObservableCollection<DataBridalorIntegrationPersonio>();
			this.TableFelderBridalor = new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>();
			this.TableFelderPersonio = new RadObservableCollection<DataPersonioFeld>();
			this.TableDokumentMappings = new RadObservableCollection<DataBridalorIntegrationPersonioDokument>();
			this.TableFelderUeberleitung = new RadObservableCollection<DataBridalorIntegrationPersonioFeldUeberleitung>();
			this.TableFeldMappings = new RadObservableCollection<DataBridalorIntegrationPersonioFeld>();
			this.TableDokumenttypen = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
			this.TableDokumenttypenPersonio = new RadObservableCollection<DataPersonioDokumenttyp>();
			this.TableCompensationMapping = new RadObservableCollection<DataBridalorIntegrationPersonioCompensation>();
			this.TableAbsenceMapping = new RadObservableCollection<DataBridalorIntegrationPersonioAbsence>();
			this.TableCompensationPersonio = new RadObservableCollection<DataPersonioCompensationType>();
			this.TableAbsencePersonio = new RadObservableCollection<DataPersonioAbsenceType>();
			this.TableFehlzeitenBridalor = new RadObservableCollection<DataBridalorIntegrationFehlzeitenStamm>();
			// AktIntegration starts as an empty record, so until one is selected IsEnabled and
			// IsReadWrite are false and the New*Mapping methods return null.
			this.AktIntegration = new DataBridalorIntegrationPersonio();
			// Parameter object sent with ErstbestueckungFehlzeiten; it is only created here and
			// passed along as it is.
			this.AktParamInit = new DataBridalorIntegrationErstbestuecken();
		}

		/// <summary>
		/// Only fetches data and changes no bound collection; the matching EndRefresh must follow
		/// with the same action to show the result. Any action other than the two handled here
		/// leaves _result null.
		/// </summary>
		public void BeginRefresh(MyPageBackgroundWorker.eAction action)
		{
			_result = null;

			// The list refresh loads all integrations and, from the same answer, the access rights
			// that CheckButtons later evaluates.
			if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
			{
				LohnRequest request = new LohnRequest();
				_result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenPersonio, request);

				_zugriffsrechte.Init(_result);
			}

			// The details refresh sends the current AktIntegration so the server can return its
			// record together with all mapping lists and the values to choose from.
			if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
			{
				LohnRequest request = new LohnRequest()
				{
					BridalorIntegrationPersonio = this.AktIntegration,
				};
				_result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationPersonio, request);
			}
		}

		/// <summary>
		/// Second half of a refresh: moves what BeginRefresh stored in _result into the collections
		/// the page binds to, then updates the access flags.
		/// </summary>
		public void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
			if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
			{
				// The integration list is refilled in place, so a grid bound to TableIntegrationen
				// keeps the same collection.
				TableIntegrationen.Replace(_result?.BridalorIntegrationPersonio);

				// Rights were just reloaded in BeginRefresh, so the Is* flags are recomputed and
				// announced here.
				CheckButtons();
			}

			if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
			{
				// AktIntegration is filled from the server copy rather than replaced, so bindings
				// to the current record stay attached to the same object.
				this.AktIntegration.CopyFrom(_result?.BridalorIntegrationPersonio);

				// Bridalor fields come from the employee list evaluation settings in the answer;
				// they are the choices offered by SelectFeldBridalor and
				// SelectCompensationBridalor.
				TableFelderBridalor.Replace(_result?.LohnAuswertungEinstellungenMitarbeiterlisteMaui?.AuswertungFelder);
				TableFelderPersonio.Replace(_result?.PersonioFeld);
				TableDokumenttypenPersonio.Replace(_result?.PersonioDokumenttyp);
				TableDokumentMappings.Replace(_result?.BridalorIntegrationPersonioDokument);
				TableFelderUeberleitung.Replace(_result?.BridalorIntegrationPersonioFeldUeberleitung);
				TableFeldMappings.Replace(_result?.BridalorIntegrationPersonioFeld);
				TableDokumenttypen.Replace(_result?.BridalorDokumenttypen);
				TableCompensationMapping.Replace(_result?.BridalorIntegrationPersonioCompensation);
				TableAbsenceMapping.Replace(_result?.BridalorIntegrationPersonioAbsence);
				TableCompensationPersonio.Replace(_result?.PersonioCompensationType);
				TableAbsencePersonio.Replace(_result?.PersonioAbsenceType);
				TableFehlzeitenBridalor.Replace(_result?.BridalorIntegrationFehlzeitenStamm);

				// Recomputed because IsReadOnly, IsReadWrite and IsEnabled depend on the key of
				// the AktIntegration that was just reloaded.
				CheckButtons();
			}
		}

		/// <summary>
		/// Creates the integration on the server at once, so it has a key
		/// (BridalorIntegrationPersonioLfdNr) before any mapping can refer to it. It belongs to the
		/// client group of the current session.
		/// </summary>
		public DataBridalorIntegrationPersonio NewIntegration()
		{
			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonio = new DataBridalorIntegrationPersonio(),
			};
			request.BridalorIntegrationPersonio.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

			LohnResult response = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationPersonio, request);
			// The server answer carries the new key; once copied in, the record passes the key
			// checks of SaveIntegration and RemoveIntegration.
			request.BridalorIntegrationPersonio.CopyFrom(response?.BridalorIntegrationPersonio);

			// Added to the list directly instead of reloading it, and returned so the caller can
			// select it.
			this.TableIntegrationen.Add(request.BridalorIntegrationPersonio);

			return request.BridalorIntegrationPersonio;
		}

		/// <summary>
		/// Copies the chosen row into AktIntegration and then asks the page for a RefreshDetails,
		/// which reaches BeginRefresh and EndRefresh and reloads every mapping list for that
		/// integration.
		/// </summary>
		public void SelectIntegration(DataBridalorIntegrationPersonio integration)
		{
			this.AktIntegration.CopyFrom(integration);

			this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
		}

		/// <summary>
		/// Sends the integration and then also saves whatever document and field mapping rows are
		/// selected in the page grids, so pending edits in those grids are written too.
		/// </summary>
		public void SaveIntegration(DataBridalorIntegrationPersonio integration)
		{
			// A key below 1 means the record was never inserted; for example a fresh record with
			// key 0 is not sent at all.
			if (integration == null || integration.BridalorIntegrationPersonioLfdNr < 1)
				return;

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonio = integration,
			};
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationPersonio, request);

			// The grid items are cast with as, so a missing grid, no selection or a row of another
			// type gives null, which the save methods ignore.
			this.SaveDokumentMapping(this.Parent?.GridDokumente?.SelectedItem as DataBridalorIntegrationPersonioDokument);
			this.SaveFeldMapping(this.Parent?.GridFelder?.SelectedItem as DataBridalorIntegrationPersonioFeld);
		}

		/// <summary>
		/// Removes one integration after the user confirms; it returns without any request for
		/// null, an unsaved record or a declined confirmation.
		/// </summary>
		public void RemoveIntegration(DataBridalorIntegrationPersonio integration)
		{
			if (integration == null || integration.BridalorIntegrationPersonioLfdNr < 1 || !MyRadWindow.Confirm("GlobalHeader-IntegrationLoeschen"))
				return;

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonio = integration,
			};
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationPersonio, request);
			// AktIntegration is cleared only when it is the integration just removed, so removing
			// a different row leaves the current details in place.
			if (this.AktIntegration.BridalorIntegrationPersonioLfdNr == integration.BridalorIntegrationPersonioLfdNr)
				this.AktIntegration.Clear();

			// Reloads the whole integration list and the rights instead of removing the row
			// locally.
			this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
		}

		/// <summary>
		/// Lets the user pick a Personio document type for a mapping and saves it at once; closing
		/// the dialog without a choice changes nothing.
		/// </summary>
		public void SelectDokumenttypPersonio(DataBridalorIntegrationPersonioDokument documentMapping)
		{
			if (documentMapping == null)
				return;

			// Every Personio document type is offered, without filtering out ones already used by
			// other mappings.
			DlgDokumenttypPersonioAuswaehlen dialog = new DlgDokumenttypPersonioAuswaehlen(this.TableDokumenttypenPersonio);
			dialog.ShowDialog();

			if (dialog.Auswahl == null)
				return;

			documentMapping.PersonioId = dialog.Auswahl.PersonioId;
			documentMapping.PersonioBeschreibung = dialog.Auswahl.PersonioBeschreibung;

			this.SaveDokumentMapping(documentMapping);
		}

		/// <summary>
		/// Lets the user pick a Bridalor document type for a document mapping; the choice is
		/// written into the mapping and saved immediately.
		/// </summary>
		public void SelectDokumenttyp(DataBridalorIntegrationPersonioDokument dokumentMapping)
		{
			if (dokumentMapping == null)
				return;

			// Offers the types not yet used by any mapping whose FilterJahr is 0, plus the type
			// this mapping already has. For example, if one mapping holds type 3 with FilterJahr 0
			// and this mapping holds type 4, type 3 is hidden and type 4 stays; a type used only
			// by mappings with a non-zero FilterJahr stays selectable.
			DlgDokumenttypAuswaehlen dialog = new DlgDokumenttypAuswaehlen(new RadObservableCollection<DataLohnBridalorDokumenttyp>(this.TableDokumenttypen.Where(p => !(this.TableDokumentMappings.Any(q => (q.FkBridalorDokumenttypLfdNr == p.BridalorDokumenttypLfdNr) && (q.FilterJahr == 0))) || (p.BridalorDokumenttypLfdNr == dokumentMapping.FkBridalorDokumenttypLfdNr))));
			dialog.ShowDialog();

			if (dialog.Auswahl == null)
				return;

			dokumentMapping.FkBridalorDokumenttypLfdNr = dialog.Auswahl.BridalorDokumenttypLfdNr;
			dokumentMapping.BezeichnungDokumenttyp = dialog.Auswahl.BezeichnungGlobal;

			this.SaveDokumentMapping(dokumentMapping);
		}

		/// <summary>
		/// Inserts an empty document mapping under the current integration and adds it to
		/// TableDokumentMappings; it returns null while AktIntegration has no key, because a
		/// mapping needs that key as its foreign key.
		/// </summary>
		public DataBridalorIntegrationPersonioDokument NewDokumentMapping()
		{
			if (this.AktIntegration.BridalorIntegrationPersonioLfdNr < 1)
				return null;

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioDokument = new DataBridalorIntegrationPersonioDokument(),
			};
			request.BridalorIntegrationPersonioDokument.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
			request.BridalorIntegrationPersonioDokument.FkBridalorIntegrationPersonioLfdNr = this.AktIntegration.BridalorIntegrationPersonioLfdNr;

			// The insert answer supplies the new key, without which SaveDokumentMapping and
			// RemoveDokumentMapping would skip the record.
			LohnResult response = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationPersonioDokument, request);
			request.BridalorIntegrationPersonioDokument.CopyFrom(response?.BridalorIntegrationPersonioDokument);

			this.TableDokumentMappings.Add(request.BridalorIntegrationPersonioDokument);

			return request.BridalorIntegrationPersonioDokument;
		}

		/// <summary>
		/// Reloads one document mapping from the server into the given object; it sends the object
		/// as given, without a null or key check.
		/// </summary>
		public void SelectDokumentMapping(DataBridalorIntegrationPersonioDokument dokumentMapping)
		{
			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioDokument = dokumentMapping,
			};
			LohnResult response = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationPersonioDokument, request);

			dokumentMapping.CopyFrom(response?.BridalorIntegrationPersonioDokument);
		}

		/// <summary>
		/// Writes a document mapping back; null or a record without a key (below 1) is skipped, so
		/// it is safe to call with an unselected grid row.
		/// </summary>
		public void SaveDokumentMapping(DataBridalorIntegrationPersonioDokument dokumentMapping)
		{
			if (dokumentMapping == null || dokumentMapping.BridalorIntegrationPersonioDokumentLfdNr < 1)
				return;

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioDokument = dokumentMapping,
			};
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationPersonioDokument, request);
		}

		/// <summary>
		/// Deletes a document mapping after confirmation and then reloads all details, so every
		/// mapping list reflects the server state.
		/// </summary>
		public void RemoveDokumentMapping(DataBridalorIntegrationPersonioDokument dokumentMapping)
		{
			if (dokumentMapping == null || dokumentMapping.BridalorIntegrationPersonioDokumentLfdNr < 1 || !MyRadWindow.Confirm("GlobalHeader-ZuordnungLoeschen"))
				return;

			// The current integration and the selected grid rows are saved before the delete,
			// because the following RefreshDetails would overwrite unsaved edits with the server
			// copy.
			this.SaveIntegration(this.AktIntegration);

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioDokument = dokumentMapping,
			};
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationPersonioDokument, request);

			this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
		}

		/// <summary>
		/// Lets the user pick a Personio field for a field mapping, then stores its key and label
		/// and saves the mapping.
		/// </summary>
		public void SelectFeldPersonio(DataBridalorIntegrationPersonioFeld feldMapping)
		{
			if (feldMapping == null)
				return;

			// Offers the Personio fields whose Key no field mapping uses yet, plus the key this
			// mapping already has, so each Personio field is mapped at most once through this
			// dialog.
			DlgFeldPersonioAuswaehlen dialog = new DlgFeldPersonioAuswaehlen(new RadObservableCollection<DataPersonioFeld>(this.TableFelderPersonio.Where(p => !(this.TableFeldMappings.Any(q => q.PersonioKey == p.Key)) || (p.Key == feldMapping.PersonioKey))));
			dialog.ShowDialog();

			if (dialog.Auswahl == null)
				return;

			feldMapping.PersonioKey = dialog.Auswahl.Key;
			feldMapping.BeschreibungFeldPersonio = dialog.Auswahl.Label;

			this.SaveFeldMapping(feldMapping);
		}

		/// <summary>
		/// Opens the conversion dialog for one field mapping and hands it this model; nothing is
		/// saved here after the dialog closes.
		/// </summary>
		public void ReplaceFeldPersonio(DataBridalorIntegrationPersonioFeld feldMapping)
		{
			if (feldMapping == null)
				return;

			DlgFeldPersonioUeberleitung dialog = new DlgFeldPersonioUeberleitung(this, feldMapping);
			dialog.ShowDialog();
		}

		/// <summary>
		/// Lets the user pick a Bridalor field for a field mapping, stores its name and
		/// description, and saves the mapping.
		/// </summary>
		public void SelectFeldBridalor(DataBridalorIntegrationPersonioFeld feldMapping)
		{
			if (feldMapping == null)
				return;

			// Offers the Bridalor fields whose FeldName no field mapping uses yet, plus the field
			// this mapping already points to.
			DlgFeldBridalorAuswaehlen dialog = new DlgFeldBridalorAuswaehlen(new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>(this.TableFelderBridalor.Where(p => !(this.TableFeldMappings.Any(q => q.BridalorFeldName == p.FeldName)) || (p.FeldName == feldMapping.BridalorFeldName))));
			dialog.ShowDialog();

			if (dialog.Auswahl == null)
				return;

			feldMapping.BridalorFeldName = dialog.Auswahl.FeldName;
			// Falls back to BezeichnungGlobal when FeldBeschreibung is null, empty or only
			// whitespace.
			feldMapping.BeschreibungFeldBridalor = string.IsNullOrWhiteSpace(dialog.Auswahl.FeldBeschreibung) ? dialog.Auswahl.BezeichnungGlobal : dialog.Auswahl.FeldBeschreibung;

			this.SaveFeldMapping(feldMapping);
		}

		/// <summary>
		/// Inserts an empty field mapping for the current integration and adds it to
		/// TableFeldMappings; it returns null until AktIntegration has a key.
		/// </summary>
		public DataBridalorIntegrationPersonioFeld NewFeldMapping()
		{
			if (this.AktIntegration.BridalorIntegrationPersonioLfdNr < 1)
				return null;

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioFeld = new DataBridalorIntegrationPersonioFeld(),
			};
			request.BridalorIntegrationPersonioFeld.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
			request.BridalorIntegrationPersonioFeld.FkBridalorIntegrationPersonioLfdNr = this.AktIntegration.BridalorIntegrationPersonioLfdNr;

			LohnResult response = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationPersonioFeld, request);
			request.BridalorIntegrationPersonioFeld.CopyFrom(response?.BridalorIntegrationPersonioFeld);

			this.TableFeldMappings.Add(request.BridalorIntegrationPersonioFeld);

			return request.BridalorIntegrationPersonioFeld;
		}

		/// <summary>
		/// Reloads one field mapping from the server into the given object; the argument is sent
		/// without a null check.
		/// </summary>
		public void SelectFeldMapping(DataBridalorIntegrationPersonioFeld feldMapping)
		{
			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioFeld = feldMapping,
			};
			LohnResult response = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationPersonioFeld, request);

			feldMapping.CopyFrom(response?.BridalorIntegrationPersonioFeld);
		}

		/// <summary>
		/// Writes a field mapping back; it is skipped for null or a record with a key below 1.
		/// </summary>
		public void SaveFeldMapping(DataBridalorIntegrationPersonioFeld feldMapping)
		{
			if (feldMapping == null || feldMapping.BridalorIntegrationPersonioFeldLfdNr < 1)
				return;

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioFeld = feldMapping,
			};
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationPersonioFeld, request);
		}

		/// <summary>
		/// Deletes a field mapping after confirmation, saving the current integration first and
		/// reloading all details afterwards.
		/// </summary>
		public void RemoveFeldMapping(DataBridalorIntegrationPersonioFeld feldMapping)
		{
			if (feldMapping == null || feldMapping.BridalorIntegrationPersonioFeldLfdNr < 1 || !MyRadWindow.Confirm("GlobalHeader-ZuordnungLoeschen"))
				return;

			this.SaveIntegration(this.AktIntegration);

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioFeld = feldMapping,
			};
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationPersonioFeld, request);

			this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
		}

		/// <summary>
		/// Loads the conversions of one field mapping into TableFelderUeberleitung, replacing what
		/// EndRefresh or an earlier call put there.
		/// </summary>
		public void SelectAllFeldUeberleitung(DataBridalorIntegrationPersonioFeld feldMapping)
		{
			// With no saved field mapping there is nothing to ask for, so the list is emptied
			// instead of keeping the conversions of another mapping.
			if (feldMapping == null || feldMapping.BridalorIntegrationPersonioFeldLfdNr < 1)
			{
				this.TableFelderUeberleitung.Clear();
				return;
			}

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioFeld = feldMapping,
			};
			LohnResult response = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationPersonioFeldUeberleitung, request);

			this.TableFelderUeberleitung.Replace(response?.BridalorIntegrationPersonioFeldUeberleitung);
		}

		/// <summary>
		/// Inserts an empty conversion for a saved field mapping and appends it to
		/// TableFelderUeberleitung; it returns null for null or an unsaved mapping.
		/// </summary>
		public DataBridalorIntegrationPersonioFeldUeberleitung NewFeldUeberleitung(DataBridalorIntegrationPersonioFeld feldMapping)
		{
			if (feldMapping == null || feldMapping.BridalorIntegrationPersonioFeldLfdNr < 1)
				return null;

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioFeldUeberleitung = new DataBridalorIntegrationPersonioFeldUeberleitung(),
			};
			request.BridalorIntegrationPersonioFeldUeberleitung.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
			// Conversions hang off the field mapping key, not off the integration key used by the
			// other mappings.
			request.BridalorIntegrationPersonioFeldUeberleitung.FkBridalorIntegrationPersonioFeldLfdNr = feldMapping.BridalorIntegrationPersonioFeldLfdNr;

			LohnResult response = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationPersonioFeldUeberleitung, request);
			request.BridalorIntegrationPersonioFeldUeberleitung.CopyFrom(response?.BridalorIntegrationPersonioFeldUeberleitung);

			this.TableFelderUeberleitung.Add(request.BridalorIntegrationPersonioFeldUeberleitung);

			return request.BridalorIntegrationPersonioFeldUeberleitung;
		}

		/// <summary>
		/// Reloads one conversion from the server into the given object.
		/// </summary>
		public void SelectFeldUeberleitung(DataBridalorIntegrationPersonioFeldUeberleitung feldUeberleitung)
		{
			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioFeldUeberleitung = feldUeberleitung,
			};
			LohnResult response = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationPersonioFeldUeberleitung, request);

			feldUeberleitung.CopyFrom(response?.BridalorIntegrationPersonioFeldUeberleitung);
		}

		/// <summary>
		/// Writes a conversion back; it is skipped for null or a record with a key below 1.
		/// </summary>
		public void SaveFeldUeberleitung(DataBridalorIntegrationPersonioFeldUeberleitung feldUeberleitung)
		{
			if (feldUeberleitung == null || feldUeberleitung.BridalorIntegrationPersonioFeldUeberleitungLfdNr < 1)
				return;

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioFeldUeberleitung = feldUeberleitung,
			};
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationPersonioFeldUeberleitung, request);
		}

		/// <summary>
		/// Deletes a conversion after its own confirmation; the current integration and selected
		/// grid rows are saved first.
		/// </summary>
		public void RemoveFeldUeberleitung(DataBridalorIntegrationPersonioFeldUeberleitung feldUeberleitung)
		{
			if (feldUeberleitung == null || feldUeberleitung.BridalorIntegrationPersonioFeldUeberleitungLfdNr < 1 || !MyRadWindow.Confirm("GlobalHeader-UeberleitungLoeschen"))
				return;

			this.SaveIntegration(this.AktIntegration);

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioFeldUeberleitung = feldUeberleitung,
			};
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationPersonioFeldUeberleitung, request);
		}

		/// <summary>
		/// Lets the user pick a Personio absence type and stores its Id, Name and Category on the
		/// absence mapping before saving it.
		/// </summary>
		public void SelectAbsencePersonio(DataBridalorIntegrationPersonioAbsence absenceMapping)
		{
			if (absenceMapping == null)
				return;

			// The dialog gets a new collection holding every Personio absence type, without
			// filtering out types used by other mappings.
			DlgAbwesenheitPersonioAuswaehlen dialog = new DlgAbwesenheitPersonioAuswaehlen(new RadObservableCollection<DataPersonioAbsenceType>(this.TableAbsencePersonio));
			dialog.ShowDialog();

			if (dialog.Auswahl == null)
				return;

			absenceMapping.PersonioKey = dialog.Auswahl.Id;
			absenceMapping.BeschreibungAbwesenheitPersonio = dialog.Auswahl.Name;
			absenceMapping.PersonioCategory = dialog.Auswahl.Category;

			this.SaveAbsenceMapping(absenceMapping);
		}

		/// <summary>
		/// Lets the user pick a Bridalor absence entry for an absence mapping and saves the mapping
		/// afterwards.
		/// </summary>
		public void SelectAbsenceBridalor(DataBridalorIntegrationPersonioAbsence absenceMapping)
		{
			if (absenceMapping == null)
				return;

			// Offers the entries whose FkFehlzeitenStammAusfallschluesselLfdNr no absence mapping
			// uses yet, plus the one this mapping already has.
			DlgFehlzeitenartBridalorAuswaehlen dialog = new DlgFehlzeitenartBridalorAuswaehlen(new RadObservableCollection<DataBridalorIntegrationFehlzeitenStamm>(this.TableFehlzeitenBridalor.Where(p => !(this.TableAbsenceMapping.Any(q => q.FkFehlzeitenStammAusfallschluesselLfdNr == p.FkFehlzeitenStammAusfallschluesselLfdNr)) || (p.FkFehlzeitenStammAusfallschluesselLfdNr == absenceMapping.FkFehlzeitenStammAusfallschluesselLfdNr))));
			dialog.ShowDialog();

			if (dialog.Auswahl == null)
				return;

			absenceMapping.BeschreibungAbwesenheitBridalor = dialog.Auswahl.BezeichnungFehlzeit;
			// Both the key and its group key with the group label are taken from the same chosen
			// entry, so they always describe one entry.
			absenceMapping.FkFehlzeitenStammAusfallschluesselLfdNr = dialog.Auswahl.FkFehlzeitenStammAusfallschluesselLfdNr;
			absenceMapping.FkFehlzeitenStammAusfallschluesselGruppeLfdNr = dialog.Auswahl.FkFehlzeitenStammAusfallschluesselGruppeLfdNr;
			absenceMapping.BezeichnungAusfallschluesselgruppe = dialog.Auswahl.BezeichnungAusfallschluesselgruppe;			

			this.SaveAbsenceMapping(absenceMapping);
		}

		/// <summary>
		/// Inserts an empty absence mapping for the current integration and adds it to
		/// TableAbsenceMapping; it returns null while AktIntegration has no key.
		/// </summary>
		public DataBridalorIntegrationPersonioAbsence NewAbsenceMapping()
		{
			if (this.AktIntegration.BridalorIntegrationPersonioLfdNr < 1)
				return null;

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioAbsence = new DataBridalorIntegrationPersonioAbsence(),
			};
			request.BridalorIntegrationPersonioAbsence.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
			request.BridalorIntegrationPersonioAbsence.FkBridalorIntegrationPersonioLfdNr = this.AktIntegration.BridalorIntegrationPersonioLfdNr;

			LohnResult response = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationPersonioAbsence, request);
			request.BridalorIntegrationPersonioAbsence.CopyFrom(response?.BridalorIntegrationPersonioAbsence);

			this.TableAbsenceMapping.Add(request.BridalorIntegrationPersonioAbsence);

			return request.BridalorIntegrationPersonioAbsence;
		}

		/// <summary>
		/// Reloads one absence mapping from the server into the given object.
		/// </summary>
		public void SelectAbsenceMapping(DataBridalorIntegrationPersonioAbsence absenceMapping)
		{
			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioAbsence = absenceMapping,
			};
			LohnResult response = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationPersonioAbsence, request);

			absenceMapping.CopyFrom(response?.BridalorIntegrationPersonioAbsence);
		}

		/// <summary>
		/// Writes an absence mapping back; it is skipped for null or a record with a key below 1.
		/// </summary>
		public void SaveAbsenceMapping(DataBridalorIntegrationPersonioAbsence absenceMapping)
		{
			if (absenceMapping == null || absenceMapping.BridalorIntegrationPersonioAbsenceLfdNr < 1)
				return;

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioAbsence = absenceMapping,
			};
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationPersonioAbsence, request);
		}

		/// <summary>
		/// Deletes an absence mapping after confirmation, saving the current integration first and
		/// reloading all details afterwards.
		/// </summary>
		public void RemoveAbsenceMapping(DataBridalorIntegrationPersonioAbsence absenceMapping)
		{
			if (absenceMapping == null || absenceMapping.BridalorIntegrationPersonioAbsenceLfdNr < 1 || !MyRadWindow.Confirm("GlobalHeader-ZuordnungLoeschen"))
				return;

			this.SaveIntegration(this.AktIntegration);

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioAbsence = absenceMapping,
			};
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationPersonioAbsence, request);

			this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
		}

		/// <summary>
		/// Lets the user pick a Personio compensation type and stores its Id, Name and Category on
		/// the mapping before saving.
		/// </summary>
		public void SelectCompensationPersonio(DataBridalorIntegrationPersonioCompensation compensationMapping)
		{
			if (compensationMapping == null)
				return;

			// Offers the compensation types whose Id no compensation mapping uses as PersonioKey,
			// plus the one this mapping already has.
			DlgCompensationPersonioAuswaehlen dialog = new DlgCompensationPersonioAuswaehlen(new RadObservableCollection<DataPersonioCompensationType>(this.TableCompensationPersonio.Where(p => !(this.TableCompensationMapping.Any(q => q.PersonioKey == p.Id)) || (p.Id == compensationMapping.PersonioKey))));
			dialog.ShowDialog();

			if (dialog.Auswahl == null)
				return;

			compensationMapping.PersonioKey = dialog.Auswahl.Id;
			compensationMapping.BeschreibungFeldPersonio = dialog.Auswahl.Name;
			compensationMapping.PersonioCategory = dialog.Auswahl.Category;

			this.SaveCompensationMapping(compensationMapping);
		}

		/// <summary>
		/// Lets the user pick a Bridalor field for a compensation mapping and saves it; the
		/// description uses the same fallback to BezeichnungGlobal as SelectFeldBridalor.
		/// </summary>
		public void SelectCompensationBridalor(DataBridalorIntegrationPersonioCompensation compensationMapping)
		{
			if (compensationMapping == null)
				return;

			DlgFeldBridalorAuswaehlen dialog = new DlgFeldBridalorAuswaehlen(new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>(this.TableFelderBridalor.Where(p => !(this.TableFeldMappings.Any(q => q.BridalorFeldName == p.FeldName)) || (p.FeldName == compensationMapping.BridalorFeldName))));
			dialog.ShowDialog();

			if (dialog.Auswahl == null)
				return;

			compensationMapping.BridalorFeldName = dialog.Auswahl.FeldName;
			compensationMapping.BeschreibungFeldBridalor = string.IsNullOrWhiteSpace(dialog.Auswahl.FeldBeschreibung) ? dialog.Auswahl.BezeichnungGlobal : dialog.Auswahl.FeldBeschreibung;

			this.SaveCompensationMapping(compensationMapping);
		}

		/// <summary>
		/// Inserts an empty compensation mapping for the current integration and adds it to
		/// TableCompensationMapping; it returns null while AktIntegration has no key.
		/// </summary>
		public DataBridalorIntegrationPersonioCompensation NewCompensationMapping()
		{
			if (this.AktIntegration.BridalorIntegrationPersonioLfdNr < 1)
				return null;

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioCompensation = new DataBridalorIntegrationPersonioCompensation(),
			};
			request.BridalorIntegrationPersonioCompensation.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
			request.BridalorIntegrationPersonioCompensation.FkBridalorIntegrationPersonioLfdNr = this.AktIntegration.BridalorIntegrationPersonioLfdNr;

			LohnResult response = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationPersonioCompensation, request);
			request.BridalorIntegrationPersonioCompensation.CopyFrom(response?.BridalorIntegrationPersonioCompensation);

			this.TableCompensationMapping.Add(request.BridalorIntegrationPersonioCompensation);

			return request.BridalorIntegrationPersonioCompensation;
		}

		/// <summary>
		/// Reloads one compensation mapping from the server into the given object.
		/// </summary>
		public void SelectCompensationMapping(DataBridalorIntegrationPersonioCompensation compensationMapping)
		{
			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioCompensation = compensationMapping,
			};
			LohnResult response = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationPersonioCompensation, request);

			compensationMapping.CopyFrom(response?.BridalorIntegrationPersonioCompensation);
		}

		/// <summary>
		/// Writes a compensation mapping back; it is skipped for null or a record with a key below
		/// 1.
		/// </summary>
		public void SaveCompensationMapping(DataBridalorIntegrationPersonioCompensation compensationMapping)
		{
			if (compensationMapping == null || compensationMapping.BridalorIntegrationPersonioCompensationLfdNr < 1)
				return;

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioCompensation = compensationMapping,
			};
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationPersonioCompensation, request);
		}

		/// <summary>
		/// Deletes a compensation mapping after confirmation, saving the current integration first
		/// and reloading all details afterwards.
		/// </summary>
		public void RemoveCompensationMapping(DataBridalorIntegrationPersonioCompensation compensationMapping)
		{
			if (compensationMapping == null || compensationMapping.BridalorIntegrationPersonioCompensationLfdNr < 1 || !MyRadWindow.Confirm("GlobalHeader-ZuordnungLoeschen"))
				return;

			this.SaveIntegration(this.AktIntegration);

			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonioCompensation = compensationMapping,
			};
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationPersonioCompensation, request);

			this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
		}

		/// <summary>
		/// Sends the current integration with the ErstbestueckungDokumente command; the answer is
		/// not read and no list is reloaded here.
		/// </summary>
		public void ErstbestueckungDokumente()
		{
			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonio = this.AktIntegration,
			};
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExecuteBridalorIntegrationPersonioErstbestueckungDokumente, request);
		}

		/// <summary>
		/// Same as ErstbestueckungDokumente for the Fehlzeiten command, but also sends AktParamInit
		/// as its parameters.
		/// </summary>
		public void ErstbestueckungFehlzeiten()
		{
			LohnRequest request = new LohnRequest()
			{
				BridalorIntegrationPersonio = this.AktIntegration,
				BridalorIntegrationErstbestuecken = this.AktParamInit,
			};
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExecuteBridalorIntegrationPersonioErstbestueckungFehlzeiten, request);
		}

		/// <summary>
		/// Turns the two rights into cached flags and announces every dependent property, so
		/// controls bound to them are enabled or disabled again.
		/// </summary>
		public void CheckButtons()
		{
			// A missing rights object counts as no access, so both flags default to false.
			_isWriteAccess = this._zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#Personio#Schreiben") ?? false;
			_isErstbestueckung = this._zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#Personio#FehlzeitenErstbestueckung") ?? false;

			// IsReadOnly, IsReadWrite and IsEnabled are announced as well, because they also
			// depend on the key of AktIntegration.
			this.OnPropertyChanged(nameof(this.IsReadWrite));
			this.OnPropertyChanged(nameof(this.IsReadOnly));
			this.OnPropertyChanged(nameof(this.IsEnabled));
			this.OnPropertyChanged(nameof(this.IsWriteAccess));
			this.OnPropertyChanged(nameof(this.IsErstbestueckung));
		}

		/// <summary>
		/// Saving on exit also writes the selected document and field mapping rows, because
		/// SaveIntegration includes them.
		/// </summary>
		public void OnPageExit()
		{
			this.SaveIntegration(this.AktIntegration);
		}

		#region Properties
		public bool IsReadOnly
		{
			get
			{
				// Read only without write rights or while no integration is loaded; for example
				// with write rights and key 5 this is false, and with key 0 it is true.
				return !_isWriteAccess || (this.AktIntegration.BridalorIntegrationPersonioLfdNr == 0);
			}
		}

		public bool IsReadWrite
		{
			get
			{
				// Editable only with write rights and a saved current integration, for example
				// write rights and key 5 give true.
				return _isWriteAccess && (this.AktIntegration.BridalorIntegrationPersonioLfdNr > 0);
			}
		}

		public bool IsWriteAccess
		{
			get
			{
				return _isWriteAccess;
			}
		}

		/// <summary>
		/// True as soon as a saved integration is loaded, whatever the rights; IsReadWrite adds the
		/// write right on top of this.
		/// </summary>
		public bool IsEnabled
		{
			get
			{
				return (this.AktIntegration.BridalorIntegrationPersonioLfdNr > 0);
			}
		}

		public bool IsErstbestueckung
		{
			get
			{
				return _isErstbestueckung;
			}
		}

		/// <summary>
		/// Bound lists; the page reads them, and the picker dialogs get filtered copies of the
		/// value lists rather than the lists themselves, except the Personio document types, which
		/// are passed as they are.
		/// </summary>
		public RadObservableCollection<DataBridalorIntegrationPersonio> TableIntegrationen { get; set; }
		public RadObservableCollection<DataBridalorIntegrationPersonioFeld> TableFeldMappings { get; set; }
		public RadObservableCollection<DataPersonioFeld> TableFelderPersonio { get; set; }
		public RadObservableCollection<DataPersonioCompensationType> TableCompensationPersonio { get; set; }
		public RadObservableCollection<DataPersonioAbsenceType> TableAbsencePersonio { get; set; }
		public RadObservableCollection<DataPersonioDokumenttyp> TableDokumenttypenPersonio { get; set; }
		public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> TableFelderBridalor { get; set; }
		public RadObservableCollection<DataBridalorIntegrationPersonioFeldUeberleitung> TableFelderUeberleitung { get; set; }
		public RadObservableCollection<DataBridalorIntegrationPersonioDokument> TableDokumentMappings { get; set; }
		public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttypen { get; set; }
		public RadObservableCollection<DataBridalorIntegrationPersonioCompensation> TableCompensationMapping { get; set; }
		public RadObservableCollection<DataBridalorIntegrationPersonioAbsence> TableAbsenceMapping { get; set; }
		public RadObservableCollection<DataBridalorIntegrationFehlzeitenStamm> TableFehlzeitenBridalor { get; set; }
		/// <summary>
		/// Current integration; its key decides whether mappings can be added and what
		/// RefreshDetails and the Erstbestueckung commands send.
		/// </summary>
		public DataBridalorIntegrationPersonio AktIntegration { get; set; }
		public DataBridalorIntegrationErstbestuecken AktParamInit { get; set; }
		/// <summary>
		/// Owning page; used for its grids in SaveIntegration and for RefreshData after selects and
		/// deletes.
		/// </summary>
		public PageLohnEinstellungenIntegrationenPersonio Parent { get; set; }
#endregion
	}
}
