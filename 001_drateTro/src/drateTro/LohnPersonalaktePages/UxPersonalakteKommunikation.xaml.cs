/*
 * Refresh accepts a LohnResult and ignores it, so calling it changes nothing on this control.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Global;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für UxPersonalakteKommunikation.xaml
    /// </summary>
    public partial class UxPersonalakteKommunikation : UserControl
    {
        public UxPersonalakteKommunikation()
        {
            InitializeComponent();
        }

        public void Refresh(LohnResult result)
        {
        }
    }
}
