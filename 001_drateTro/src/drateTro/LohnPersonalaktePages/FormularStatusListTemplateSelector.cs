/*
 * Chooses a DataTemplate for a form client's status. A DataFehlzeitenArbeitsunfaehigFormularClient
 * item gets the Info, Erfolgreich or Fehler template according to its AnzeigeArtClientStatus.
 * Everything else gets StatusUnbekanntDataTemplate: null items, other types and other status
 * values. The four templates are assigned through public properties, and an unassigned one yields
 * null.
 */
using privoRo.Lohn.Fehlzeiten;
using System.Windows;
using System.Windows.Controls;
using static privoRo.Lohn.Fehlzeiten.DataFehlzeitenArbeitsunfaehigFormularClient;

namespace drateTro.LohnPersonalaktePages
{
    public class FormularStatusListTemplateSelector : DataTemplateSelector
    {
        public DataTemplate StatusUnbekanntDataTemplate { get; set; }
        public DataTemplate StatusInfoDataTemplate { get; set; }
        public DataTemplate StatusErfolgreichDataTemplate { get; set; }
        public DataTemplate StatusFehlerDataTemplate { get; set; }



        /// <summary>
        /// Example: an item with status Fehler returns StatusFehlerDataTemplate, while a string
        /// item returns StatusUnbekanntDataTemplate.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
            {
                return StatusUnbekanntDataTemplate;
            }

            FrameworkElement element = container as FrameworkElement;
            object dataContext = element?.DataContext;
            if (item is DataFehlzeitenArbeitsunfaehigFormularClient fehlzeitenDataFehlzeitenArbeitsunfaehigFormularClient)
            {
                switch (fehlzeitenDataFehlzeitenArbeitsunfaehigFormularClient.AnzeigeArtClientStatus)
                {
                    case eAUAnzeigeArtClientStatus.Info:
                        return StatusInfoDataTemplate;
                    case eAUAnzeigeArtClientStatus.Erfolgreich:
                        return StatusErfolgreichDataTemplate;
                    case eAUAnzeigeArtClientStatus.Fehler:
                        return StatusFehlerDataTemplate;
                    // Any status other than the three listed falls back to the unknown template.
                    default:
                        return StatusUnbekanntDataTemplate;
                }
            }
            else
            {
                return StatusUnbekanntDataTemplate;
            }
        }
    }
}
