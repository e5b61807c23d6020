/*
 * Lets the user pick one entry from MySession.ListeMandanten in a filterable grid and hands the
 * pick back through Auswahl, which stays null on cancel. Each change to SearchFilter rebuilds
 * TableFilter from TableMitarbeiter. Arrow keys in the filter box move the grid's current item.
 * Row activation, Enter or the select button end the dialog with a choice.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Session;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.Session;

public partial class DlgMandantAuswaehlen : MyRadWindowBase
{
   public DlgMandantAuswaehlen()
   {
      InitializeComponent();
      Auswahl = null;
      Owner = (System.Windows.Controls.ContentControl)Application.Current.MainWindow;
      GridAuswahl.RowActivated += GridAuswahl_RowActivated;


      // TableMitarbeiter keeps the full unfiltered list, and TableFilter starts as a copy of it so
      // every entry shows before any filter text is typed.
      TableMitarbeiter =
         MySession.ListeMandanten;

      TableFilter.AddRange(MySession.ListeMandanten);

      WindowBaseShadowEx.SetIsShadow(this, true);
      Loaded += DlgMandantAuswaehlen_Loaded;

      // Bindings resolve against this dialog's own properties, such as TableFilter and
      // SearchFilter.
      DataContext = this;

      MyRadWindow.MyResizeToPercent(this, Application.Current.MainWindow, 60);
      PreviewKeyDown += DlgMandantAuswaehlen_PreviewKeyDown;

      TbFilter.PreviewKeyDown += TbFilter_PreviewKeyDown;
   }


   /// <summary>
   /// An entry matches when SearchFilter occurs in its Mandantennummer as text or in
   /// BezeichnungBetrieb, ignoring case under the current culture. An empty filter matches every
   /// entry because IndexOf of an empty string returns 0. Example: the filter "20" keeps number
   /// 1203 and drops 1103.
   /// </summary>
   internal void OnFilterChanged()
   {
      var filterList = new RadObservableCollection<SessionDataMandant>();
      foreach (var t in TableMitarbeiter)
      {
         // A null BezeichnungBetrieb gives a null comparison, which counts as false, so such an
         // entry can still match on its number alone.
         if (t.Mandantennummer.ToString().IndexOf(SearchFilter, StringComparison.CurrentCultureIgnoreCase) > -1 ||
             t.BezeichnungBetrieb?.IndexOf(SearchFilter, StringComparison.CurrentCultureIgnoreCase) > -1)
         {
            filterList.Add(t);
         }
      }

      // A new collection is assigned instead of editing the old one, so the grid's list changes
      // through the property setter.
      TableFilter = filterList;
   }



   
   private void TbFilter_PreviewKeyDown(object sender, KeyEventArgs e)
   {
      // Up and Down move the grid's current item while focus stays in the filter box. Marking them
      // handled keeps the text box from acting on these keys itself.
      switch (e.Key)
      {
         case Key.Up:
            GridAuswahl.Items.MoveCurrentToPrevious();
            e.Handled = true;
            break;
                
         case Key.Return:
            GridAuswahl.Items.MoveCurrentToPrevious();
            e.Handled = true;
            break;
                
         case Key.Down:
            GridAuswahl.Items.MoveCurrentToNext();
            e.Handled = true;
            break;
      }
   }

   private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
   {
      var row = e.Row;
      if (row == null)
      {
         return;
      }

      Auswahl = ((Telerik.Windows.Controls.RadRowItem)row).Item as SessionDataMandant;
      Close();
   }





   public RadObservableCollection<SessionDataMandant> TableMitarbeiter { get; set; }


   private RadObservableCollection<SessionDataMandant> _tableFilter;

   public RadObservableCollection<SessionDataMandant> TableFilter
   {
      get => _tableFilter ??= new RadObservableCollection<SessionDataMandant>();
      set => SetProperty(ref _tableFilter, value);
   }

   private string _searchFilter;

   public string SearchFilter
   {
      // Returning "" for null keeps IndexOf in OnFilterChanged from receiving a null argument,
      // which would throw.
      get => _searchFilter ?? "";
      set
      {
         // Every assignment reruns the filter, even when the value is unchanged.
         SetProperty(ref _searchFilter, value);
         OnFilterChanged();
      }
   }


   /// <summary>
   /// Holds the chosen entry, or null after cancel.
   /// </summary>
   public SessionDataMandant Auswahl { get; set; }

   #region Event Handlers

   private void DlgMandantAuswaehlen_Loaded(object sender, RoutedEventArgs e)
   {
      // Focus goes to the filter box so that typing filters at once.
      TbFilter.Focus();
   }

   private void DlgMandantAuswaehlen_PreviewKeyDown(object sender, KeyEventArgs e)
   {
      if (e.Key == Key.Return)
      {
         // With exactly one row left after filtering, Enter takes that row even if it is not
         // selected. Otherwise a selected row is required, and Enter without one keeps the dialog
         // open.
         if (GridAuswahl.Items.Count == 1)
         {
            Auswahl = GridAuswahl.Items[0] as SessionDataMandant;
            Close();
         }
         else
         {
            Auswahl = GridAuswahl.SelectedItem as SessionDataMandant;
            if (Auswahl == null) return;
            Close();
         }
      }
   }


   private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
   {
      // The select button is enabled only when the change added a selection, so clearing the
      // selection disables it.
      BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
   }

   private void OnAbbrechenClick(object sender, RoutedEventArgs e)
   {
      Auswahl = null;
      Close();
   }

   private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
   {
      Auswahl = GridAuswahl.SelectedItem as SessionDataMandant;
      Close();
   }

   #endregion
}
