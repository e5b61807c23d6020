using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace drateTro.TelerikExtensions
{
    /// <summary>Context menu of a grid that copies its selected rows.</summary>
    public class MyRadContextMenu : RadContextMenu
    {
        public MyRadContextMenu()
        {
            var itemKopieren = new RadMenuItem { Header = "Kopieren", Command = ApplicationCommands.Copy };
            Opened += (s, e) => itemKopieren.CommandTarget = PlacementTarget;
            Items.Add(itemKopieren);
        }
    }
}
