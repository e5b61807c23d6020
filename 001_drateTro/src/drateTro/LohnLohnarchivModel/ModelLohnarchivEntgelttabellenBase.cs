/*
 * Holds the entries of one date node and feeds them to the page's pivot data provider. Whenever
 * Werte or ParentPage changes and a page is set, a copy of Werte becomes the provider's items
 * source. Nothing is shown until ParentPage is assigned.
 */
using drateTro.Formatter;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Lohnarchiv;
using ReactiveUI;
using ReactiveUI.Primitives;
using System;
using System.Collections.Generic;
using Telerik.Pivot.Core;
using Telerik.Windows.Data;
using static privoRo.Global.MyGlobalEnums;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivEntgelttabellenBase : BindableBase
    {
		private RadObservableCollection<DataLohnarchivEntgelttabelle.DataWertBase> _werte;
		private PageLohnLohnarchivEntgelttabellen _parentPage;

		public ModelLohnarchivEntgelttabellenBase(List<DataLohnarchivEntgelttabelle.DataWertBase> werte)
		{
			// WhenAnyValue emits the current pair at once, while ParentPage is still null, and
			// again on each change of either property.
			this.WhenAnyValue(x => x.Werte, x => x.ParentPage).Subscribe((p) => 
			{
				RadObservableCollection<DataLohnarchivEntgelttabelle.DataWertBase> model = p.Property1;

				if (p.Property2 != null)
				{
					LocalDataSourceProvider dataProvider = this.ParentPage?.Resources["dataProvider"] as LocalDataSourceProvider;

					// Clearing ItemsSource and assigning the new copy inside DeferRefresh makes
					// the provider rebuild once when the block ends.
					using (dataProvider?.DeferRefresh())
					{
						dataProvider.ItemsSource = null;
						dataProvider.ItemsSource = new RadObservableCollection<DataLohnarchivEntgelttabelle.DataWertBase>(model);
					}
				}
			});

			// Assigned after subscribing, so the subscription sees this value.
			Werte = new RadObservableCollection<DataLohnarchivEntgelttabelle.DataWertBase>(werte);
		}

		public PageLohnLohnarchivEntgelttabellen ParentPage
        {
			get => _parentPage;
			set { SetProperty(ref _parentPage, value); }
		}

		public RadObservableCollection<DataLohnarchivEntgelttabelle.DataWertBase> Werte
		{
			get => _werte;
			set { SetProperty(ref _werte, value); }
		}
	}
}
