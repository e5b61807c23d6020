/*
 * The same split button, except that the default primary command is a ReactiveUI ReactiveCommand
 * built from a parameterless method. Picking a SubAction entry closes the drop-down and runs that
 * entry's ICommand with a null parameter if CanExecute allows it. Setting SubActions to an
 * enumerable feeds it into the list box. PrimaryBezeichnung and IconUnicode only carry display
 * values. The constructor installs the open-list command as PrimaryCommand, so by default the main
 * part just opens the list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using ReactiveUI;
using ReactiveUI.Primitives;

namespace drateTro.UserControls
{

    public partial class MyBridalorSplitbutton2025 : MyBridalorControl
    {
        /// <summary>
        /// Same shape as MyBridalorSplitButton but built on ReactiveUI commands.
        /// </summary>
        public MyBridalorSplitbutton2025()
        {
            InitializeComponent();
            // Becomes the default primary action; any later assignment to PrimaryCommand replaces
            // it.
            PrimaryCommand = CommandOpenListBox;
        }

        #region Commands
        public static readonly DependencyProperty PrimaryCommandProperty = DependencyProperty.Register("PrimaryCommand", typeof(ICommand), typeof(MyBridalorSplitbutton2025), new UIPropertyMetadata(null));
        public ReactiveCommand<RxVoid, RxVoid> PrimaryCommand
        {
            get { return (ReactiveCommand<RxVoid, RxVoid>)GetValue(PrimaryCommandProperty); }
            set { SetValue(PrimaryCommandProperty, value); }
        }
        private ReactiveCommand<RxVoid, RxVoid> _commandOpenListBox;
        public ReactiveCommand<RxVoid, RxVoid> CommandOpenListBox
        {
            get
            {
                // ReactiveCommand.Create wraps ExecuteOpenListBox, which takes no input (RxVoid).
                // The command is built on first read and reused.
                return this._commandOpenListBox ?? (this._commandOpenListBox = ReactiveCommand.Create(ExecuteOpenListBox));
            }
        }
        private void ExecuteOpenListBox()
        {
            // Setting IsOpen on BtnRoot shows the drop-down containing radListBox.
            BtnRoot.IsOpen = true;
        }

        /// <summary>
        /// Choosing an entry closes the drop-down and runs the entry's command; the choice is
        /// cleared, so the same entry can be chosen again.
        /// </summary>
        private void RadListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Setting SelectedItem to null below fires this handler again; the type check returns
            // early for that nested call.
            if (radListBox.SelectedItem is not SubAction subAction) return;
            radListBox.SelectedItem = null;
            BtnRoot.IsOpen = false;
            // SubAction commands are plain ICommand and get a null parameter. If the command is
            // missing or refused, the list still closes.
            if (subAction.Command != null && subAction.Command.CanExecute(null))
                subAction.Command.Execute(null);
        }
        
        #endregion Commands

        #region properties
        public static readonly DependencyProperty SubActionsProperty = DependencyProperty.Register("SubActions", typeof(IEnumerable<SubAction>), typeof(MyBridalorSplitbutton2025), new UIPropertyMetadata(null, OnSubActionsChanged));

        public IEnumerable<SubAction> SubActions
        {
            get { return (IEnumerable<SubAction>)GetValue(SubActionsProperty); }
            set { SetValue(SubActionsProperty, value); }
        }
        private static void OnSubActionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not MyBridalorSplitbutton2025) return;
            var control = (MyBridalorSplitbutton2025)d;
            // A null value is not forwarded, so the list box keeps its previous items.
            if (e.NewValue is IEnumerable)
            {
                control.radListBox.ItemsSource = e.NewValue as IEnumerable<SubAction>;
            }
        }
        /// <summary>
        /// Text for the primary part, default null.
        /// </summary>
        public static readonly DependencyProperty PrimaryBezeichnungProperty = DependencyProperty.Register("PrimaryBezeichnung", typeof(string), typeof(MyBridalorSplitbutton2025), new UIPropertyMetadata(null));
        public string PrimaryBezeichnung
        {
            get { return (string)GetValue(PrimaryBezeichnungProperty); }
            set { SetValue(PrimaryBezeichnungProperty, value); }
        }
        /// <summary>
        /// Icon text for the primary part, default null.
        /// </summary>
        public static readonly DependencyProperty IconUnicodeProperty = DependencyProperty.Register("IconUnicode", typeof(string), typeof(MyBridalorSplitbutton2025), new UIPropertyMetadata(null));
        public string IconUnicode
        {
            get { return (string)GetValue(IconUnicodeProperty); }
            set { SetValue(IconUnicodeProperty, value); }
        }
        #endregion properties

    }
   
}
