/*
 * Runs the access-rights page for the firm's clients by loading clients, the logins assigned to
 * the selected client, role master data and all logins from the web API, then presenting them
 * through bindable collections. Refresh happens in two steps: BeginRefresh touches only the
 * private lists and the web API, and EndRefresh copies those lists into the bound collections and
 * rebuilds the grid's role columns and the role checkboxes on Parent. Both steps act only when
 * BackgroundAction is RefreshMain, and Parent must be set before EndRefresh runs. The other public
 * methods each send commands for the current AktMandant: assigning, creating and removing logins,
 * toggling roles, sending initial passwords, printing or deleting access barcodes and importing
 * phone numbers from Excel.
 */
using GemBox.Spreadsheet;
using drateTro.ExtrasPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using GdPicture14;
using privoRo.Excel;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.ExtrasModel
{
	public class ModelExtrasZugriffsrechteKanzlei : BindableBase, IMyExtrasModel
	{
		/// <summary>
		/// Staging lists filled by BeginRefresh; EndRefresh copies them into the bindable
		/// collections whose fields end in 1.
		/// </summary>
		private readonly List<DataExtrasMandantKurzform> _tableMandantenKurzform;
		private readonly List<DataExtrasZugriffLogin> _tableZugriffLogin;
		private readonly List<DataExtrasLoginKurzform> _tableLoginKurzform;
		private readonly List<DataExtrasRollenstammdaten> _tableRollenstammdaten;

		//<!--Accessors-->
		private DataExtrasMandantKurzform _aktMandant;
		private RadObservableCollection<DataExtrasRollenstammdaten> _tableRollenstammdaten1;
		private RadObservableCollection<DataExtrasMandantKurzform> _tableMandantenKurzform1;
		private RadObservableCollection<DataExtrasLoginKurzform> _tableLoginKurzform1;
		private RadObservableCollection<DataExtrasZugriffLogin> _tableZugriffLogin1;
		private PageExtrasZugriffsrechteKanzlei _parent;
		private MyExtrasPage.eAction _backgroundAction;
		//<END />

		public ModelExtrasZugriffsrechteKanzlei()
		{
			//Listen
			_tableMandantenKurzform = new List<DataExtrasMandantKurzform>();
			_tableZugriffLogin = new List<DataExtrasZugriffLogin>();
			_tableLoginKurzform = new List<DataExtrasLoginKurzform>();
			_tableRollenstammdaten = new List<DataExtrasRollenstammdaten>();

			TableRollenstammdaten = new RadObservableCollection<DataExtrasRollenstammdaten>();
			TableMandantenKurzform = new RadObservableCollection<DataExtrasMandantKurzform>();
			TableZugriffLogin = new RadObservableCollection<DataExtrasZugriffLogin>();
			TableLoginKurzform = new RadObservableCollection<DataExtrasLoginKurzform>();

			// An empty client object lets BeginRefresh read MandantLfdNr without a null check;
			// while that number is not above zero, the client-specific query is skipped.
			AktMandant = new DataExtrasMandantKurzform();
		}

		public void BeginRefresh()
		{
			if (BackgroundAction == MyExtrasPage.eAction.RefreshMain)
			{
				// Clearing before the requests means a null result or a missing part leaves an
				// empty list instead of data from the previous refresh.
				_tableMandantenKurzform.Clear();
				_tableLoginKurzform.Clear();
				_tableZugriffLogin.Clear();
				_tableRollenstammdaten.Clear();

				ExtrasRequest request = new ExtrasRequest();
				ExtrasResult result = WebApiExtras.Execute(ExtrasRequest.eCommand.SelectMandantenKanzlei, request);

				if ((result != null) && (result.ExtrasMandantenKurzform != null)) _tableMandantenKurzform.AddRange(result.ExtrasMandantenKurzform);

				// Assigned logins and role master data come only for a selected client; otherwise
				// both stay empty, so EndRefresh hides every role column and builds no checkboxes.
				if (AktMandant.MandantLfdNr > 0)
				{
					request = new ExtrasRequest { MandantLfdNrRequest = AktMandant.MandantLfdNr };
					result = WebApiExtras.Execute(ExtrasRequest.eCommand.SelectZugriffLogin, request);
					if ((result != null) && (result.ExtrasZugriffLogin != null)) _tableZugriffLogin.AddRange(result.ExtrasZugriffLogin);
					if ((result != null) && (result.ExtrasRollenstammdaten != null)) _tableRollenstammdaten.AddRange(result.ExtrasRollenstammdaten);
				}

				request = new ExtrasRequest();
				// Fetches every login regardless of client; EndRefresh keeps only those not yet
				// assigned to the current client.
				result = WebApiExtras.Execute(ExtrasRequest.eCommand.SelectAllZugriffLogin, request);
				if ((result != null) && (result.ExtrasLoginKurzform != null)) _tableLoginKurzform.AddRange(result.ExtrasLoginKurzform);
			}
		}

		public void EndRefresh()
		{
			if (BackgroundAction == MyExtrasPage.eAction.RefreshMain)
			{
				// TableLoginKurzform is not bulk-filled like the other three; the filter loop
				// below refills it.
				TableMandantenKurzform.Clear();
				TableZugriffLogin.Clear();
				TableRollenstammdaten.Clear();
				TableLoginKurzform.Clear();

				TableMandantenKurzform.AddRange(_tableMandantenKurzform);
				TableZugriffLogin.AddRange(_tableZugriffLogin);
				TableRollenstammdaten.AddRange(_tableRollenstammdaten);

				//Spalten in Tabelle _zugriffLogin aktualisieren
				for (int i = 0; i < 30; ++i)
				{
					if (Parent.GridZugriffLogin.Columns[i + 6] is GridViewCheckBoxColumn column)
					{
						if (i < _tableRollenstammdaten.Count)
						{
							column.IsVisible = true;
							column.Header = "G" + _tableRollenstammdaten[i].Nummer.ToString("00");
						}
						else column.IsVisible = false;
					}
				}

				//Liste über alle bereits zugeordneten Benutzer
				List<int> zugriffLoginlfdNr = new List<int>();
				foreach (DataExtrasZugriffLogin zugriffLogin in _tableZugriffLogin)
				{
					zugriffLoginlfdNr.Add(zugriffLogin.ZugriffLoginLfdNr);
				}

				//Liste über alle nicht zugeordn ete Benutzer
				foreach (DataExtrasLoginKurzform loginKurzform in _tableLoginKurzform)
				{
					// Only logins not yet assigned to the client go into TableLoginKurzform, the
					// candidates for AddUser.
					if (!zugriffLoginlfdNr.Contains(loginKurzform.ZugriffLoginLfdNr)) TableLoginKurzform.Add(loginKurzform);
				}

				//Checkboxen für Rolle
				CreateCheckboxes();
			}
		}

		private void CreateCheckboxes()
		{
			// rolle counts the position and not the role Nummer. The n-th role binds to IsRolle0n
			// of the selected row, while Tag keeps Nummer for the server. Example: roles numbered
			// 3 and 8 bind to IsRolle01 and IsRolle02 with Tags 3 and 8, matching the column order
			// above.
			int rolle = 1;
			Style style = Parent.StackRollen.FindResource("MyCheckBoxStyle1") as Style;
			// Each refresh rebuilds the checkboxes from scratch, so the old ones and their Click
			// handlers are dropped.
			Parent.StackRollen.Children.Clear();

			foreach (DataExtrasRollenstammdaten data in _tableRollenstammdaten)
			{
				// ElementName resolves in Parent's name scope, so each checkbox follows whichever
				// row is selected in GridZugriffLogin.
				Binding binding = new Binding
				{
					Path = new PropertyPath("SelectedItem.IsRolle" + rolle.ToString("00")),
					ElementName = "GridZugriffLogin",
				};

				CheckBox checkbox = new CheckBox
				{
					Height = 35,
					Content = data.Kurzname,
					Tag = data.Nummer,
					Style = style,
				};
				// Click fires only on user interaction, not when the binding changes IsChecked
				// after a new selection, so moving through the grid sends no updates.
				checkbox.Click += CheckboxRolle_Click;
				// IsChecked binds two-way by default, so a click also writes the new value into
				// the selected row's IsRolle property.
				checkbox.SetBinding(ToggleButton.IsCheckedProperty, binding);

				Parent.StackRollen.Children.Add(checkbox);

				++rolle;
			}
		}

		private void CheckboxRolle_Click(object sender, RoutedEventArgs e)
		{
			CheckBox cb = sender as CheckBox;
			DataExtrasZugriffLogin data = Parent.GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin;

			// Nothing is sent when no row is selected.
			if ((cb == null) || (data == null)) return;

			// Flag is the checked state after the click, and the unboxing cast of Tag requires the
			// role Nummer to be an int.
			ExtrasRequest request = new ExtrasRequest
			{
				Rolle = (int)cb.Tag,
				Flag = cb.IsChecked.Value,
				MandantLfdNrRequest = AktMandant.MandantLfdNr,
				ZugriffLoginLfdNr = data.ZugriffLoginLfdNr,
				MandantMitarbeiterLfdNr = data.InternetMandantMitarbeiterLfdNr,
			};

			// The result is ignored and nothing is reloaded; the grid row already holds the new
			// value through the binding.
			WebApiExtras.Execute(ExtrasRequest.eCommand.UpdateZugriffLoginMandant, request);
		}

		public void Register(DataExtrasZugriffLogin data, string funktelefon, int rolle)
		{
			// Sends an initial password for one employee to the given phone with the given role;
			// null data sends nothing and the result is ignored.
			if (data == null) return;

			ExtrasRequest request = new ExtrasRequest
			{
				MandantLfdNrRequest = AktMandant.MandantLfdNr,
				MandantMitarbeiterLfdNr = data.InternetMandantMitarbeiterLfdNr,
				Funktelefon = funktelefon,
				Rolle = rolle
			};

			WebApiExtras.Execute(ExtrasRequest.eCommand.SendInitialPassword, request);
		}

		public void ImportExcel(string dateiname)
		{
			try
			{
				RadObservableCollection<DataExtrasZugriffLogin2> collectionZL2 = new RadObservableCollection<DataExtrasZugriffLogin2>();

				XlsxLoadOptions loadOption = new XlsxLoadOptions();
				// Only the first worksheet is read; a file that cannot be loaded ends in the catch
				// block below.
				ExcelFile listeExcel = ExcelFile.Load(dateiname, loadOption);

				foreach (ExcelRow row in listeExcel.Worksheets[0].Rows)
				{
					// Column A holds the employee number, and rows below 1 are skipped.
					int mitarbeiternummer = row.Cells[0].GetInt();
					if (mitarbeiternummer >= 1)
					{
						DataExtrasZugriffLogin zugriffLogin = null;

						//Datensatz suchen
						foreach (DataExtrasZugriffLogin data in TableZugriffLogin)
						{
							// Only records without a login (number not above zero) and without an
							// SMS phone qualify; if several match, the last one wins.
							if ((data.Mitarbeiternummer == mitarbeiternummer) && (data.ZugriffLoginLfdNr <= 0) && string.IsNullOrWhiteSpace(data.SmsFunktelefon)) zugriffLogin = data;
						}

						if (zugriffLogin != null)
						{
							//gleichen Datensatz nicht doppelt anlegen
							bool gefunden = false;
							// An employee number repeated in the sheet keeps only its first row.
							foreach (DataExtrasZugriffLogin2 dataZL2 in collectionZL2)
							{
								if (dataZL2.Mitarbeiternummer == zugriffLogin.Mitarbeiternummer) gefunden = true;
							}

							if (!gefunden)
							{
								DataExtrasZugriffLogin2 neu = new DataExtrasZugriffLogin2
								{
									InternetMandantMitarbeiterLfdNr = zugriffLogin.InternetMandantMitarbeiterLfdNr,
									MitarbeiterKurzname = zugriffLogin.MitarbeiterKurzname,
									Mitarbeiternummer = zugriffLogin.Mitarbeiternummer,
									ExcelNachname = row.Cells[1].GetString().Trim(),
									ExcelVorname = row.Cells[2].GetString().Trim(),
									ExcelFunktelefon = row.Cells[3].GetString().Trim().Replace(" ", ""),
									ExcelEmail = row.Cells[4].GetString().Trim()
								};

								// Rows with neither a phone nor an email are dropped.
								if (!string.IsNullOrWhiteSpace(neu.ExcelFunktelefon) || !string.IsNullOrWhiteSpace(neu.ExcelEmail))
								{
									// Rebuilds the name as "Nachname, Vorname (Nr)" and compares
									// it with MitarbeiterKurzname ignoring case; "Abc, Def (12)"
									// against "abc, def (12)" stays transparent, and any mismatch
									// marks the row red for the check dialog.
									if ((neu.ExcelNachname + ", " + neu.ExcelVorname + " (" + neu.Mitarbeiternummer.ToString() + ")").ToLower() == zugriffLogin.MitarbeiterKurzname.ToLower()) neu.RowBackground = MyGlobalEnums.eColor.Transparent;
									else neu.RowBackground = MyGlobalEnums.eColor.Rot;

									collectionZL2.Add(neu);
								}
							}
						}
					}
				}

				DlgMobilnummernPruefen dialog = new DlgMobilnummernPruefen(collectionZL2, TableRollenstammdaten);
				dialog.ShowDialog();
				// Cancelling the dialog ends the import before anything is written.
				if (!dialog.IsOk) return;

				//Rückschreibe info-E-Mail und Funktelefon in den Mitarbeiterstamm
				foreach (DataExtrasZugriffLogin2 dataZL2 in collectionZL2)
				{
					//nur Rückschreiben, wenn Daten aus Importdatei vorhanden sind
					if (!string.IsNullOrWhiteSpace(dataZL2.ExcelEmail) || !string.IsNullOrWhiteSpace(dataZL2.ExcelFunktelefon))
					{
						// Phone and email are sent together, so an empty value from the sheet is
						// sent as it stands.
						LohnRequest lr = new LohnRequest
						{
							MandantMitarbeiterStamm = new DataLohnMandantMitarbeiterStamm
							{
								FkMandantLfdNr = AktMandant.MandantLfdNr,
								FkInternetMandantMitarbeiterLfdNr = dataZL2.InternetMandantMitarbeiterLfdNr,
								Handynummer = dataZL2.ExcelFunktelefon,
								EmailAdresse = dataZL2.ExcelEmail
							},
						};
						WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterHelpdeskFunktelefonEmail, lr);
					}
				}

				//SMS und Mail versenden, wenn eine Funktelefonnummer importiert wurde
				bool sendMessages = false;
				// A second pass after all write-backs: only entries with a phone get an initial
				// password, using the one role chosen in the dialog, while email-only entries are
				// just updated.
				foreach (DataExtrasZugriffLogin2 dataZL2 in collectionZL2)
				{
					if (!string.IsNullOrWhiteSpace(dataZL2.ExcelFunktelefon))
					{
						ExtrasRequest request = new ExtrasRequest
						{
							MandantLfdNrRequest = AktMandant.MandantLfdNr,
							MandantMitarbeiterLfdNr = dataZL2.InternetMandantMitarbeiterLfdNr,
							Funktelefon = dataZL2.ExcelFunktelefon,
							Rolle = dialog.Rolle
						};

						WebApiExtras.Execute(ExtrasRequest.eCommand.SendInitialPassword, request);

						sendMessages = true;
					}
				}

				// The message depends on whether at least one initial password was sent.
				if (sendMessages) MyRadWindow.AlertAsync("GlobalHeader-RegistrierungenVersendet");
				else MyRadWindow.AlertAsync("GlobalHeader-DatenWurdenAktualisiert");
			}
			catch (Exception e)
			{
				// Any exception from loading, the dialog or the web calls ends the import; updates
				// sent before it stay in effect.
				DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), e);
			}
		}

		public void AddUser(DataExtrasLoginKurzform login)
		{
			// Assigns an existing login to the current client; a null login sends nothing.
			if (login == null) return;

			ExtrasRequest request = new ExtrasRequest
			{
				MandantLfdNrRequest = AktMandant.MandantLfdNr,
				ZugriffLoginLfdNr = login.ZugriffLoginLfdNr
			};

			WebApiExtras.Execute(ExtrasRequest.eCommand.InsertZugriffLogin, request);
		}

		public void RemoveUser(DataExtrasZugriffLogin user)
		{
			// Sends both the login and the employee number so the server can remove the assignment
			// for this client.
			if (user == null) return;

			ExtrasRequest request = new ExtrasRequest
			{
				MandantLfdNrRequest = AktMandant.MandantLfdNr,
				ZugriffLoginLfdNr = user.ZugriffLoginLfdNr,
				MandantMitarbeiterLfdNr = user.InternetMandantMitarbeiterLfdNr
			};

			WebApiExtras.Execute(ExtrasRequest.eCommand.DeleteZugriffLogin, request);
		}

		public string CreateLogin(DataExtrasZugriffLogin user)
		{
			// Returns an error text, or an empty string on success, so callers test for empty.
			if ((user == null) || string.IsNullOrWhiteSpace(user.LoginName)) return "Benutzername fehlt!";

			ExtrasRequest request = new ExtrasRequest
			{
				MandantLfdNrRequest = AktMandant.MandantLfdNr,
				ZugriffLogin = user
			};

			// A login number of 0 means the login is new and is created; any other value updates
			// it. Only DoppelterDatensatz counts as an error, and every other status counts as
			// success.
			if (user.ZugriffLoginLfdNr == 0)
			{
				if (WebApiExtras.Execute(ExtrasRequest.eCommand.CreateZugriffLogin, request).Status == ExtrasResult.eStatus.DoppelterDatensatz) return "Benutzername bereits vorhanden!";
			}
			else
			{
				if (WebApiExtras.Execute(ExtrasRequest.eCommand.UpdateZugriffLogin, request).Status == ExtrasResult.eStatus.DoppelterDatensatz) return "Benutzername bereits vorhanden!";
			}

			return string.Empty;
		}

		public void OnBarcode(DataExtrasZugriffLogin user)
		{
			if (user == null) return;

			// When ImageBarcode is "blank16", the barcode is generated and printed at once without
			// the menu.
			if (user.ImageBarcode == "blank16") GenerateBarcode(user, false);
			else
			{
				DlgAuswahl dialog = new DlgAuswahl("GlobalHeader-AuswahlBarcode");
				dialog.AddMenuItem("GlobalHeader-BarcodeDrucken", 1, true);
				dialog.AddMenuItem("GlobalHeader-BarcodeNeuGenerieren", 2, true);
				dialog.AddMenuItem("GlobalHeader-BarcodeLoeschen", 3, true);
				dialog.ShowDialog();

				// Any other choice, such as closing the menu, does nothing here, but the refresh
				// below still runs.
				switch (dialog.Auswahl)
				{
					case 1:
						GenerateBarcode(user, false);
						break;
					case 2:
						GenerateBarcode(user, true);
						break;
					case 3:
						RemoveBarcode(user);
						break;
				}
			}

			// Reloads the page so barcode changes show in the grid.
			Parent.RefreshData(MyExtrasPage.eAction.RefreshMain);
		}

		private void GenerateBarcode(DataExtrasZugriffLogin user, bool forceUpdate)
		{
			// QueryParamKey1 carries the login and QueryParamKey2 the client; forceUpdate is true
			// only for menu choice 2.
			LohnRequest request = new LohnRequest
			{
				QueryParamKey1 = user.ZugriffLoginLfdNr,
				QueryParamKey2 = AktMandant.MandantLfdNr,
				InternetMandantMitarbeiterLfdNr = user.InternetMandantMitarbeiterLfdNr,
				QueryParamBool1 = forceUpdate
			};

			LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectOrCreateKeyForMobileAccess, request);

			// Without returned content nothing is printed and no message is shown.
			if (result?.Content == null) return;

			using (MemoryStream mem = new MemoryStream(result.Content))
			{
				GdPicturePDF picture1 = new GdPicturePDF();
				picture1.LoadFromStream(mem, false);
				int pageCount = picture1.GetPageCount();
				// An empty PDF is not printed.
				if (pageCount == 0) return;

				//die ganze Seite drucken
				picture1.PrintSetFromToPage(1, pageCount);
				picture1.PrintSetAutoRotation(true);

				// PrintDialog returns false on cancel or on failure; the Aborted status marks a
				// cancel, so only other statuses are shown as errors.
				if (picture1.PrintDialog() == false) //return true für Ok oder False für cancel Information
				{
					if (picture1.GetStat() != GdPictureStatus.Aborted)
					{
						MyRadWindow.AlertAsync("Error: " + picture1.GetStat().ToString(), true);
					}
				}
				picture1.CloseDocument();
			}
		}

		private void RemoveBarcode(DataExtrasZugriffLogin user)
		{
			LohnRequest request = new LohnRequest
			{
				QueryParamKey1 = user.ZugriffLoginLfdNr,
				QueryParamKey2 = AktMandant.MandantLfdNr
			};

			// Removes the key for this login and client; OnBarcode refreshes afterwards.
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveKeyForMobileAccess, request);
		}

		public void RemoveDongle(DataExtrasZugriffLogin user)
		{
			if (user == null) return;

			// Sends only the login number inside a fresh object.
			var lr = new LohnRequest
			{
				ZugriffLogin = new DataExtrasZugriffLogin
				{
					ZugriffLoginLfdNr = user.ZugriffLoginLfdNr
				}
			};
			var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveZugriffLoginMeldavia, lr);
			// A success message appears only when the result reports no error; otherwise nothing
			// is shown.
			if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
				MyRadWindow.Alert("GlobalHeader-MeldaviaDongleWurdeEntfernt");
		}

		//<!--Accessors-->
		public DataExtrasMandantKurzform AktMandant
		{
			get => _aktMandant;
			// Setters go through SetProperty so bound views get change notifications.
			set => SetProperty(ref _aktMandant, value);
		}

		public RadObservableCollection<DataExtrasRollenstammdaten> TableRollenstammdaten
		{
			get => _tableRollenstammdaten1;
			set => SetProperty(ref _tableRollenstammdaten1, value);
		}

		public RadObservableCollection<DataExtrasMandantKurzform> TableMandantenKurzform
		{
			get => _tableMandantenKurzform1;
			set => SetProperty(ref _tableMandantenKurzform1, value);
		}

		public RadObservableCollection<DataExtrasLoginKurzform> TableLoginKurzform
		{
			get => _tableLoginKurzform1;
			set => SetProperty(ref _tableLoginKurzform1, value);
		}

		public RadObservableCollection<DataExtrasZugriffLogin> TableZugriffLogin
		{
			get => _tableZugriffLogin1;
			set => SetProperty(ref _tableZugriffLogin1, value);
		}

		public PageExtrasZugriffsrechteKanzlei Parent
		{
			get => _parent;
			set => SetProperty(ref _parent, value);
		}

		public MyExtrasPage.eAction BackgroundAction
		{
			get => _backgroundAction;
			set => SetProperty(ref _backgroundAction, value);
		}
		//<END />
	}
}
