/*
 * Edits one text in twenty languages, either on an external IBridalorTranslationSource or on a
 * BindableBaseBezeichnung through the control's own TranslationData. Binding BaseBezeichnung
 * copies its texts into TranslationData and makes TranslationData the source. From then on,
 * reference equality between TranslationSource and TranslationData marks this own-data mode, in
 * which edits are copied back to the base. With an external source, TranslationData holds a
 * snapshot of that source's values. The text box shows and writes only the CurrentLanguage entry,
 * while the dialog edits all languages on a copy that is committed only when accepted, and
 * RefreshTranslationView is the common last step that pushes the source's current text into
 * CurrentTranslation and the text box.
 */
using privoRo.Global;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.BridalorControls
{
    public partial class BridalorTranslationInput : UserControl
    {
        /// <summary>
        /// Setting a base switches the control into own-data mode; clearing it leaves a separately
        /// set external source in place, as handled in OnBaseBezeichnungChanged.
        /// </summary>
        public static readonly DependencyProperty BaseBezeichnungProperty = DependencyProperty.Register(nameof(BaseBezeichnung), typeof(BindableBaseBezeichnung), typeof(BridalorTranslationInput), new PropertyMetadata(null, OnBaseBezeichnungChanged));
        /// <summary>
        /// Any assigned source other than TranslationData is mirrored into TranslationData when it
        /// is set.
        /// </summary>
        public static readonly DependencyProperty TranslationSourceProperty = DependencyProperty.Register(nameof(TranslationSource), typeof(IBridalorTranslationSource), typeof(BridalorTranslationInput), new PropertyMetadata(null, OnTranslationSourceChanged));
        /// <summary>
        /// Selects the language that is shown and typed; changing it only refreshes the view.
        /// </summary>
        public static readonly DependencyProperty CurrentLanguageProperty = DependencyProperty.Register(nameof(CurrentLanguage), typeof(BridalorTranslationLanguage), typeof(BridalorTranslationInput), new PropertyMetadata(BridalorTranslationLanguage.Deutsch, OnCurrentLanguageChanged));
        /// <summary>
        /// Output value that follows the source's text for CurrentLanguage, with null shown as an
        /// empty string; the control sets it itself in OnTextChanged and RefreshTranslationView.
        /// </summary>
        public static readonly DependencyProperty CurrentTranslationProperty = DependencyProperty.Register(nameof(CurrentTranslation), typeof(string), typeof(BridalorTranslationInput), new PropertyMetadata(string.Empty));
        /// <summary>
        /// When true, OnTextChanged stops writing typed text back to the source.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(BridalorTranslationInput), new PropertyMetadata(false));
        public static readonly DependencyProperty IsTranslationEnabledProperty = DependencyProperty.Register(nameof(IsTranslationEnabled), typeof(bool), typeof(BridalorTranslationInput), new PropertyMetadata(true));

        public BridalorTranslationInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Created once and never replaced, so its reference identifies own-data mode in every
        /// ReferenceEquals check below; the dialog, though, works on a separate copy.
        /// </summary>
        public BridalorTranslationData TranslationData { get; } = new BridalorTranslationData();

        public BindableBaseBezeichnung BaseBezeichnung
        {
            get => (BindableBaseBezeichnung)GetValue(BaseBezeichnungProperty);
            set => SetValue(BaseBezeichnungProperty, value);
        }

        public IBridalorTranslationSource TranslationSource
        {
            get => (IBridalorTranslationSource)GetValue(TranslationSourceProperty);
            set => SetValue(TranslationSourceProperty, value);
        }

        public BridalorTranslationLanguage CurrentLanguage
        {
            get => (BridalorTranslationLanguage)GetValue(CurrentLanguageProperty);
            set => SetValue(CurrentLanguageProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        public bool IsTranslationEnabled
        {
            get => (bool)GetValue(IsTranslationEnabledProperty);
            set => SetValue(IsTranslationEnabledProperty, value);
        }

        public string CurrentTranslation
        {
            get => (string)GetValue(CurrentTranslationProperty);
            set => SetValue(CurrentTranslationProperty, value);
        }

        /// <summary>
        /// The base is copied before TranslationSource is assigned, so the source-changed callback,
        /// which fires only when the value really changes, already sees the filled data; the
        /// closing refresh covers the case where TranslationData was already the source and no
        /// callback fires.
        /// </summary>
        private static void OnBaseBezeichnungChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not BridalorTranslationInput instance)
            {
                return;
            }

            if (e.NewValue is BindableBaseBezeichnung baseBezeichnung)
            {
                instance.CopyFromBindableBase(baseBezeichnung);
                instance.TranslationSource = instance.TranslationData;
            }
            else
            {
                // A null base resets the control only in own-data mode; an external source set
                // separately stays bound, and TranslationData keeps its texts.
                if (ReferenceEquals(instance.TranslationSource, instance.TranslationData))
                {
                    instance.TranslationSource = null;
                    // CopyInto with a null source sets all twenty TranslationData fields to empty
                    // strings.
                    instance.CopyFromTranslationSource(null);
                }
            }

            instance.RefreshTranslationView();
        }

        private static void OnTranslationSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not BridalorTranslationInput instance)
            {
                return;
            }

            // Copying TranslationData into itself is skipped; for an external source, or for null,
            // which yields empty strings, TranslationData becomes a snapshot of it.
            if (!ReferenceEquals(instance.TranslationSource, instance.TranslationData))
            {
                instance.CopyFromTranslationSource(instance.TranslationSource);
            }

            instance.RefreshTranslationView();
        }

        private static void OnCurrentLanguageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is BridalorTranslationInput instance)
            {
                instance.RefreshTranslationView();
            }
        }

        /// <summary>
        /// Writes only the CurrentLanguage entry; with no source, or in read-only mode, typed text
        /// stays in the box only.
        /// </summary>
        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (IsReadOnly || TranslationSource == null)
            {
                return;
            }

            TranslationSource.SetTranslation(CurrentLanguage, PART_TextBox.Text);
            // In own-data mode all twenty languages are pushed to the base, not only the edited
            // one.
            if (BaseBezeichnung != null && ReferenceEquals(TranslationSource, TranslationData))
            {
                CopyToBindableBase(TranslationData, BaseBezeichnung);
            }

            // Reads back from the source rather than taking the box text, so CurrentTranslation
            // reflects what the source stores; null becomes an empty string.
            CurrentTranslation = TranslationSource.GetTranslation(CurrentLanguage) ?? string.Empty;
        }

        /// <summary>
        /// The dialog edits a fresh copy, so cancelling or closing it leaves TranslationSource,
        /// TranslationData and the base untouched; a null result from ShowDialog counts as cancel
        /// through GetValueOrDefault.
        /// </summary>
        private void OpenTranslationDialog(object sender, RoutedEventArgs e)
        {
            if (TranslationSource == null)
            {
                return;
            }

            var data = new BridalorTranslationData();
            CopyInto(data, TranslationSource);

            var dlg = new BridalorTranslationDialog(data);
            var result = dlg.ShowDialog();
            if (result.GetValueOrDefault())
            {
                // The accepted values go into TranslationData and into an external source, and
                // the base is updated only when TranslationData is the source.
                CopyFromTranslationSource(data);
                if (!ReferenceEquals(TranslationSource, TranslationData))
                {
                    CopyToTranslationSource(data, TranslationSource);
                }
                if (BaseBezeichnung != null && ReferenceEquals(TranslationSource, TranslationData))
                {
                    CopyToBindableBase(TranslationData, BaseBezeichnung);
                }

                RefreshTranslationView();
            }
        }

        /// <summary>
        /// Clicking the input opens the dialog; nothing happens when no source is set.
        /// </summary>
        private void OnTranslationInputClick(object sender, RoutedEventArgs e)
        {
            OpenTranslationDialog(sender, e);
        }

        /// <summary>
        /// A null source and a null text both give an empty display; for example, a source with no
        /// Englisch text shows an empty box while CurrentLanguage is Englisch.
        /// </summary>
        private void RefreshTranslationView()
        {
            CurrentTranslation = TranslationSource?.GetTranslation(CurrentLanguage) ?? string.Empty;

            // Guards the case where the named text box is not yet assigned when a property
            // callback runs.
            if (PART_TextBox != null)
            {
                PART_TextBox.Text = CurrentTranslation;
            }
        }

        private void CopyFromTranslationSource(IBridalorTranslationSource source)
        {
            CopyInto(TranslationData, source);
        }

        /// <summary>
        /// Used only for external sources after the dialog is accepted; each language goes through
        /// its own SetTranslation call, so the target receives twenty separate writes.
        /// </summary>
        private static void CopyToTranslationSource(BridalorTranslationData source, IBridalorTranslationSource target)
        {
            target.SetTranslation(BridalorTranslationLanguage.Deutsch, source.Deutsch);
            target.SetTranslation(BridalorTranslationLanguage.Englisch, source.Englisch);
            target.SetTranslation(BridalorTranslationLanguage.Niederlaendisch, source.Niederlaendisch);
            target.SetTranslation(BridalorTranslationLanguage.Franzoesisch, source.Franzoesisch);
            target.SetTranslation(BridalorTranslationLanguage.Italienisch, source.Italienisch);
            target.SetTranslation(BridalorTranslationLanguage.Polnisch, source.Polnisch);
            target.SetTranslation(BridalorTranslationLanguage.Tuerkisch, source.Tuerkisch);
            target.SetTranslation(BridalorTranslationLanguage.Rumaenisch, source.Rumaenisch);
            target.SetTranslation(BridalorTranslationLanguage.Bulgarisch, source.Bulgarisch);
            target.SetTranslation(BridalorTranslationLanguage.Spanisch, source.Spanisch);
            target.SetTranslation(BridalorTranslationLanguage.Portugiesisch, source.Portugiesisch);
            target.SetTranslation(BridalorTranslationLanguage.Ukrainisch, source.Ukrainisch);
            target.SetTranslation(BridalorTranslationLanguage.Schwedisch, source.Schwedisch);
            target.SetTranslation(BridalorTranslationLanguage.Finnisch, source.Finnisch);
            target.SetTranslation(BridalorTranslationLanguage.Katalanisch, source.Katalanisch);
            target.SetTranslation(BridalorTranslationLanguage.Kroatisch, source.Kroatisch);
            target.SetTranslation(BridalorTranslationLanguage.Tschechisch, source.Tschechisch);
            target.SetTranslation(BridalorTranslationLanguage.Daenisch, source.Daenisch);
            target.SetTranslation(BridalorTranslationLanguage.Ungarisch, source.Ungarisch);
            target.SetTranslation(BridalorTranslationLanguage.Norwegisch, source.Norwegisch);
        }

        /// <summary>
        /// Unlike CopyInto, this takes values as they are, so a null text in the base stays null in
        /// TranslationData; a null base instead clears everything to empty strings.
        /// </summary>
        private void CopyFromBindableBase(BindableBaseBezeichnung source)
        {
            if (source == null)
            {
                CopyInto(TranslationData, null);
                return;
            }

            TranslationData.Deutsch = source.BezeichnungDeutsch;
            TranslationData.Englisch = source.BezeichnungEnglisch;
            TranslationData.Niederlaendisch = source.BezeichnungNiederlaendisch;
            TranslationData.Franzoesisch = source.BezeichnungFranzoesisch;
            TranslationData.Italienisch = source.BezeichnungItalienisch;
            TranslationData.Polnisch = source.BezeichnungPolnisch;
            TranslationData.Tuerkisch = source.BezeichnungTuerkisch;
            TranslationData.Rumaenisch = source.BezeichnungRumaenisch;
            TranslationData.Bulgarisch = source.BezeichnungBulgarisch;
            TranslationData.Spanisch = source.BezeichnungSpanisch;
            TranslationData.Portugiesisch = source.BezeichnungPortugiesisch;
            TranslationData.Ukrainisch = source.BezeichnungUkrainisch;
            TranslationData.Schwedisch = source.BezeichnungSchwedisch;
            TranslationData.Finnisch = source.BezeichnungFinnisch;
            TranslationData.Katalanisch = source.BezeichnungKatalanisch;
            TranslationData.Kroatisch = source.BezeichnungKroatisch;
            TranslationData.Tschechisch = source.BezeichnungTschechisch;
            TranslationData.Daenisch = source.BezeichnungDaenisch;
            TranslationData.Ungarisch = source.BezeichnungUngarisch;
            TranslationData.Norwegisch = source.BezeichnungNorwegisch;
        }

        /// <summary>
        /// Accepts a null source; each language falls back to an empty string when the source is
        /// null or returns null, so none of the twenty fields is left null. Example: a source that
        /// returns only a Deutsch text yields that text in Deutsch and empty strings in the other
        /// nineteen fields.
        /// </summary>
        private static void CopyInto(BridalorTranslationData target, IBridalorTranslationSource source)
        {
            target.Deutsch = source?.GetTranslation(BridalorTranslationLanguage.Deutsch) ?? string.Empty;
            target.Englisch = source?.GetTranslation(BridalorTranslationLanguage.Englisch) ?? string.Empty;
            target.Niederlaendisch = source?.GetTranslation(BridalorTranslationLanguage.Niederlaendisch) ?? string.Empty;
            target.Franzoesisch = source?.GetTranslation(BridalorTranslationLanguage.Franzoesisch) ?? string.Empty;
            target.Italienisch = source?.GetTranslation(BridalorTranslationLanguage.Italienisch) ?? string.Empty;
            target.Polnisch = source?.GetTranslation(BridalorTranslationLanguage.Polnisch) ?? string.Empty;
            target.Tuerkisch = source?.GetTranslation(BridalorTranslationLanguage.Tuerkisch) ?? string.Empty;
            target.Rumaenisch = source?.GetTranslation(BridalorTranslationLanguage.Rumaenisch) ?? string.Empty;
            target.Bulgarisch = source?.GetTranslation(BridalorTranslationLanguage.Bulgarisch) ?? string.Empty;
            target.Spanisch = source?.GetTranslation(BridalorTranslationLanguage.Spanisch) ?? string.Empty;
            target.Portugiesisch = source?.GetTranslation(BridalorTranslationLanguage.Portugiesisch) ?? string.Empty;
            target.Ukrainisch = source?.GetTranslation(BridalorTranslationLanguage.Ukrainisch) ?? string.Empty;
            target.Schwedisch = source?.GetTranslation(BridalorTranslationLanguage.Schwedisch) ?? string.Empty;
            target.Finnisch = source?.GetTranslation(BridalorTranslationLanguage.Finnisch) ?? string.Empty;
            target.Katalanisch = source?.GetTranslation(BridalorTranslationLanguage.Katalanisch) ?? string.Empty;
            target.Kroatisch = source?.GetTranslation(BridalorTranslationLanguage.Kroatisch) ?? string.Empty;
            target.Tschechisch = source?.GetTranslation(BridalorTranslationLanguage.Tschechisch) ?? string.Empty;
            target.Daenisch = source?.GetTranslation(BridalorTranslationLanguage.Daenisch) ?? string.Empty;
            target.Ungarisch = source?.GetTranslation(BridalorTranslationLanguage.Ungarisch) ?? string.Empty;
            target.Norwegisch = source?.GetTranslation(BridalorTranslationLanguage.Norwegisch) ?? string.Empty;
        }

        /// <summary>
        /// Copies all twenty languages one to one; a language added to the enum must be added here
        /// and in the other copy methods.
        /// </summary>
        private static void CopyToBindableBase(BridalorTranslationData source, BindableBaseBezeichnung target)
        {
            // Runs only in own-data mode, from OnTextChanged and after an accepted dialog, so an
            // external source never reaches the base through this method.
            target.BezeichnungDeutsch = source.Deutsch;
            target.BezeichnungEnglisch = source.Englisch;
            target.BezeichnungNiederlaendisch = source.Niederlaendisch;
            target.BezeichnungFranzoesisch = source.Franzoesisch;
            target.BezeichnungItalienisch = source.Italienisch;
            target.BezeichnungPolnisch = source.Polnisch;
            target.BezeichnungTuerkisch = source.Tuerkisch;
            target.BezeichnungRumaenisch = source.Rumaenisch;
            target.BezeichnungBulgarisch = source.Bulgarisch;
            target.BezeichnungSpanisch = source.Spanisch;
            target.BezeichnungPortugiesisch = source.Portugiesisch;
            target.BezeichnungUkrainisch = source.Ukrainisch;
            target.BezeichnungSchwedisch = source.Schwedisch;
            target.BezeichnungFinnisch = source.Finnisch;
            target.BezeichnungKatalanisch = source.Katalanisch;
            target.BezeichnungKroatisch = source.Kroatisch;
            target.BezeichnungTschechisch = source.Tschechisch;
            target.BezeichnungDaenisch = source.Daenisch;
            target.BezeichnungUngarisch = source.Ungarisch;
            target.BezeichnungNorwegisch = source.Norwegisch;
        }
    }
}
