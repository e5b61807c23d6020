/*
 * A node in a menu tree. Children holds the sub-items and ParentMenuItem points back up to the
 * parent. Bereich, PageType, Level, IconGlyph and the two settings objects carry per-item data.
 * Setting HeaderReference also fills Title through MyGlobal.GetTranslation. IsExpanded, IsSelected
 * and ParentMenuItem report changes through SetProperty; the other properties are plain
 * auto-properties and raise no notification when changed.
 */
using System;
using System.Windows;
using drateTro.Global;
using privoRo.Fibu;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Controls.Data.Validation;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.Session
{
    /// <summary>
    /// Hauptmenü
    /// </summary>
    public class DataMenuItem : BindableBase
    {
        /// <summary>
        /// Adding an item to Children does not set this link, so whoever builds the tree must set
        /// ParentMenuItem on each child.
        /// </summary>
        private DataMenuItem _parentMenuItem;
        private RadObservableCollection<DataMenuItem> _children;
        private string _headerReference;
        private bool _isExpanded;
        private bool _isSelected;

        public enum eBereich { Unbekannt, Fibu, Lohn, Ablage, Funktionen, Extras, Hilfe, Dashboard }

        /// <summary>
        /// The defaults describe a visible level-2 item of unknown Bereich. Assigning the empty
        /// HeaderReference skips the lookup, so Title stays null until a non-empty reference is
        /// set.
        /// </summary>
        public DataMenuItem()
        {
            LohnAuswertungEinstellungen = null;
            FibuAuswertungEinstellungen = null;
            IsMitarbeiterAuswahlVisible = false;
            PageType = null;
            Bereich   = eBereich.Unbekannt;
            HeaderReference = "";
            MenuItemVisibility = Visibility.Visible;
            Level = 2;
        }
        /// <summary>
        /// Created on first read, so callers never get null and can add to it directly; there is no
        /// setter.
        /// </summary>
        public RadObservableCollection<DataMenuItem> Children
        {
            get { return _children ?? (_children = new RadObservableCollection<DataMenuItem>()); }
        }

        public bool IsMitarbeiterAuswahlVisible { get; set; }
        public DataLohnAuswertungEinstellungen LohnAuswertungEinstellungen { get; set; }
        public DataFibuAuswertungEinstellungen FibuAuswertungEinstellungen { get; set; }
        public Type PageType { get; set; }
        public eBereich Bereich { get; set; }
        public string HeaderReference
        {
            get { return _headerReference;}
            // A null or empty value is stored but leaves Title as it was.
            set
            {
                _headerReference = value;
                if (!string.IsNullOrEmpty(value))
                {
                  Title = MyGlobal.GetTranslation(value);
                }
            }
        }
        public string Title { get; set; }
        public int Level { get; set; }
        public string IconGlyph { get; set; }
        public Visibility MenuItemVisibility { get; internal set; }
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { SetProperty(ref _isExpanded, value);  }
        }
        public DataMenuItem ParentMenuItem
        {
            get { return _parentMenuItem; }
            set { SetProperty(ref _parentMenuItem, value); }
        }
        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }
    }
}
