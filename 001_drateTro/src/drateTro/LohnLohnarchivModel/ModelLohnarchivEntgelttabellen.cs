/*
 * Backs the wage-table archive page. A reactive command loads all wage tables from the web API and
 * selects the first one. Each selection rebuilds a tree of three structure kinds, and each kind
 * lists the distinct days on which its entries become valid. When a day node is passed to
 * UpdateContent, the matching entries are copied, formatted for display and wrapped in a content
 * view model that is then given the parent page. BeginRefresh reloads only for child-page refresh
 * actions.
 */
using drateTro.Formatter;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.WebApi;
using privoRo;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Lohnarchiv;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using ReactiveUI;
using ReactiveUI.Primitives;
using Telerik.Windows.Data;
using static privoRo.Global.MyGlobalEnums;
using ReactiveUI.Primitives.Signals;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivEntgelttabellen : ModelLohnarchivBase
    {
		/// <summary>
		/// Kind of a tree node. A StrukturDatum of kind Keine matches no case in UpdateContent, so
		/// the shown content stays as it was.
		/// </summary>
		public enum eTarifstruktur
		{
			Keine,
			AutomatischeStufenSpruenge,
			Gehalt,
			Stundenlohn,
		}
		/// <summary>
		/// Top-level tree node: the labelled choice for one structure kind plus its child dates.
		/// GueltigAb raises change notification, so a replaced list is announced.
		/// </summary>
		public class Struktur : BindableBase
		{
			public DataComboboxAuswahl<eTarifstruktur> Auswahl { get; set; }
			public RadObservableCollection<StrukturDatum> GueltigAb
			{
				get => _gueltigAb;
				set { SetProperty(ref _gueltigAb, value); }
			}

			private RadObservableCollection<StrukturDatum> _gueltigAb;

			public Struktur()
			{
				GueltigAb = new RadObservableCollection<StrukturDatum>();
			}
		}
		/// <summary>
		/// Leaf node holding a calendar day and its kind, which UpdateContent uses to pick the
		/// entries to show.
		/// </summary>
		public class StrukturDatum
		{
			public DateTime Datum { get; set; }
			public eTarifstruktur Struktur { get; set; }
		}

		public PageLohnLohnarchivEntgelttabellen ParentPage;
		private MyZugriffsrechte _zugriffsrechte;
		private ModelLohnarchivEntgelttabellenBase _contentViewModel;
		private DataLohnarchivEntgelttabelle _selectedEntgelttabelle;
		private RadObservableCollection<Struktur> _tableStrukturen;

		static private MyCurrencyFormatter _currencyFormatter;
		/// <summary>
		/// Created on first use and shared by all instances.
		/// </summary>
		private static MyCurrencyFormatter CurrencyFormatter => _currencyFormatter ?? (_currencyFormatter = new MyCurrencyFormatter());
        public ReactiveCommand<RxVoid, LohnResult> CommandSelectAllLohnarchivEntgelttabelle { get; }

        public ModelLohnarchivEntgelttabellen()
        {
			_zugriffsrechte = new MyZugriffsrechte();

			TableEntgelttabellen = new RadObservableCollection<DataLohnarchivEntgelttabelle>();

			// These three node objects are created once and reused for every selection; only their
			// date lists are replaced.
			DefaultStrukturen = new List<Struktur>()
			{
				new Struktur()
				{
					Auswahl = new DataComboboxAuswahl<eTarifstruktur>() {Wert = eTarifstruktur.AutomatischeStufenSpruenge, Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-AutomatischeStufenSprünge")}
				},
				new Struktur()
				{
					Auswahl = new DataComboboxAuswahl<eTarifstruktur>() {Wert = eTarifstruktur.Gehalt, Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-Gehalt")}
				},
				new Struktur()
				{
					Auswahl = new DataComboboxAuswahl<eTarifstruktur>() {Wert = eTarifstruktur.Stundenlohn, Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-Stundenlohn")}
				}
			};

			// Runs on every change of SelectedEntgelttabelle, including its current value at
			// subscription. It clears the detail view and then rebuilds the tree; a null table
			// leaves an empty tree.
			this.WhenAnyValue(x => x.SelectedEntgelttabelle).Subscribe((entgelttabelle) =>
			{
				this.ContentViewModel = null;

				// Replaced rather than cleared, so the setter raises a property change.
				this.TableStrukturen = new RadObservableCollection<Struktur>();

				if (entgelttabelle != null)
				{
					foreach (Struktur s in this.DefaultStrukturen)
					{
						// Resets the reused node's dates so days from the previously selected
						// table do not remain.
						s.GueltigAb = new RadObservableCollection<StrukturDatum>();
						this.TableStrukturen.Add(s);
					}

					// Each lookup expects DefaultStrukturen to contain a node of that kind.
					// Entries are grouped by the date part of GueltigAb, so times are dropped and
					// same-day entries merge: three entries on two different days give two child
					// nodes in ascending order.
					Struktur stufen = this.TableStrukturen.FirstOrDefault(x => x.Auswahl.Wert == eTarifstruktur.AutomatischeStufenSpruenge);
					foreach (var v in entgelttabelle.Hoeherstufungen.GroupBy(x => x.GueltigAb.Date).Select(x => x.Key).OrderBy(x => x))
					{
						stufen.GueltigAb.Add(new StrukturDatum() { Datum = v, Struktur = eTarifstruktur.AutomatischeStufenSpruenge });
					}

					Struktur gehaelter = this.TableStrukturen.FirstOrDefault(x => x.Auswahl.Wert == eTarifstruktur.Gehalt);
					foreach (var v in entgelttabelle.Gehaelter.GroupBy(x => x.GueltigAb.Date).Select(x => x.Key).OrderBy(x => x))
					{
						gehaelter.GueltigAb.Add(new StrukturDatum() { Datum = v, Struktur = eTarifstruktur.Gehalt });
					}

					Struktur loehne = this.TableStrukturen.FirstOrDefault(x => x.Auswahl.Wert == eTarifstruktur.Stundenlohn);
					foreach (var v in entgelttabelle.Stundenloehne.GroupBy(x => x.GueltigAb.Date).Select(x => x.Key).OrderBy(x => x))
					{
						loehne.GueltigAb.Add(new StrukturDatum() { Datum = v, Struktur = eTarifstruktur.Stundenlohn });
					}
				}

				// Expands after rebuilding so the new date nodes are visible; skipped while no
				// page is attached.
				this.ParentPage?.treeViewEntgeltTabellen.ExpandAll();
			});

			// The request carries no parameters and asks for all archived wage tables;
			// Signal.Start wraps the call in an observable.
			CommandSelectAllLohnarchivEntgelttabelle = ReactiveCommand.CreateFromObservable(() =>
			{
				return Signal.Start(() =>
				{
					LohnRequest request = new LohnRequest();
					return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnarchivEntgelttabelle, request);
				});
			});

			// Results are applied on the main thread because they change bound collections. If no
			// tables come back, the list is emptied but SelectedEntgelttabelle is not touched.
			CommandSelectAllLohnarchivEntgelttabelle.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((result) =>
			{
				this.TableEntgelttabellen.Clear();
				this.TableEntgelttabellen.AddRange(result.LohnarchivEntgelttabelle);
				if (this.TableEntgelttabellen.Count > 0)
				{
					this.SelectedEntgelttabelle = this.TableEntgelttabellen.FirstOrDefault();
				}

				this.ParentPage?.treeViewEntgeltTabellen.ExpandAll();
			});
		}

		/// <summary>
		/// Filters the selected table's list for the node's kind to entries whose GueltigAb falls
		/// on the node's day. It formats copies of them and shows them in a new content view model.
		/// A null node or no selected table changes nothing.
		/// </summary>
		internal void UpdateContent(StrukturDatum strukturDatum)
		{
			if (strukturDatum != null && this.SelectedEntgelttabelle != null)
			{

				switch (strukturDatum.Struktur)
				{
					case eTarifstruktur.AutomatischeStufenSpruenge:
						{
							List<DataLohnarchivEntgelttabelle.DataWertBase> werte = new List<DataLohnarchivEntgelttabelle.DataWertBase>();
							var query = this.SelectedEntgelttabelle.Hoeherstufungen.Where(x => x.GueltigAb.Date == strukturDatum.Datum).ToList();
							foreach (var v in query)
							{
								werte.Add(this.CreateWertBase(v));
							}
							this.ContentViewModel = new ModelLohnarchivEntgelttabellenBase(werte);

							break;
						}
					case eTarifstruktur.Gehalt:
						{
							List<DataLohnarchivEntgelttabelle.DataWertBase> werte = new List<DataLohnarchivEntgelttabelle.DataWertBase>();
							var query = this.SelectedEntgelttabelle.Gehaelter.Where(x => x.GueltigAb.Date == strukturDatum.Datum).ToList();
							foreach (var v in query)
							{
								werte.Add(this.CreateWertBase(v));
							}
							this.ContentViewModel = new ModelLohnarchivEntgelttabellenBase(werte);

							break;
						}
					case eTarifstruktur.Stundenlohn:
						{
							List<DataLohnarchivEntgelttabelle.DataWertBase> werte = new List<DataLohnarchivEntgelttabelle.DataWertBase>();
							var query = this.SelectedEntgelttabelle.Stundenloehne.Where(x => x.GueltigAb.Date == strukturDatum.Datum).ToList();
							foreach (var v in query)
							{
								werte.Add(this.CreateWertBase(v));
							}
							this.ContentViewModel = new ModelLohnarchivEntgelttabellenBase(werte);

							break;
						}
				}

				// The content model pushes data to the page's provider only once it has a page, so
				// the page is set right after construction.
				if (this.ContentViewModel != null)
				{
					this.ContentViewModel.ParentPage = this.ParentPage;
				}
			}
		}

		/// <summary>
		/// Returns a copy, so the formatted DisplayWert leaves the stored entry unchanged. Betrag
		/// runs the raw value through the currency formatter, and Monate appends the translated
		/// word for months. Any other format keeps the copied value.
		/// </summary>
		private DataLohnarchivEntgelttabelle.DataWertBase CreateWertBase(DataLohnarchivEntgelttabelle.DataWertBase wert)
		{
			DataLohnarchivEntgelttabelle.DataWertBase result = new DataLohnarchivEntgelttabelle.DataWertBase();
			result.CopyFrom(wert);

			switch (wert?.DisplayWertFormatierung)
			{
				case eSpalteFormatierung.Betrag:
					result.DisplayWert = CurrencyFormatter.Convert(wert.DisplayWert, null, null, null).ToString();
					break;
				case eSpalteFormatierung.Monate:
					result.DisplayWert = wert.DisplayWert + " " + MyGlobal.GetTranslation("GlobalHeader-Monate");
					break;
			}

			return result;
		}

		/// <summary>
		/// Execute is subscribed so the command actually runs; its results are handled by the
		/// subscription set up in the constructor.
		/// </summary>
		public override void BeginRefresh()
		{
			if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
			{
				CommandSelectAllLohnarchivEntgelttabelle.Execute().Subscribe();
			}
		}

		public override void EndRefresh()
		{
		}

		public override void OnPageExit()
		{
		}

		/// <summary>
		/// Detail view for the chosen date. It is null after each change of selection until
		/// UpdateContent sets it.
		/// </summary>
		public ModelLohnarchivEntgelttabellenBase ContentViewModel
        {
			get => _contentViewModel;
			set { SetProperty(ref _contentViewModel, value); }
		}

		public DataLohnarchivEntgelttabelle SelectedEntgelttabelle
		{
			get => _selectedEntgelttabelle;
			set { SetProperty(ref _selectedEntgelttabelle, value); }
		}

		public RadObservableCollection<DataLohnarchivEntgelttabelle> TableEntgelttabellen { get; set; }
		public RadObservableCollection<Struktur> TableStrukturen
		{
			get => _tableStrukturen;
			set { SetProperty(ref _tableStrukturen, value); }
		}
		/// <summary>
		/// The three nodes shown for every selected table, in the order: automatic step increases,
		/// salary, hourly wage.
		/// </summary>
		public List<Struktur> DefaultStrukturen { get; set; }
	}
}
