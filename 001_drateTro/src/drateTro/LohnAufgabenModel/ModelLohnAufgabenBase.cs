/*
 * Base view model for a workflow task page. It keeps its own copy of the task, the title and the
 * employee name, a busy flag, and a row of action buttons whose clicks go to virtual hooks. The
 * button row is built lazily with a confirm and a cancel button, further buttons are added through
 * AddButton, and the confirm button is found again by its name. IsBusy starts true and only
 * EndRefresh clears it. RefreshData lets the model ask listeners of RefreshDataEvent to reload for
 * a given action.
 */
using drateTro.GlobalPages;
using privoRo.Lohn.Workflow;
using privoRo.Global;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnAufgabenModel
{
    public class ModelLohnAufgabenBase : BindableBase, IMyModelBackgroundWorker
    {
        /// <summary>
        /// Copies the passed task into a new AktAufgabe rather than keeping the caller's reference.
        /// The title and employee name are read from the passed object.
        /// </summary>
        public ModelLohnAufgabenBase(DataWorkflowAufgabeClient aufgabe)
        {
            this.AktAufgabe = new DataWorkflowAufgabeClient();
            this.AktAufgabe.CopyFrom(aufgabe);
            this.AufgabenTitel = aufgabe.BezeichnungGlobal;
            this.MitarbeiterName = aufgabe.MitarbeiterName;
            this.IsBusy = true;
        }

        /// <summary>
        /// Called by the read button's click handler. It is empty and virtual, so a subclass can
        /// act on the click, as with OnConfirm and OnCancel.
        /// </summary>
        public virtual void OnRead()
        {
        }

        public virtual void OnConfirm()
        {
        }

        public virtual void OnCancel()
        {
        }


        ObservableCollection<ContentControl> _dynamicButtons;
        public ObservableCollection<ContentControl> DynamicButtons
        {
            // Built on first read with only the confirm and cancel buttons; the read button is not
            // part of the default set.
            get { return _dynamicButtons ?? (_dynamicButtons = GetDefaultButtons()); }
        }

        /// <summary>
        /// The style is looked up by key in the application resources, and the as-cast leaves Style
        /// null if the resource is not a Style. No click handler is attached, so the caller must
        /// wire one.
        /// </summary>
        public Telerik.Windows.Controls.RadButton CreateCustomButton(string content, bool isPrimary = false)
        {
            var button = new Telerik.Windows.Controls.RadButton { Content = content };

            if (isPrimary)
            {
                button.Style = Application.Current.FindResource("MyLBButtonPrimary") as Style;
            }
            else
            {
                button.Style = Application.Current.FindResource("MyLBButtonDefault") as Style;
            }

            return button;
        }

        

        public Telerik.Windows.Controls.RadButton CreateDefaultReadButton()
        {
            var button = new Telerik.Windows.Controls.RadButton { Content = MyGlobal.GetTranslation("GlobalHeader-Gelesen") };
            button.Click += ButtonRead_Click;
            button.Style = Application.Current.FindResource("MyLBButtonPrimary") as Style;
            return button;
        }

        public Telerik.Windows.Controls.RadButton CreateDefaultConfirmButton(string titleKey = null)
        {
            // GetConfirmButton looks for the fixed name btnConfirm. A null or empty titleKey falls
            // back to the default confirm text.
            var button = new Telerik.Windows.Controls.RadButton { Name = "btnConfirm" };
            button.Content = String.IsNullOrEmpty(titleKey) ? MyGlobal.GetTranslation("GlobalHeader-Bestaetigen") : MyGlobal.GetTranslation(titleKey);
            button.Click += ButtonConfirm_Click;
            button.Style = Application.Current.FindResource("MyLBButtonPrimary") as Style;
            return button;
        }

        public Telerik.Windows.Controls.RadButton CreateDefaultCancelButton()
        {
            var button = new Telerik.Windows.Controls.RadButton { Content = MyGlobal.GetTranslation("GlobalHeader-Ablehnen") };
            button.Click += ButtonCancel_Click;
            button.Style = Application.Current.FindResource("MyLBButtonDefault") as Style;
            return button;
        }


        private ObservableCollection<ContentControl> GetDefaultButtons()
        {
            return new ObservableCollection<ContentControl>
            {
                CreateDefaultConfirmButton(),
                CreateDefaultCancelButton()
            };
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            OnCancel();
        }

        private void ButtonRead_Click(object sender, RoutedEventArgs e)
        {
            OnRead();
        }

        private void ButtonConfirm_Click(object sender, RoutedEventArgs e)
        {
            OnConfirm();
        }

        public void AddButton(Telerik.Windows.Controls.RadButton button)
        {
            // Replaces whatever style the button had with the toolbar style, so a primary or
            // default style set by CreateCustomButton does not survive.
            button.Style = Application.Current.FindResource("ToolBarRadButtonStyle") as Style;
            DynamicButtons.Add(button);
        }

        public Telerik.Windows.Controls.RadButton GetConfirmButton()
        {
            // Returns null if no control in the row is named btnConfirm, or if that control is not
            // a RadButton.
            return DynamicButtons.FirstOrDefault(x => x.Name == "btnConfirm") as Telerik.Windows.Controls.RadButton;
        }

        public virtual void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        /// <summary>
        /// Clears the busy flag that the constructor set. An override that does not call this base
        /// method leaves IsBusy true.
        /// </summary>
        public virtual void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            this.IsBusy = false;
        }

        public event EventHandler<RefreshDataEventArgs> RefreshDataEvent;

        /// <summary>
        /// Wraps the action in event args. OnRefreshData does nothing when there are no
        /// subscribers.
        /// </summary>
        public void RefreshData(MyPageBackgroundWorker.eAction eAction)
        {
            this.OnRefreshData(new RefreshDataEventArgs { eAction = eAction });
        }

        protected virtual void OnRefreshData(RefreshDataEventArgs args)
        {
            this.RefreshDataEvent?.Invoke(this, args);
        }


        bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                SetProperty(ref _isBusy, value);
            }
        }

        /// <summary>
        /// Defaults to true, so the outer border shows unless a model turns it off.
        /// </summary>
        bool _hasOuterborder = true;
        public bool HasOuterBorder
        {
            get { return _hasOuterborder; }
            set
            {
                SetProperty(ref _hasOuterborder, value);
            }
        }

        DataWorkflowAufgabeClient _aktAufgabe;
        public DataWorkflowAufgabeClient AktAufgabe
        {
            get { return _aktAufgabe; }
            set
            {
                SetProperty(ref _aktAufgabe, value);
            }
        }

        string _aufgabenTitel;
        public string AufgabenTitel
        {
            get { return _aufgabenTitel; }
            set
            {
                SetProperty(ref _aufgabenTitel, value);
            }
        }

        string _mitarbeiterName;
        public string MitarbeiterName
        {
            get { return _mitarbeiterName; }
            set
            {
                SetProperty(ref _mitarbeiterName, value);
            }
        }
    }

    public class RefreshDataEventArgs : EventArgs
    {
        public drateTro.GlobalPages.MyPageBackgroundWorker.eAction eAction { get; set; }
    }
}
