/*
 * Picks the data template for diagram items by view model type, checking for a group before a
 * node.
 */
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnLohnarchivPages.Organigramm
{
    /// <summary>
    /// Wählt die passende Darstellung für Organigrammknoten und Gruppenbereiche aus.
    /// </summary>
    public class OrganigrammElementTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Both templates are assigned from outside; if one is left unset, the selector returns
        /// null for that item type.
        /// </summary>
        public DataTemplate KnotenTemplate { get; set; }
        public DataTemplate GruppenTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is OrganigrammGruppeViewModel)
                return GruppenTemplate;

            if (item is OrganigrammKnotenViewModel)
                return KnotenTemplate;

            // Items of any other type fall through to the default selection.
            return base.SelectTemplate(item, container);
        }
    }
}
