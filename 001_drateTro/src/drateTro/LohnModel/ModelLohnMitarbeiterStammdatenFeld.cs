/*
 * Builds the caption and input controls of an employee master-data form on the Grid in GridMain,
 * and decides for each field whether it is hidden, shown read-only or editable. The constructor
 * merges the read and write field permissions that apply to all employees with those for one
 * employee. Each Add method checks those lists and creates a styled caption Label and a data
 * control bound to a property path. It places them in grid cells or in a horizontal StackPanel,
 * and stores them by field enum so that GetFeld, GetCheckbox and SetVisibility can reach them
 * later. GridMain and IsFestgeschrieben must be set before any Add call, because both are read
 * only while controls are being created.
 */
using drateTro.Formatter;
using drateTro.Session;
using privoRo;
using privoRo.Extras;
using privoRo.Global;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Telerik.Windows.Data;

#nullable disable
namespace drateTro.LohnModel
{
  public class ModelLohnMitarbeiterStammdatenFeld
  {
    /// <summary>
    /// Caption label for each field. The first label stored for a field stays; later labels for the
    /// same field are placed in the grid but not stored.
    /// </summary>
    private Dictionary<MyGlobalEnums.eFeldStammdaten, Label> _labels;
    /// <summary>
    /// Data control for each field: a TextBox, a read-only Label, a ComboBox or a CheckBox. The
    /// first control stored for a field stays. GetFeld, GetCheckbox and SetVisibility read from
    /// here.
    /// </summary>
    private Dictionary<MyGlobalEnums.eFeldStammdaten, Control> _felder;
    /// <summary>
    /// A field listed here or in _felderWrite is visible; a field in neither list gets no controls
    /// at all.
    /// </summary>
    private List<MyGlobalEnums.eFeldStammdaten> _felderRead;
    /// <summary>
    /// Fields the user may edit, unless IsFestgeschrieben is true. Mitarbeiternummer is always
    /// taken out of this list by the constructor.
    /// </summary>
    private List<MyGlobalEnums.eFeldStammdaten> _felderWrite;
    /// <summary>
    /// Fields whose caption label (in AddFeldLabel) and data control show their content
    /// right-aligned.
    /// </summary>
    private List<MyGlobalEnums.eFeldStammdaten> _alignRight;
    /// <summary>
    /// Display converter for each field; a field with no entry is bound without a converter.
    /// </summary>
    private Dictionary<MyGlobalEnums.eFeldStammdaten, ModelLohnMitarbeiterStammdatenFeld.eConverter> _converter;
    /// <summary>
    /// When true, every visible field is built read-only, whatever the write list says. It is
    /// checked only when a control is created, so setting it afterwards leaves existing controls
    /// unchanged.
    /// </summary>
    public bool IsFestgeschrieben;

    /// <summary>
    /// Starts from copies of the permissions for all employees and appends the entries for this
    /// employee, if there are any. Distinct then removes duplicates; for example, general read
    /// {A,B} plus employee read {B,C} gives {A,B,C}.
    /// </summary>
    public ModelLohnMitarbeiterStammdatenFeld(int mandantMitarbeiterLfdNr)
    {
      DataExtrasEinstellungenLohnMandant lohnMandantEinstellungen = MySession.AktEinstellungenLohnMandant;
      List<MyGlobalEnums.eFeldStammdaten> source1 = new List<MyGlobalEnums.eFeldStammdaten>(lohnMandantEinstellungen.PersonalaktiveZugriffEffektivAlleMitarbeiter.ZugriffFelderStandardLesend);
      List<MyGlobalEnums.eFeldStammdaten> source2 = new List<MyGlobalEnums.eFeldStammdaten>(lohnMandantEinstellungen.PersonalaktiveZugriffEffektivAlleMitarbeiter.ZugriffFelderStandardSchreibend);
      // With no entry for this employee, only the general lists apply.
      if (lohnMandantEinstellungen.PersonalakteZugriffEffektiv.ContainsKey(mandantMitarbeiterLfdNr))
      {
        DataExtrasEinstellungenZugriffMitarbeiterMonatserfassungEffektiv zugriffMitarbeiterStammdaten = lohnMandantEinstellungen.PersonalakteZugriffEffektiv[mandantMitarbeiterLfdNr];
        source1.AddRange(zugriffMitarbeiterStammdaten.ZugriffFelderStandardLesend);
        source2.AddRange(zugriffMitarbeiterStammdaten.ZugriffFelderStandardSchreibend);
      }
      this._felderRead = source1.Distinct<MyGlobalEnums.eFeldStammdaten>().ToList<MyGlobalEnums.eFeldStammdaten>();
      this._felderWrite = source2.Distinct<MyGlobalEnums.eFeldStammdaten>().ToList<MyGlobalEnums.eFeldStammdaten>();
      // After Distinct the number occurs at most once, so one Remove makes it never editable. If
      // it was granted only through the write list, it now sits in neither list and is hidden.
      this._felderWrite.Remove(MyGlobalEnums.eFeldStammdaten.Mitarbeiternummer);
      this._labels = new Dictionary<MyGlobalEnums.eFeldStammdaten, Label>();
      this._felder = new Dictionary<MyGlobalEnums.eFeldStammdaten, Control>();
      this._converter = new Dictionary<MyGlobalEnums.eFeldStammdaten, ModelLohnMitarbeiterStammdatenFeld.eConverter>();
      this._alignRight = new List<MyGlobalEnums.eFeldStammdaten>();
      // Four fields are right-aligned and four get converters; every other field keeps style
      // alignment and unconverted binding.
      this._alignRight.Add(MyGlobalEnums.eFeldStammdaten.Mitarbeiternummer);
      this._alignRight.Add(MyGlobalEnums.eFeldStammdaten.BetrieblichePersonalnummer);
      this._alignRight.Add(MyGlobalEnums.eFeldStammdaten.WoechentlicheArbeitszeit);
      this._alignRight.Add(MyGlobalEnums.eFeldStammdaten.UrlaubsanspruchTageVollesJahr);
      this._converter.Add(MyGlobalEnums.eFeldStammdaten.Kinderfreibetrag, ModelLohnMitarbeiterStammdatenFeld.eConverter.Decimal1);
      this._converter.Add(MyGlobalEnums.eFeldStammdaten.PkwEntfernungWohnungErsteTaetigkeitsstaette, ModelLohnMitarbeiterStammdatenFeld.eConverter.Distance);
      this._converter.Add(MyGlobalEnums.eFeldStammdaten.WoechentlicheArbeitszeit, ModelLohnMitarbeiterStammdatenFeld.eConverter.Time);
      this._converter.Add(MyGlobalEnums.eFeldStammdaten.UrlaubsanspruchTageVollesJahr, ModelLohnMitarbeiterStammdatenFeld.eConverter.Days);
    }

    /// <summary>
    /// Places a caption at column spalte and returns an empty horizontal StackPanel at spalte + 1.
    /// The caller fills that panel with the StackPanel overloads. Returns null when the field is
    /// hidden; the StackPanel overloads of AddFeldString and AddFeldCombobox return without doing
    /// anything when given null.
    /// </summary>
    public StackPanel AddFeldLabelStack(
      int zeile,
      int spalte,
      string keyLabel,
      MyGlobalEnums.eFeldStammdaten feldZugriff)
    {
      if (!this._felderRead.Contains(feldZugriff) && !this._felderWrite.Contains(feldZugriff))
        return null;
      Label label = new Label();
      Grid.SetRow(label, zeile);
      Grid.SetColumn(label, spalte);
      // FindResource searches from the grid up through its ancestors and the application
      // resources; `as Style` yields null if the resource is not a Style.
      label.Style = this.GridMain.FindResource("MyLabelStyle0") as Style;
      // The caption is a dynamic resource reference, so it changes whenever the resource behind
      // keyLabel is replaced.
      label.SetResourceReference(ContentControl.ContentProperty, keyLabel);
      this.GridMain.Children.Add(label);
      if (!this._labels.ContainsKey(feldZugriff))
        this._labels.Add(feldZugriff, label);
      StackPanel stackPanel = new StackPanel();
      stackPanel.Orientation = Orientation.Horizontal;
      Grid.SetRow(stackPanel, zeile);
      Grid.SetColumn(stackPanel, spalte + 1);
      this.GridMain.Children.Add(stackPanel);
      return stackPanel;
    }

    /// <summary>
    /// Adds a secondary label in MyLabelStyle1 to an existing panel. A width of zero or less leaves
    /// the width from the style.
    /// </summary>
    public void AddFeldLabel(
      StackPanel stackPanel,
      string keyLabel,
      double width,
      MyGlobalEnums.eFeldStammdaten feldZugriff)
    {
      if (!this._felderRead.Contains(feldZugriff) && !this._felderWrite.Contains(feldZugriff))
        return;
      Label label = new Label();
      label.Style = this.GridMain.FindResource("MyLabelStyle1") as Style;
      label.SetResourceReference(ContentControl.ContentProperty, keyLabel);
      if (width > 0.0)
        label.Width = width;
      if (this._alignRight.Contains(feldZugriff))
        label.HorizontalContentAlignment = HorizontalAlignment.Right;
      stackPanel.Children.Add(label);
      // Kept only if the field has no stored label yet, so after AddFeldLabelStack for the same
      // field the caption in the grid stays the stored one.
      if (!this._labels.ContainsKey(feldZugriff))
        this._labels.Add(feldZugriff, label);
    }

    /// <summary>
    /// Fills a panel from AddFeldLabelStack. The field is read-only when IsFestgeschrieben is set
    /// or the field is missing from the write list; otherwise it becomes an editable TextBox.
    /// </summary>
    public void AddFeldString(
      StackPanel stackPanel,
      string feldnameData,
      double breite,
      MyGlobalEnums.eFeldStammdaten feldZugriff)
    {
      if (!this._felderRead.Contains(feldZugriff) && !this._felderWrite.Contains(feldZugriff) || stackPanel == null)
        return;
      if (this.IsFestgeschrieben || !this._felderWrite.Contains(feldZugriff))
      {
        Label textBoxReadOnly = this.CreateTextBoxReadOnly(feldnameData, feldZugriff, breite);
        stackPanel.Children.Add(textBoxReadOnly);
      }
      else
      {
        TextBox textBox = this.CreateTextBox(feldnameData, feldZugriff, breite);
        stackPanel.Children.Add(textBox);
      }
    }

    /// <summary>
    /// Single-field row: the caption goes in column spalte and the control in spalte + 1. No width
    /// is passed, so the control keeps its style width.
    /// </summary>
    public void AddFeldString(
      int zeile,
      int spalte,
      string keyLabel,
      string feldnameData,
      MyGlobalEnums.eFeldStammdaten feldZugriff)
    {
      if (!this._felderRead.Contains(feldZugriff) && !this._felderWrite.Contains(feldZugriff))
        return;
      Label label = new Label();
      Grid.SetRow(label, zeile);
      Grid.SetColumn(label, spalte);
      label.Style = this.GridMain.FindResource("MyLabelStyle0") as Style;
      label.SetResourceReference(ContentControl.ContentProperty, keyLabel);
      this.GridMain.Children.Add(label);
      if (!this._labels.ContainsKey(feldZugriff))
        this._labels.Add(feldZugriff, label);
      if (this.IsFestgeschrieben || !this._felderWrite.Contains(feldZugriff))
      {
        Label textBoxReadOnly = this.CreateTextBoxReadOnly(feldnameData, feldZugriff);
        Grid.SetRow(textBoxReadOnly, zeile);
        Grid.SetColumn(textBoxReadOnly, spalte + 1);
        this.GridMain.Children.Add(textBoxReadOnly);
      }
      else
      {
        TextBox textBox = this.CreateTextBox(feldnameData, feldZugriff);
        Grid.SetRow(textBox, zeile);
        Grid.SetColumn(textBox, spalte + 1);
        this.GridMain.Children.Add(textBox);
      }
    }

    /// <summary>
    /// Two fields share one caption and one panel. The row appears if either field is visible, and
    /// each control is added only for its own visible field. For example, field 1 read-only and
    /// field 2 writable gives a Label followed by a TextBox.
    /// </summary>
    public void AddFeldString(
      int zeile,
      int spalte,
      string keyLabel,
      double breite1,
      string feldnameData1,
      MyGlobalEnums.eFeldStammdaten feldZugriff1,
      double breite2,
      string feldnameData2,
      MyGlobalEnums.eFeldStammdaten feldZugriff2)
    {
      bool isFeld1Sichtbar = this._felderRead.Contains(feldZugriff1) || this._felderWrite.Contains(feldZugriff1);
      bool isFeld2Sichtbar = this._felderRead.Contains(feldZugriff2) || this._felderWrite.Contains(feldZugriff2);
      if (!isFeld1Sichtbar && !isFeld2Sichtbar)
        return;
      bool isFeld1Schreibgeschuetzt = this.IsFestgeschrieben || !this._felderWrite.Contains(feldZugriff1);
      bool isFeld2Schreibgeschuetzt = this.IsFestgeschrieben || !this._felderWrite.Contains(feldZugriff2);
      Label label = new Label();
      Grid.SetRow(label, zeile);
      Grid.SetColumn(label, spalte);
      label.Style = this.GridMain.FindResource("MyLabelStyle0") as Style;
      label.SetResourceReference(ContentControl.ContentProperty, keyLabel);
      this.GridMain.Children.Add(label);
      // The shared caption is stored under the first field only, so SetVisibility for the second
      // field leaves the caption untouched.
      if (!this._labels.ContainsKey(feldZugriff1))
        this._labels.Add(feldZugriff1, label);
      StackPanel stackPanel = new StackPanel();
      stackPanel.Orientation = Orientation.Horizontal;
      Grid.SetRow(stackPanel, zeile);
      Grid.SetColumn(stackPanel, spalte + 1);
      this.GridMain.Children.Add(stackPanel);
      // For each field exactly one of its two branches runs when it is visible; `&` on bools gives
      // the same result as `&&` here.
      if (isFeld1Sichtbar & isFeld1Schreibgeschuetzt)
      {
        Label textBoxReadOnly = this.CreateTextBoxReadOnly(feldnameData1, feldZugriff1, breite1);
        stackPanel.Children.Add(textBoxReadOnly);
      }
      if (isFeld1Sichtbar && !isFeld1Schreibgeschuetzt)
      {
        TextBox textBox = this.CreateTextBox(feldnameData1, feldZugriff1, breite1);
        stackPanel.Children.Add(textBox);
      }
      if (isFeld2Sichtbar & isFeld2Schreibgeschuetzt)
      {
        Label textBoxReadOnly = this.CreateTextBoxReadOnly(feldnameData2, feldZugriff2, breite2);
        stackPanel.Children.Add(textBoxReadOnly);
      }
      // The last branch is inverted into an early return: nothing is added when field 2 is hidden
      // or read-only.
      if (!isFeld2Sichtbar || isFeld2Schreibgeschuetzt)
        return;
      TextBox textBox1 = this.CreateTextBox(feldnameData2, feldZugriff2, breite2);
      stackPanel.Children.Add(textBox1);
    }

    /// <summary>
    /// Creates an editable TextBox whose Text is bound two-way to feldnameData. The binding has no
    /// Source, so it resolves against the DataContext the TextBox inherits once placed in the tree.
    /// The converter comes from _converter; a width above zero overrides the style, and the default
    /// of -1 keeps it.
    /// </summary>
    private TextBox CreateTextBox(
      string feldnameData,
      MyGlobalEnums.eFeldStammdaten feldZugriff,
      double breite = -1.0)
    {
      Binding binding = new Binding();
      binding.Path = new PropertyPath(feldnameData);
      binding.Mode = BindingMode.TwoWay;
      if (this._converter.ContainsKey(feldZugriff))
      {
        // The switch has no case for None, so None also leaves the binding without a converter.
        switch (this._converter[feldZugriff])
        {
          case ModelLohnMitarbeiterStammdatenFeld.eConverter.Decimal1:
            binding.Converter = new MyDecimal1Formatter();
            break;
          case ModelLohnMitarbeiterStammdatenFeld.eConverter.Distance:
            binding.Converter = new MyDecimalKmFormatter();
            break;
          case ModelLohnMitarbeiterStammdatenFeld.eConverter.Time:
            binding.Converter = new MyDecimalTimeFormatter();
            break;
          case ModelLohnMitarbeiterStammdatenFeld.eConverter.Days:
            binding.Converter = new MyDecimalDaysFormatter();
            break;
        }
      }
      TextBox destinationObject = new TextBox();
      destinationObject.Style = this.GridMain.FindResource("MyTextBoxStyle1") as Style;
      if (breite > 0.0)
        destinationObject.Width = breite;
      if (this._alignRight.Contains(feldZugriff))
        destinationObject.HorizontalContentAlignment = HorizontalAlignment.Right;
      BindingOperations.SetBinding(destinationObject, TextBox.TextProperty, binding);
      if (!this._felder.ContainsKey(feldZugriff))
        this._felder.Add(feldZugriff, destinationObject);
      return destinationObject;
    }

    /// <summary>
    /// Read-only counterpart of CreateTextBox. It uses the same converter choice, but binds
    /// Label.Content with its default mode, so values flow only from the data to the display.
    /// </summary>
    private Label CreateTextBoxReadOnly(
      string feldnameData,
      MyGlobalEnums.eFeldStammdaten feldZugriff,
      double breite = -1.0)
    {
      Binding binding = new Binding();
      binding.Path = new PropertyPath(feldnameData);
      if (this._converter.ContainsKey(feldZugriff))
      {
        switch (this._converter[feldZugriff])
        {
          case ModelLohnMitarbeiterStammdatenFeld.eConverter.Decimal1:
            binding.Converter = new MyDecimal1Formatter();
            break;
          case ModelLohnMitarbeiterStammdatenFeld.eConverter.Distance:
            binding.Converter = new MyDecimalKmFormatter();
            break;
          case ModelLohnMitarbeiterStammdatenFeld.eConverter.Time:
            binding.Converter = new MyDecimalTimeFormatter();
            break;
          case ModelLohnMitarbeiterStammdatenFeld.eConverter.Days:
            binding.Converter = new MyDecimalDaysFormatter();
            break;
        }
      }
      Label destinationObject = new Label();
      // The style differs from the caption style so that values look different from field names.
      destinationObject.Style = this.GridMain.FindResource("MyLabelStyle1Data") as Style;
      if (breite > 0.0)
        destinationObject.Width = breite;
      if (this._alignRight.Contains(feldZugriff))
        destinationObject.HorizontalContentAlignment = HorizontalAlignment.Right;
      BindingOperations.SetBinding(destinationObject, ContentControl.ContentProperty, binding);
      // Stores the control so the field can be looked up or hidden later, whether it was built
      // editable or read-only.
      if (!this._felder.ContainsKey(feldZugriff))
        this._felder.Add(feldZugriff, destinationObject);
      return destinationObject;
    }

    /// <summary>
    /// Grid-row combo box. Items are DataCombobox&lt;T&gt; entries showing BezeichnungGlobal, and
    /// the property at feldnameData is bound two-way to the selected item's Wert. isEditable only
    /// controls free text entry and is independent of the read-only decision.
    /// </summary>
    public void AddFeldCombobox<T>(
      int zeile,
      int spalte,
      string keyLabel,
      string feldnameData,
      MyGlobalEnums.eFeldStammdaten feldZugriff,
      RadObservableCollection<DataCombobox<T>> table,
      bool isEditable = true)
    {
      if (!this._felderRead.Contains(feldZugriff) && !this._felderWrite.Contains(feldZugriff))
        return;
      Label label = new Label();
      Grid.SetRow(label, zeile);
      Grid.SetColumn(label, spalte);
      label.Style = this.GridMain.FindResource("MyLabelStyle0") as Style;
      label.SetResourceReference(ContentControl.ContentProperty, keyLabel);
      this.GridMain.Children.Add(label);
      if (!this._labels.ContainsKey(feldZugriff))
        this._labels.Add(feldZugriff, label);
      // In WPF, IsReadOnly only blocks typing into an editable combo box's text; a read-only
      // combo box here also takes neither clicks nor focus.
      bool isReadOnly = this.IsFestgeschrieben || !this._felderWrite.Contains(feldZugriff);
      Binding binding = new Binding();
      binding.Path = new PropertyPath(feldnameData);
      binding.Mode = BindingMode.TwoWay;
      ComboBox comboBox = new ComboBox();
      comboBox.Style = this.GridMain.FindResource("MyWndComboBoxStyle1") as Style;
      // The bound property receives the Wert of the chosen item. A data value that matches no Wert
      // leaves the box with no selection.
      comboBox.DisplayMemberPath = "BezeichnungGlobal";
      comboBox.SelectedValuePath = "Wert";
      comboBox.ItemsSource = table;
      BindingOperations.SetBinding(comboBox, Selector.SelectedValueProperty, binding);
      comboBox.IsReadOnly = isReadOnly;
      if (isReadOnly)
      {
        comboBox.IsHitTestVisible = false;
        comboBox.Focusable = false;
      }
      comboBox.IsEditable = isEditable;
      Grid.SetRow(comboBox, zeile);
      Grid.SetColumn(comboBox, spalte + 1);
      this.GridMain.Children.Add(comboBox);
      if (!this._felder.ContainsKey(feldZugriff))
        this._felder.Add(feldZugriff, comboBox);
    }

    /// <summary>
    /// Combo box for a panel from AddFeldLabelStack. breite is applied as given, without the
    /// positive-width check the text overloads use, and no caption label is created.
    /// </summary>
    public void AddFeldCombobox<T>(
      StackPanel stackPanel,
      string feldnameData,
      double breite,
      MyGlobalEnums.eFeldStammdaten feldZugriff,
      RadObservableCollection<DataCombobox<T>> table,
      bool isEditable = true)
    {
      if (!this._felderRead.Contains(feldZugriff) && !this._felderWrite.Contains(feldZugriff) || stackPanel == null)
        return;
      // The same read-only rule as the other fields: IsFestgeschrieben, or no write permission.
      bool isReadOnly = this.IsFestgeschrieben || !this._felderWrite.Contains(feldZugriff);
      Binding binding = new Binding();
      binding.Path = new PropertyPath(feldnameData);
      binding.Mode = BindingMode.TwoWay;
      ComboBox comboBox = new ComboBox();
      comboBox.Style = this.GridMain.FindResource("MyWndComboBoxStyle1") as Style;
      comboBox.DisplayMemberPath = "BezeichnungGlobal";
      comboBox.SelectedValuePath = "Wert";
      comboBox.ItemsSource = table;
      comboBox.Width = breite;
      BindingOperations.SetBinding(comboBox, Selector.SelectedValueProperty, binding);
      comboBox.IsReadOnly = isReadOnly;
      if (isReadOnly)
      {
        comboBox.IsHitTestVisible = false;
        comboBox.Focusable = false;
      }
      comboBox.IsEditable = isEditable;
      if (!this._felder.ContainsKey(feldZugriff))
        this._felder.Add(feldZugriff, comboBox);
      stackPanel.Children.Add(comboBox);
    }

    /// <summary>
    /// Date row shown through MyDateFormatter: a one-way Label when read-only, a two-way TextBox
    /// when editable. Neither the caption nor the control is stored, so GetFeld and SetVisibility
    /// do not reach a date added here.
    /// </summary>
    public void AddFeldDatum(
      int zeile,
      int spalte,
      string keyLabel,
      string feldnameData,
      MyGlobalEnums.eFeldStammdaten feldZugriff)
    {
      if (!this._felderRead.Contains(feldZugriff) && !this._felderWrite.Contains(feldZugriff))
        return;
      Label label = new Label();
      Grid.SetRow(label, zeile);
      Grid.SetColumn(label, spalte);
      label.Style = this.GridMain.FindResource("MyLabelStyle0") as Style;
      label.SetResourceReference(ContentControl.ContentProperty, keyLabel);
      this.GridMain.Children.Add(label);
      Binding binding = new Binding();
      binding.Path = new PropertyPath(feldnameData);
      // The converter is set on the shared binding before the branch, so both control kinds format
      // the date the same way.
      binding.Converter = new MyDateFormatter();
      if (this.IsFestgeschrieben || !this._felderWrite.Contains(feldZugriff))
      {
        Label destinationObject = new Label();
        destinationObject.Style = this.GridMain.FindResource("MyLabelStyle1Data") as Style;
        BindingOperations.SetBinding(destinationObject, ContentControl.ContentProperty, binding);
        Grid.SetRow(destinationObject, zeile);
        Grid.SetColumn(destinationObject, spalte + 1);
        this.GridMain.Children.Add(destinationObject);
      }
      else
      {
        // The mode has to be set before SetBinding; WPF does not allow a Binding to be changed
        // once it is in use.
        binding.Mode = BindingMode.TwoWay;
        TextBox destinationObject = new TextBox();
        destinationObject.Style = this.GridMain.FindResource("MyTextBoxStyle1") as Style;
        BindingOperations.SetBinding(destinationObject, TextBox.TextProperty, binding);
        Grid.SetRow(destinationObject, zeile);
        Grid.SetColumn(destinationObject, spalte + 1);
        this.GridMain.Children.Add(destinationObject);
      }
    }

    /// <summary>
    /// Two dates at 105 units each share one caption and one permission, so both are read-only or
    /// both editable. Only the second TextBox of the editable case is stored; the read-only case
    /// and the caption store nothing.
    /// </summary>
    public void AddFeldDatum(
      int zeile,
      int spalte,
      string keyLabel,
      string feldnameData1,
      string feldnameData2,
      MyGlobalEnums.eFeldStammdaten feldZugriff)
    {
      if (!this._felderRead.Contains(feldZugriff) && !this._felderWrite.Contains(feldZugriff))
        return;
      Label label = new Label();
      Grid.SetRow(label, zeile);
      Grid.SetColumn(label, spalte);
      label.Style = this.GridMain.FindResource("MyLabelStyle0") as Style;
      label.SetResourceReference(ContentControl.ContentProperty, keyLabel);
      this.GridMain.Children.Add(label);
      StackPanel stackPanel = new StackPanel();
      stackPanel.Orientation = Orientation.Horizontal;
      Grid.SetRow(stackPanel, zeile);
      Grid.SetColumn(stackPanel, spalte + 1);
      this.GridMain.Children.Add(stackPanel);
      Binding binding1 = new Binding();
      binding1.Path = new PropertyPath(feldnameData1);
      binding1.Converter = new MyDateFormatter();
      Binding binding2 = new Binding();
      binding2.Path = new PropertyPath(feldnameData2);
      binding2.Converter = new MyDateFormatter();
      // A single field decides for both values; feldnameData2 has no permission of its own.
      if (this.IsFestgeschrieben || !this._felderWrite.Contains(feldZugriff))
      {
        Label destinationObject1 = new Label();
        destinationObject1.Style = this.GridMain.FindResource("MyLabelStyle1Data") as Style;
        destinationObject1.Width = 105.0;
        BindingOperations.SetBinding(destinationObject1, ContentControl.ContentProperty, binding1);
        stackPanel.Children.Add(destinationObject1);
        Label destinationObject2 = new Label();
        destinationObject2.Style = this.GridMain.FindResource("MyLabelStyle1Data") as Style;
        destinationObject2.Width = 105.0;
        BindingOperations.SetBinding(destinationObject2, ContentControl.ContentProperty, binding2);
        stackPanel.Children.Add(destinationObject2);
      }
      else
      {
        binding1.Mode = BindingMode.TwoWay;
        TextBox destinationObject3 = new TextBox();
        destinationObject3.Style = this.GridMain.FindResource("MyTextBoxStyle1") as Style;
        destinationObject3.Width = 105.0;
        BindingOperations.SetBinding(destinationObject3, TextBox.TextProperty, binding1);
        stackPanel.Children.Add(destinationObject3);
        binding2.Mode = BindingMode.TwoWay;
        TextBox destinationObject4 = new TextBox();
        destinationObject4.Style = this.GridMain.FindResource("MyTextBoxStyle1") as Style;
        destinationObject4.Width = 105.0;
        BindingOperations.SetBinding(destinationObject4, TextBox.TextProperty, binding2);
        stackPanel.Children.Add(destinationObject4);
        if (!this._felder.ContainsKey(feldZugriff))
          this._felder.Add(feldZugriff, destinationObject4);
      }
    }

    /// <summary>
    /// The caption is the CheckBox's own content, and the box spans columns spalte and spalte + 1,
    /// so no separate label exists. SetVisibility therefore acts on the box and its caption
    /// together.
    /// </summary>
    public void AddFeldCheckbox(
      int zeile,
      int spalte,
      string keyLabel,
      string feldnameData,
      MyGlobalEnums.eFeldStammdaten feldZugriff)
    {
      if (!this._felderRead.Contains(feldZugriff) && !this._felderWrite.Contains(feldZugriff))
        return;
      // In read-only mode the binding stays two-way, but the box takes no clicks and no focus, so
      // the user can neither click it nor toggle it with the keyboard. Code can still change the
      // value.
      if (this.IsFestgeschrieben || !this._felderWrite.Contains(feldZugriff))
      {
        Binding binding = new Binding();
        binding.Path = new PropertyPath(feldnameData);
        binding.Mode = BindingMode.TwoWay;
        CheckBox checkBox = new CheckBox();
        checkBox.Style = this.GridMain.FindResource("MyCheckBoxStyle0") as Style;
        checkBox.SetResourceReference(ContentControl.ContentProperty, keyLabel);
        checkBox.IsHitTestVisible = false;
        checkBox.Focusable = false;
        checkBox.SetBinding(ToggleButton.IsCheckedProperty, binding);
        Grid.SetColumn(checkBox, spalte);
        Grid.SetColumnSpan(checkBox, 2);
        Grid.SetRow(checkBox, zeile);
        this.GridMain.Children.Add(checkBox);
        // Only the first CheckBox for a field is stored; the early return skips storing a
        // duplicate.
        if (this._felder.ContainsKey(feldZugriff))
          return;
        this._felder.Add(feldZugriff, checkBox);
      }
      else
      {
        Binding binding = new Binding();
        binding.Path = new PropertyPath(feldnameData);
        binding.Mode = BindingMode.TwoWay;
        CheckBox checkBox = new CheckBox();
        checkBox.Style = this.GridMain.FindResource("MyCheckBoxStyle0") as Style;
        checkBox.SetResourceReference(ContentControl.ContentProperty, keyLabel);
        checkBox.SetBinding(ToggleButton.IsCheckedProperty, binding);
        Grid.SetColumn(checkBox, spalte);
        Grid.SetColumnSpan(checkBox, 2);
        Grid.SetRow(checkBox, zeile);
        this.GridMain.Children.Add(checkBox);
        if (this._felder.ContainsKey(feldZugriff))
          return;
        this._felder.Add(feldZugriff, checkBox);
      }
    }

    /// <summary>
    /// Returns null for a hidden field, for an AddFeldDatum single-date row, or for a field never
    /// built. For a two-date row it returns the second TextBox.
    /// </summary>
    public Control GetFeld(MyGlobalEnums.eFeldStammdaten feld)
    {
      return this._felder.ContainsKey(feld) ? this._felder[feld] : null;
    }

    /// <summary>
    /// Returns null when the stored control is not a CheckBox, as well as when nothing is stored
    /// for the field.
    /// </summary>
    public CheckBox GetCheckbox(MyGlobalEnums.eFeldStammdaten feld)
    {
      return this._felder.ContainsKey(feld) ? this._felder[feld] as CheckBox : null;
    }

    /// <summary>
    /// Collapsed removes the control from layout instead of leaving an empty gap. Control and label
    /// are each switched only if stored, so a field with no stored entries is ignored without
    /// error.
    /// </summary>
    public void SetVisibility(MyGlobalEnums.eFeldStammdaten feld, bool isVisible)
    {
      if (this._felder.ContainsKey(feld))
        this._felder[feld].Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
      if (!this._labels.ContainsKey(feld))
        return;
      this._labels[feld].Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Grid that receives every control; FindResource lookups also start here, so it must be set
    /// before the first Add call.
    /// </summary>
    public Grid GridMain { get; set; }

    /// <summary>
    /// None is never assigned by the constructor; fields without an entry already get no converter.
    /// </summary>
    private enum eConverter
    {
      None,
      Decimal1,
      Distance,
      Time,
      Days,
    }
  }
}
