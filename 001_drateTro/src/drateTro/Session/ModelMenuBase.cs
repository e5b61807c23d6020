/*
 * Shared base for the main-menu models, each holding one top menu item whose children are rebuilt
 * when the current client changes. Subclasses fill the top item's children, then call
 * MandantChanged here, which collapses the top item, sets ParentMenuItem across three levels and
 * selects a default employee; subclasses set visibility afterwards. The two AddPage overloads turn
 * a page type into a menu entry by reading its MyPageAttribute and checking the client's modules.
 * The second overload also accepts an access right held in _zugriffsrechte, which subclasses
 * initialise before calling it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Session;
using MyGlobal = privoRo.Global.MyGlobal;

namespace drateTro.Session
{
    public class ModelMenuBase : BindableBase
    {
        /// <summary>
        /// Root of this menu; the constructor sets it to Level 0 and leaves it null when a null
        /// item is passed.
        /// </summary>
        public readonly DataMenuItem _topItem;
        /// <summary>
        /// Subclasses fill this with Init before using the AddPage overload that takes an
        /// access-right string.
        /// </summary>
        protected readonly MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();

        public ModelMenuBase(DataMenuItem topItem)
        {
            if (topItem != null)
            {
                _topItem = topItem;
                _topItem.Level = 0;
            }
        }

        public virtual List<DataMenuItem> MandantChanged()
        {
            // Collapsed by default; each subclass decides visibility after this call returns.
            _topItem.MenuItemVisibility = Visibility.Collapsed;

            // Reset first so that a client without active employees ends with none selected.
            MySession.AktMitarbeiter = null;

            //Parentpointer in den Items nachziehen
            foreach (DataMenuItem gruppenItem in _topItem?.Children)
            {
                gruppenItem.ParentMenuItem = _topItem;
                foreach (DataMenuItem menuItem in gruppenItem?.Children)
                {
                    menuItem.ParentMenuItem = gruppenItem;

                    foreach (DataMenuItem jumpMenuItem in menuItem?.Children)
                    {
                        jumpMenuItem.ParentMenuItem = menuItem;
                    }
                }
            }

            // Erstes Element aus der Mitarbeiterliste wählen.
            if (MySession.AktMandant != null && MySession.AktMandant.Mitarbeiter != null)
            {
                // Example: active employees named "B" and "A" plus an inactive "0" result in "A"
                // being selected.
                var ls = MySession.AktMandant.Mitarbeiter.Where(mitarbeiter => mitarbeiter.IsAktiv).OrderBy(mitarbeiter => mitarbeiter.Mitarbeitername);
                if (ls.Count() > 0)
                {
                    if (ls?.First() != null)
                    {
                        MySession.AktMitarbeiter = ls.First();
                    }
                }
            }

            return [];
        }

        /// <summary>
        /// Group items sit at Level 1 and are visible from the start; subclasses add them under the
        /// top item in their constructors.
        /// </summary>
        protected DataMenuItem CreateGroupItem(string id)
        {
            return new DataMenuItem
            {
                HeaderReference = id,
                MenuItemVisibility = Visibility.Visible,
                Level = 1
            };
        }

        /// <summary>
        /// Pages without MyPageAttribute are skipped; otherwise the entry is added only when the
        /// client holds the attribute's ZugriffsrechtModul, with the header taken from the
        /// attribute's MenuItem.
        /// </summary>
        protected void AddPage(List<DataMenuItem> liste, SessionDataMandant aktMandant, DataMenuItem.eBereich bereich, System.Type pageType)
        {
            MyPageAttribute? attrPageName = System.Attribute.GetCustomAttribute(pageType, typeof(MyPageAttribute)) as MyPageAttribute;
            if (attrPageName == null) return;
            MyGlobal.eModul page = attrPageName.ZugriffsrechtModul;

            if (!aktMandant.Module.ContainsKey(page)) return;

            DataMenuItem itemPage = new DataMenuItem();
            itemPage.HeaderReference = attrPageName.MenuItem;
            itemPage.Bereich = bereich;
            itemPage.PageType = pageType;
            liste.Add(itemPage);
        }

        /// <summary>
        /// Either the named access right or the page's module is enough, so a page whose module the
        /// client lacks still appears when IsAccess is true. Unlike the other overload, this one
        /// marks the entry Visible explicitly.
        /// </summary>
        protected void AddPage(List<DataMenuItem> liste, SessionDataMandant aktMandant, DataMenuItem.eBereich bereich, System.Type pageType, string zugriffsrecht)
        {
            bool zugriffsrechtOk = _zugriffsrechte.IsAccess(zugriffsrecht);

            MyPageAttribute? attrPageName = System.Attribute.GetCustomAttribute(pageType, typeof(MyPageAttribute)) as MyPageAttribute;
            if (attrPageName == null) return;
            MyGlobal.eModul page = attrPageName.ZugriffsrechtModul;

            // The Kein module is never looked up, so such a page depends on the access right
            // alone.
            if (page != MyGlobal.eModul.Kein)
            {
                zugriffsrechtOk |= aktMandant.Module.ContainsKey(page);
            }

            if (!zugriffsrechtOk) return;

            DataMenuItem itemPage = new DataMenuItem();
            itemPage.HeaderReference = attrPageName.MenuItem;
            itemPage.MenuItemVisibility = Visibility.Visible;
            itemPage.Bereich = bereich;
            itemPage.PageType = pageType;
            liste.Add(itemPage);
        }

        /// <summary>
        /// Removes only the direct children of the top item, and does nothing when the menu has no
        /// top item.
        /// </summary>
        internal void ClearChildren()
        {
            if (this._topItem == null) return;
            this._topItem.Children.Clear();
        }
    }
}
