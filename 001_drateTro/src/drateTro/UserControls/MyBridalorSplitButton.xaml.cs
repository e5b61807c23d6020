/*
 * A split button whose primary command opens a drop-down list of SubAction entries. Picking an
 * entry closes the list and runs that entry's command with a null parameter, provided CanExecute
 * allows it. Setting SubActions to an enumerable feeds it straight into the list box.
 * PrimaryBezeichnung and IconUnicode are plain display properties. The constructor puts the
 * open-list command into PrimaryCommand, so by default the main part only opens the drop-down.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Chart;

namespace drateTro.UserControls
{
    /// <summary>
    /// One drop-down entry: Command runs when the entry is picked, while IconUnicode and
    /// Bezeichnung are for its display.
    /// </summary>
    public class SubAction
    {
        public ICommand Command { get; set; }
        public string IconUnicode { get; set; }
        public string Bezeichnung { get; set; }
    }

    public partial class MyBridalorSplitButton : MyBridalorControl
    {        
        public MyBridalorSplitButton()
        {
            InitializeComponent();
            // Set as the default after the template is built; any later assignment to
            // PrimaryCommand replaces it.
            PrimaryCommand = CommandOpenListBox;
        }

        #region Commands
        public static readonly DependencyProperty PrimaryCommandProperty = DependencyProperty.Register("PrimaryCommand", typeof(ICommand), typeof(MyBridalorSplitButton), new UIPropertyMetadata(null));
        public DelegateCommand PrimaryCommand
        {
            get { return (DelegateCommand)GetValue(PrimaryCommandProperty); }
            set { SetValue(PrimaryCommandProperty, value); }
        }
        private DelegateCommand _commandOpenListBox;
        public DelegateCommand CommandOpenListBox
        {
            get
            {
                // Created once and reused, so PrimaryCommand and later reads share the same
                // instance.
                return this._commandOpenListBox ?? (this._commandOpenListBox = new DelegateCommand(this.ExecuteOpenListBox));
            }
        }
        private void ExecuteOpenListBox(object obj)
        {
            // Setting IsOpen on BtnRoot shows the drop-down that holds radListBox.
            BtnRoot.IsOpen = true;
        }

        /// <summary>
        /// Choosing an entry closes the drop-down and runs the entry's command; the choice is
        /// cleared, so the same entry can be chosen again.
        /// </summary>
        private void RadListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Clearing the selection below raises SelectionChanged again with a null item; this
            // type check ends that nested call at once.
            if (radListBox.SelectedItem is not SubAction subAction) return;
            radListBox.SelectedItem = null;
            BtnRoot.IsOpen = false;
            // The command receives null both in CanExecute and in Execute; a null command or a
            // refused CanExecute still closes the list.
            if (subAction.Command != null && subAction.Command.CanExecute(null))
                subAction.Command.Execute(null);
        }
        #endregion Commands

        #region properties
        public static readonly DependencyProperty SubActionsProperty = DependencyProperty.Register("SubActions", typeof(IEnumerable<SubAction>), typeof(MyBridalorSplitButton), new UIPropertyMetadata(null, OnSubActionsChanged));

        public IEnumerable<SubAction> SubActions
        {
            get { return (IEnumerable<SubAction>)GetValue(SubActionsProperty); }
            set { SetValue(SubActionsProperty, value); }
        }
        private static void OnSubActionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not MyBridalorSplitButton) return;
            var control = (MyBridalorSplitButton)d;
            // Only an enumerable is passed on; when SubActions becomes null, the list box keeps
            // its current items.
            if (e.NewValue is IEnumerable)
            {
                control.radListBox.ItemsSource = e.NewValue as IEnumerable<SubAction>;
            }
        }
        /// <summary>
        /// Text for the primary part, default null.
        /// </summary>
        public static readonly DependencyProperty PrimaryBezeichnungProperty = DependencyProperty.Register("PrimaryBezeichnung", typeof(string), typeof(MyBridalorSplitButton), new UIPropertyMetadata(null));
        public string PrimaryBezeichnung
        {
            get { return (string)GetValue(PrimaryBezeichnungProperty); }
            set { SetValue(PrimaryBezeichnungProperty, value); }
        }
        /// <summary>
        /// Icon text for the primary part, default null.
        /// </summary>
        public static readonly DependencyProperty IconUnicodeProperty = DependencyProperty.Register("IconUnicode", typeof(string), typeof(MyBridalorSplitButton), new UIPropertyMetadata(null));
        public string IconUnicode
        {
            get { return (string)GetValue(IconUnicodeProperty); }
            set { SetValue(IconUnicodeProperty, value); }
        }
        #endregion properties

    }
   
}
