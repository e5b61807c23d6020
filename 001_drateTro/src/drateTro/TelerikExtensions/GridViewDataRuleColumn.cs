/*
 * Shows a fixed 24-pixel column of borderless image buttons for editing a three-state validity
 * matrix. A click moves the row's matrix entry through Default, Ja, Nein and back to Default. It
 * writes the new value into the row and sends an update for that employee and mandant through
 * WebApiLohn. The row type decides whether a rule matrix request or an absence key matrix request
 * is built. The matrix index is the cell's TabIndex minus OffsetSpalte, and DictSpalten maps that
 * index to the key sent.
 */
using System.Collections.Generic;
using drateTro.Formatter;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using static privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammAusfallschluesselmatrixZeile;
using static privoRo.Lohn.Qualitaetssicherung.DataQsMandantStammRegelmatrixZeile;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using eGueltigkeit = privoRo.Global.MyGlobalEnums.eGueltigkeit;

namespace drateTro.TelerikExtensions
{
  public class GridViewDataRuleColumn : GridViewBoundColumnBase
  {
    public GridViewDataRuleColumn() : base()
    {
      SetValue(WidthProperty, new GridViewLength(24));
      SetValue(MinWidthProperty, 24.0);

      // With the default offset of 1, a cell with TabIndex 3 edits matrix index 2; DictSpalten
      // starts empty and needs an entry for every index a click can reach, or the lookup in
      // OnClick throws KeyNotFoundException.
      OffsetSpalte = 1;
      DictSpalten = new Dictionary<int, int>();
    }

    private void OnClick(object sender, System.Windows.RoutedEventArgs e)
    {
      var tb = sender as RadButton;
      if (tb == null)
        return;

      var parent = tb.Parent as GridViewCell;
      if (parent == null)
        return;

      var tabIndex = parent.TabIndex;
      // Settings come from the column that owns the clicked cell, falling back to this instance
      // when that column is not a GridViewDataRuleColumn.
      var column = parent.Column as GridViewDataRuleColumn ?? this;

      var off = column.OffsetSpalte;
      var dict = column.DictSpalten;

      if (tb.Tag is DataQsMandantRegelmatrixZeile eintrag)
      {
        // A value outside the three handled cases is written back unchanged.
        var status = eintrag.GetGueltigkeit(tabIndex - off);

        switch (status)
        {
          case eGueltigkeit.Default:
            status = eGueltigkeit.Ja;
            break;
          case eGueltigkeit.Ja:
            status = eGueltigkeit.Nein;
            break;
          case eGueltigkeit.Nein:
            status = eGueltigkeit.Default;
            break;
        }

        // The row is changed before the request is built, so the request carries the status the
        // row now holds.
        eintrag.SetGueltigkeit(tabIndex - off, status);

        var lohnRequest = new LohnRequest();
        lohnRequest.QsMandantStammRegelmatrixMitarbeiter = new privoRo.Lohn.Qualitaetssicherung.DataQsMandantStammRegelmatrixMitarbeiter();
        // The rule key comes from DictSpalten, the employee from the row and the mandant from the
        // current session.
        lohnRequest.QsMandantStammRegelmatrixMitarbeiter.FkQsStammRegelLfdNr = dict[tabIndex - off];
        lohnRequest.QsMandantStammRegelmatrixMitarbeiter.Gueltigkeit = status;
        lohnRequest.QsMandantStammRegelmatrixMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr = eintrag.FkInternetMandantLohnMitarbeiterLfdNr;
        lohnRequest.QsMandantStammRegelmatrixMitarbeiter.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;

        WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateQsMandantStammRegelmatrixMitarbeiter, lohnRequest);

      }
      else if (tb.Tag is DataFehlzeitenAusfallschluesselmatrixZeile eintrag1)
      {
        // Same cycle and request shape for an absence key matrix row; a Tag of any other type
        // makes the click do nothing.
        var status = eintrag1.GetGueltigkeit(tabIndex - off);

        switch (status)
        {
          case eGueltigkeit.Default:
            status = eGueltigkeit.Ja;
            break;
          case eGueltigkeit.Ja:
            status = eGueltigkeit.Nein;
            break;
          case eGueltigkeit.Nein:
            status = eGueltigkeit.Default;
            break;
        }

        eintrag1.SetGueltigkeit(tabIndex - off, status);

        var lohnRequest = new LohnRequest();
        lohnRequest.FehlzeitenStammAusfallschluesselmatrixMitarbeiter = new privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammAusfallschluesselmatrixMitarbeiter();
        lohnRequest.FehlzeitenStammAusfallschluesselmatrixMitarbeiter.FkFehlzeitenStammAusfallschluesselLfdNr = dict[tabIndex - off];
        lohnRequest.FehlzeitenStammAusfallschluesselmatrixMitarbeiter.Gueltigkeit = status;
        lohnRequest.FehlzeitenStammAusfallschluesselmatrixMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr = eintrag1.FkInternetMandantLohnMitarbeiterLfdNr;
        lohnRequest.FehlzeitenStammAusfallschluesselmatrixMitarbeiter.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;

        WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammAusfallschluesselmatrixMitarbeiter, lohnRequest);
      }
    }

    public override System.Windows.FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
      // A button the cell already holds is reused; Click is attached only when the button is
      // created here, so each button has one handler.
      var tb = cell.Content as RadButton;
      if (tb == null)
      {
        tb = new RadButton();
        tb.Padding = new System.Windows.Thickness(0);
        tb.Background = System.Windows.Media.Brushes.Transparent;
        tb.BorderThickness = new System.Windows.Thickness(0);
        tb.BorderBrush = System.Windows.Media.Brushes.Transparent;
        tb.Margin = new System.Windows.Thickness(0, 0, 0, 0);
        tb.Click += OnClick;
      }

      var path = DataMemberBinding.Path.Path;

      var binding = System.Windows.Data.BindingOperations.GetBinding(tb, RadButton.ContentProperty);
      // The Content binding is replaced only when it is missing or bound to another path, and its
      // value passes through MyImage16Formatter.
      if (binding == null || binding.Path?.Path != path)
      {
        tb.SetBinding(RadButton.ContentProperty, new System.Windows.Data.Binding(path) { Converter = new MyImage16Formatter() });
      }

      // Tag is reset on every call because OnClick reads the row from it, and a reused button may
      // now show another row.
      tb.Tag = dataItem;
      return tb;
    }

    public int OffsetSpalte
    {
      get; set;
    }

    public Dictionary<int, int> DictSpalten
    {
      get; set;
    }
  }
}
