/*
 * Builds a translation editor window entirely in code: a header, a two-column grid with one label
 * and one text box per language, and a footer with cancel and save buttons. Each text box is bound
 * TwoWay to the matching property of the BridalorTranslationData passed in and updates on every
 * keystroke, so the caller's object changes while the user types, before either button is pressed.
 * The buttons only set DialogResult and close; edits made before cancelling stay in the data
 * object, and DialogResult false is the only sign of a cancel. Texts and styles come from
 * TryFindResource, with German fallback strings when a key yields no string.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace drateTro.BridalorControls
{
    public class BridalorTranslationDialog : Window
    {
        public BridalorTranslationDialog(BridalorTranslationData translationData)
        {
            // MainWindow may be null when no Application or main window exists; the dialog then
            // opens without an owner.
            Owner = Application.Current?.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ResizeMode = ResizeMode.NoResize;
            // Only the height follows the content, so the twenty rows set the height while the
            // width stays at 768, and NoResize keeps the user from changing either.
            SizeToContent = SizeToContent.Height;
            Width = 768d;
            Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F5F6FA"));
            // TryFindResource returns null for a missing key, and the as cast also gives null for
            // a resource that is not a string; both cases use the German fallback.
            Title = TryFindResource("GlobalHeader-Uebersetzungen") as string ?? "Übersetzungen";
            // TranslationData must be assigned before BuildContent runs, because AddTranslationRow
            // uses it as the binding Source; reversing these two lines would bind every text box
            // to null.
            TranslationData = translationData;
            Content = BuildContent();
        }

        public BridalorTranslationData TranslationData { get; }

        private UIElement BuildContent()
        {
            // Header and footer rows size to their content and the middle row takes what is left;
            // since the window height follows content, the middle row ends up as tall as the
            // translation grid.
            Grid root = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            Border header = new Border
            {
                Style = TryFindResource("BridalorDialogHeaderStyle") as Style,
                Child = new BridalorTextBlock
                {
                    Text = TryFindResource("GlobalHeader-Uebersetzungen") as string ?? "Übersetzungen",
                    Style = TryFindResource("BridalorDialogHeaderTitle") as Style
                }
            };
            Grid.SetRow(header, 0);
            root.Children.Add(header);

            Grid content = new Grid
            {
                Margin = new Thickness(24)
            };
            // The label column sizes to its widest label but never below 200 pixels, which keeps
            // labels aligned; the text boxes take the remaining width.
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto, MinWidth = 200 });
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // The row index passed in must equal the number of rows already added, because
            // AddTranslationRow appends one RowDefinition per call and also places its controls by
            // that index; the fifth call, for example, adds the fifth definition (index 4) and
            // puts its controls in row 4. nameof keeps each binding path in step with a property
            // rename.
            AddTranslationRow(content, 0, "GlobalLabel-BezeichnungDeutsch", "Bezeichnung Deutsch:", nameof(BridalorTranslationData.Deutsch));
            AddTranslationRow(content, 1, "GlobalLabel-BezeichnungEnglisch", "Bezeichnung Englisch:", nameof(BridalorTranslationData.Englisch));
            AddTranslationRow(content, 2, "GlobalLabel-BezeichnungNiederlaendisch", "Bezeichnung Niederländisch:", nameof(BridalorTranslationData.Niederlaendisch));
            AddTranslationRow(content, 3, "GlobalLabel-BezeichnungFranzoesisch", "Bezeichnung Französisch:", nameof(BridalorTranslationData.Franzoesisch));
            AddTranslationRow(content, 4, "GlobalLabel-BezeichnungItalienisch", "Bezeichnung Italienisch:", nameof(BridalorTranslationData.Italienisch));
            AddTranslationRow(content, 5, "GlobalLabel-BezeichnungPolnisch", "Bezeichnung Polnisch:", nameof(BridalorTranslationData.Polnisch));
            AddTranslationRow(content, 6, "GlobalLabel-BezeichnungTuerkisch", "Bezeichnung Türkisch:", nameof(BridalorTranslationData.Tuerkisch));
            AddTranslationRow(content, 7, "GlobalLabel-BezeichnungRumaenisch", "Bezeichnung Rumänisch:", nameof(BridalorTranslationData.Rumaenisch));
            AddTranslationRow(content, 8, "GlobalLabel-BezeichnungBulgarisch", "Bezeichnung Bulgarisch:", nameof(BridalorTranslationData.Bulgarisch));
            AddTranslationRow(content, 9, "GlobalLabel-BezeichnungSpanisch", "Bezeichnung Spanisch:", nameof(BridalorTranslationData.Spanisch));
            AddTranslationRow(content, 10, "GlobalLabel-BezeichnungPortugiesisch", "Bezeichnung Portugiesisch:", nameof(BridalorTranslationData.Portugiesisch));
            AddTranslationRow(content, 11, "GlobalLabel-BezeichnungUkrainisch", "Bezeichnung Ukrainisch:", nameof(BridalorTranslationData.Ukrainisch));
            AddTranslationRow(content, 12, "GlobalLabel-BezeichnungSchwedisch", "Bezeichnung Schwedisch:", nameof(BridalorTranslationData.Schwedisch));
            AddTranslationRow(content, 13, "GlobalLabel-BezeichnungFinnisch", "Bezeichnung Finnisch:", nameof(BridalorTranslationData.Finnisch));
            AddTranslationRow(content, 14, "GlobalLabel-BezeichnungKatalanisch", "Bezeichnung Katalanisch:", nameof(BridalorTranslationData.Katalanisch));
            AddTranslationRow(content, 15, "GlobalLabel-BezeichnungKroatisch", "Bezeichnung Kroatisch:", nameof(BridalorTranslationData.Kroatisch));
            AddTranslationRow(content, 16, "GlobalLabel-BezeichnungTschechisch", "Bezeichnung Tschechisch:", nameof(BridalorTranslationData.Tschechisch));
            AddTranslationRow(content, 17, "GlobalLabel-BezeichnungDaenisch", "Bezeichnung Dänisch:", nameof(BridalorTranslationData.Daenisch));
            AddTranslationRow(content, 18, "GlobalLabel-BezeichnungUngarisch", "Bezeichnung Ungarisch:", nameof(BridalorTranslationData.Ungarisch));
            AddTranslationRow(content, 19, "GlobalLabel-BezeichnungNorwegisch", "Bezeichnung Norwegisch:", nameof(BridalorTranslationData.Norwegisch));

            Grid.SetRow(content, 1);
            root.Children.Add(content);

            StackPanel footer = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right
            };

            BridalorButton cancelButton = new BridalorButton
            {
                Content = TryFindResource("GlobalHeader-Abbrechen") as string ?? "Abbrechen"
            };
            cancelButton.Click += BtnCancel_Click;
            footer.Children.Add(cancelButton);

            // IsDefault makes Enter activate Save; since the bindings write on every keystroke,
            // the last typed text is already in TranslationData when the dialog closes.
            BridalorButton saveButton = new BridalorButton
            {
                Margin = new Thickness(12, 0, 0, 0),
                ButtonVariant = BridalorButtonVariant.Primary,
                Content = TryFindResource("GlobalHeader-Speichern") as string ?? "Speichern",
                IsDefault = true
            };
            saveButton.Click += BtnSave_Click;
            footer.Children.Add(saveButton);

            Border footerBorder = new Border
            {
                Style = TryFindResource("BridalorDialogFooterStyle") as Style,
                Child = footer
            };
            Grid.SetRow(footerBorder, 2);
            root.Children.Add(footerBorder);

            return root;
        }

        /// <summary>
        /// Appends one auto-height row and fills it with a label in column 0 and a bound text box
        /// in column 1, both placed at rowIndex.
        /// </summary>
        private void AddTranslationRow(Grid grid, int rowIndex, string labelResourceKey, string labelFallback, string propertyName)
        {
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            BridalorTextBlock label = new BridalorTextBlock
            {
                Margin = new Thickness(0, 5, 12, 0),
                Text = GetLabelText(labelResourceKey, labelFallback)
            };
            Grid.SetRow(label, rowIndex);
            Grid.SetColumn(label, 0);
            grid.Children.Add(label);

            BridalorTextbox textBox = new BridalorTextbox
            {
                Margin = new Thickness(0, 5, 0, 0)
            };
            // The path is the property name and the source is TranslationData; with the
            // PropertyChanged trigger each keystroke runs that property's setter, and changes made
            // to the data from code flow back to the box through its PropertyChanged event.
            var binding = new System.Windows.Data.Binding(propertyName)
            {
                Source = TranslationData,
                Mode = System.Windows.Data.BindingMode.TwoWay,
                UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
            };
            textBox.SetBinding(TextBox.TextProperty, binding);
            Grid.SetRow(textBox, rowIndex);
            Grid.SetColumn(textBox, 1);
            grid.Children.Add(textBox);
        }

        /// <summary>
        /// Produces a label that ends in exactly one colon after trailing whitespace is removed;
        /// for example a resource "Bezeichnung Deutsch " becomes "Bezeichnung Deutsch:", while a
        /// text already ending in ":" is kept. A missing, non-string or whitespace-only resource
        /// uses the fallback.
        /// </summary>
        private string GetLabelText(string resourceKey, string fallback)
        {
            string text = TryFindResource(resourceKey) as string;
            if (string.IsNullOrWhiteSpace(text))
            {
                text = fallback;
            }
            // Trimming comes before the colon check, so "Label: " is seen as already ending in a
            // colon and does not become "Label::".
            text = text.TrimEnd();
            if (!text.EndsWith(":", System.StringComparison.Ordinal))
            {
                return text + ":";
            }

            return text;
        }

        /// <summary>
        /// Setting DialogResult works only for a window shown with ShowDialog; on a window opened
        /// with Show, WPF throws InvalidOperationException here.
        /// </summary>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// DialogResult true tells the ShowDialog caller that Save was chosen; the edits themselves
        /// are already in TranslationData.
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
