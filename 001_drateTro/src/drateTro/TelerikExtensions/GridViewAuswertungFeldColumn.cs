/*
 * Builds a grid column for one evaluation field, taking its binding path, width, heading, styles
 * and visibility from the field description passed in. When the grid asks for a cell, rows of the
 * employee field type get a read-only text block, or a check box for yes/no fields. Both are bound
 * to the field's property through MyAuswertungFeldColumnConverter, with the column and the row as
 * the converter parameter. Any other row falls back to the base edit element. Building a text cell
 * also sets the column's text alignment from the field's formatting.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using privoRo.Lohn.Auswertungen.Ausfuehren;
using privoRo.Global;
using privoRo.Lohn.Auswertungen.Auswertungen;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows;

namespace drateTro.TelerikExtensions
{
    public sealed class GridViewAuswertungFeldColumn : GridViewBoundColumnBase
    {
        public GridViewAuswertungFeldColumn(DataLohnAuswertungAusfuehrenFeld
                dataLohnAuswertungAusfuehrenFeld)
        {
            // The field description is kept and also placed in Tag, so code that holds only the
            // column can still reach it.
            LohnAuswertungAusfuehrenFeld = dataLohnAuswertungAusfuehrenFeld;
            // wichtig, damit die interne Aktualisierung klappt
            DataMemberBinding = new Binding
            {
                Path = new PropertyPath(LohnAuswertungAusfuehrenFeld.PropertyName),
                Mode = BindingMode.TwoWay,
            };
            Width = dataLohnAuswertungAusfuehrenFeld.FeldBreite;
            // An empty or null first heading falls back to the property name, e.g. a field bound
            // to Brutto with no heading shows Brutto.
            Header = string.IsNullOrEmpty(dataLohnAuswertungAusfuehrenFeld.FeldUeberschrift1)
                ? dataLohnAuswertungAusfuehrenFeld.PropertyName
                : dataLohnAuswertungAusfuehrenFeld.FeldUeberschrift1;
            // FindResource throws when the key is missing; the as cast gives null only when the
            // resource exists but is not a Style.
            HeaderCellStyle =
                Application.Current.FindResource("MyLBDefaultHeaderCell") as Style;
            CellStyle = Application.Current.FindResource("LohnauswertungCellTemplateDefault") as Style;
            Tag = LohnAuswertungAusfuehrenFeld;

            // Einzel-Ausblendungen
            if ((LohnAuswertungAusfuehrenFeld.PropertyName == "IsZeileAnzeigen")
                || dataLohnAuswertungAusfuehrenFeld.IsSpalteAusblenden)
            {
                IsVisible = false;
            }
        }

        public DataLohnAuswertungAusfuehrenFeld LohnAuswertungAusfuehrenFeld { get; }


        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            // Only rows deriving from DataLohnAuswertungFelderMitarbeiterBase get the custom
            // display elements.
            if (dataItem is DataLohnAuswertungFelderMitarbeiterBase dataLohnAuswertungFelderMitarbeiter)
            {
                // Checkbox
                if (LohnAuswertungAusfuehrenFeld.SpalteFormatierung ==
                    MyGlobalEnums.eSpalteFormatierung.JaNein)
                {
                    return CreateCheckBox(cell, dataLohnAuswertungFelderMitarbeiter);
                }

                // Textblock
                return CreateTextBlock(cell, dataLohnAuswertungFelderMitarbeiter);
            }


            // Other row objects get the same element the column would use for editing.
            return CreateCellEditElement(cell, dataItem);
        }


        private FrameworkElement CreateTextBlock(GridViewCell cell,
            DataLohnAuswertungFelderMitarbeiterBase dataItem)
        {
            // Text
            var textBlock = new TextBlock
            {
                IsHitTestVisible = false,
            };

            // A Textfeld column shows the field's fixed StaticText in every row and needs no
            // binding.
            if (LohnAuswertungAusfuehrenFeld.PropertyName == "Textfeld")
            {
                textBlock.Text = LohnAuswertungAusfuehrenFeld.StaticText;
                return textBlock;
            }

            var itemBinding = new Binding
            {
                Path = new PropertyPath(LohnAuswertungAusfuehrenFeld.PropertyName),
                Source = dataItem,
                Mode = BindingMode.OneWay
            };
            itemBinding.Converter = new MyAuswertungFeldColumnConverter();
            // Each cell gets its own converter instance, and the column and row reach it paired in
            // the parameter.
            itemBinding.ConverterParameter = Tuple.Create(this, dataItem);


            // These assignments change the whole column, not just this cell, and they run again
            // for each text cell created. The numeric formats align right, Anzahl and JaNein
            // centre, and the remaining cases leave the alignment as it stands.
            switch (LohnAuswertungAusfuehrenFeld.SpalteFormatierung)
            {
                case MyGlobalEnums.eSpalteFormatierung.Anzahl:
                    // Anzahl is the only format that also centres the heading.
                    TextAlignment = TextAlignment.Center;
                    HeaderTextAlignment = TextAlignment.Center;
                    break;
                case MyGlobalEnums.eSpalteFormatierung.Stunden:
                    TextAlignment = TextAlignment.Right;
                    break;
                case MyGlobalEnums.eSpalteFormatierung.StundenMinuten:
                    TextAlignment = TextAlignment.Right;
                    break;
                case MyGlobalEnums.eSpalteFormatierung.Tage:
                    TextAlignment = TextAlignment.Right;
                    break;
                case MyGlobalEnums.eSpalteFormatierung.Betrag:
                    TextAlignment = TextAlignment.Right;
                    break;
                case MyGlobalEnums.eSpalteFormatierung.JaNein:
                    TextAlignment = TextAlignment.Center;
                    break;
                case MyGlobalEnums.eSpalteFormatierung.Wert2:
                    TextAlignment = TextAlignment.Right;
                    break;
                case MyGlobalEnums.eSpalteFormatierung.Integer:
                    TextAlignment = TextAlignment.Right;
                    break;
                case MyGlobalEnums.eSpalteFormatierung.Prozent:
                    // Prozent leaves the alignment alone and applies the P format to the
                    // converter's result, so 0.25 shows as 25.00 % under an en-US language.
                    itemBinding.StringFormat = "P";
                    break;
                case MyGlobalEnums.eSpalteFormatierung.Wert2OhneNull:
                    TextAlignment = TextAlignment.Right;
                    break;
                case MyGlobalEnums.eSpalteFormatierung.Keine:
                    break;
                case MyGlobalEnums.eSpalteFormatierung.BetragOhneNull:
                    break;
                case MyGlobalEnums.eSpalteFormatierung.IntegerOhneNull:
                    break;
                case MyGlobalEnums.eSpalteFormatierung.AnzahlOhneNull:
                    break;
                case MyGlobalEnums.eSpalteFormatierung.MonatJahr:
                    break;
            }

            textBlock.SetBinding(TextBlock.TextProperty, itemBinding);


            return textBlock;
        }

        private FrameworkElement CreateCheckBox(GridViewCell cell,
            DataLohnAuswertungFelderMitarbeiterBase dataItem)
        {
            // Checkbox

            var checkbox = new CheckBox
            {
                IsHitTestVisible = false,
                HorizontalAlignment = HorizontalAlignment.Center
            };

            // The check box binds IsChecked two-way through the same converter, but with hit
            // testing off the user cannot toggle it in the cell.
            var itemBinding = new Binding
            {
                Path = new PropertyPath(LohnAuswertungAusfuehrenFeld.PropertyName),
                Source = dataItem
            };
            itemBinding.Mode = BindingMode.TwoWay;
            itemBinding.Converter = new MyAuswertungFeldColumnConverter();
            itemBinding.ConverterParameter = Tuple.Create(this, dataItem);
            checkbox.SetBinding(CheckBox.IsCheckedProperty, itemBinding);

            return checkbox;
        }
    }


}
