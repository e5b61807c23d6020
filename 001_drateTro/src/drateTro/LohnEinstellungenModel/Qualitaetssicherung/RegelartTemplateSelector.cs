/*
 * Chooses the display template for a quality-check rule kind. A value of
 * DataQsStammRegel.eArtRegel returns the template property that matches its case. Any other item,
 * or an enum value with no case, falls back to base.SelectTemplate.
 */
using System.Windows;

using privoRo.Lohn.Qualitaetssicherung;

namespace drateTro.LohnEinstellungenModel.Qualitaetssicherung
{
    public class RegelartTemplateSelector : System.Windows.Controls.DataTemplateSelector
    {
        public DataTemplate AbweichungenTemplate
        {
            get;
            set;
        }

        public DataTemplate DatevMeldungenTemplate
        {
            get;
            set;
        }

        public DataTemplate BesonderheitenTemplate
        {
            get;
            set;
        }

        public DataTemplate FehlzeitenueberwachungTemplate
        {
            get;
            set;
        }

        public DataTemplate SondersachverhalteTemplate
        {
            get;
            set;
        }

        public DataTemplate DatevLohnartenTemplate
        {
            get;
            set;
        }

        public DataTemplate DatenQualitaetTemplate
        {
            get;
            set;
        }


        /// <summary>
        /// Returns null for a matched kind whose template property was never assigned.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The type check makes the unboxing cast below safe for the boxed enum value.
            if (item is DataQsStammRegel.eArtRegel)
            {
                switch((DataQsStammRegel.eArtRegel)item)
                {
                    case DataQsStammRegel.eArtRegel.Abweichungen: return AbweichungenTemplate;                    
                    case DataQsStammRegel.eArtRegel.DatevMeldungen: return DatevMeldungenTemplate;
                    case DataQsStammRegel.eArtRegel.Fehlzeitenueberwachung: return FehlzeitenueberwachungTemplate;
                    case DataQsStammRegel.eArtRegel.Besonderheiten: return BesonderheitenTemplate;
                    case DataQsStammRegel.eArtRegel.Sondersachverhalte: return SondersachverhalteTemplate;
                    case DataQsStammRegel.eArtRegel.DatevLohnarten: return DatevLohnartenTemplate;
                    case DataQsStammRegel.eArtRegel.Datenqualitaet: return DatenQualitaetTemplate;
                }                
            }
            
            // Reached for items that are not eArtRegel values and for enum values not handled by
            // the switch.
            return base.SelectTemplate(item, container);
        }
    }
}
