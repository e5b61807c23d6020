/*
 * Calendar cell content that adds three coloured markers to Telerik's CalendarButtonContent, each
 * with a colour string and a visibility flag. Date and ButtonType of the base class are written by
 * reflection through SetPrivatePropertyValue. SetDate must come before SetButtonType. Each marker
 * setter raises PropertyChanged, so bound templates redraw.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Telerik.Windows.Controls.Calendar;

namespace drateTro.UserControls
{
    public sealed class CalendarSpecialDay : CalendarButtonContent, INotifyPropertyChanged
    {
        /// <summary>
        /// The visibility flags start as false and the colours as null until the template selector
        /// fills them.
        /// </summary>
        private bool _farbePunkt1Visible;
        private bool _farbePunkt2Visible;
        private bool _farbePunkt3Visible;
        private string _farbePunkt1;
        private string _farbePunkt2;
        private string _farbePunkt3;

        internal void SetDate(DateTime date)
        {
            // MinValue is treated as no date and ignored, which leaves Date unchanged.
            if (date == DateTime.MinValue)
            {
                return;
            }

            SetPrivatePropertyValue(this, "Date", date);
        }

        internal void SetButtonType(CalendarButtonType buttonType)
        {
            // Guarded on Date, so a cell without a date keeps its default button type.
            if (Date == DateTime.MinValue)
            {
                return;
            }

            SetPrivatePropertyValue(this, "ButtonType", buttonType);
        }

        /// <summary>
        /// Sets a property by name on the runtime type of obj, including non-public members.
        /// </summary>
        public static void SetPrivatePropertyValue<T>(object obj, string propName, T val) 
        { 
            var t = obj.GetType(); 
            // A name not found as an instance property throws ArgumentOutOfRangeException naming
            // the property and type, before InvokeMember is reached.
            if (t.GetProperty(propName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic) == null) 
            { 
                throw new ArgumentOutOfRangeException("propName", string.Format("Property {0} was not found in Type {1}", propName, obj.GetType().FullName)); 
            } 
            t.InvokeMember(propName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, obj, new object[] { val }); 
        }
        
        /// <summary>
        /// This event implements INotifyPropertyChanged, so bindings are told about the
        /// six marker properties.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // The setters call this on every assignment, even when the value is unchanged. They
            // pass the property name explicitly.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public string FarbePunkt1
        {
            get => _farbePunkt1;
            set
            {
                _farbePunkt1 = value;
                NotifyPropertyChanged("FarbePunkt1");
            }
        }

        public string FarbePunkt2
        {
            get => _farbePunkt2;
            set
            {
                _farbePunkt2 = value;
                NotifyPropertyChanged("FarbePunkt2");
            }
        }

        public string FarbePunkt3
        {
            get => _farbePunkt3;
            set
            {
                _farbePunkt3 = value;
                NotifyPropertyChanged("FarbePunkt3");
            }
        }

        public bool FarbePunkt1Visible
        {
            get => _farbePunkt1Visible;
            set
            {
                _farbePunkt1Visible = value;
                NotifyPropertyChanged("FarbePunkt1Visible");
            }
        }

        public bool FarbePunkt2Visible
        {
            get => _farbePunkt2Visible;
            set
            {
                _farbePunkt2Visible = value;
                NotifyPropertyChanged("FarbePunkt2Visible");
            }
        }

        public bool FarbePunkt3Visible
        {
            get => _farbePunkt3Visible;
            set
            {
                _farbePunkt3Visible = value;
                NotifyPropertyChanged("FarbePunkt3Visible");
            }
        }
    }
}
