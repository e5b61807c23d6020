/*
 * Base for the pages of the monthly-entry area. It holds the host model, the child view model and
 * the main page, and provides OnPageExit and CheckButtons as empty hooks for derived pages.
 */
using System.Windows.Controls;
using drateTro.LohnMonatserfassungModelNeu;
using drateTro.LohnMonatserfassungPagesNeu;
namespace drateTro.LohnMonatserfassungModelNeu;

public class MyMonatserfassungNeuBasePage : Page
{
    public ModelMonatserfassungNeuMain MainModel { get; set; }

    public ModelMonatserfassungNeuBase Model { get; set; }

    public PageLohnMonatserfassungNeu MainPage { get; set; }

    public MyMonatserfassungNeuBasePage()
    {
    }

    public virtual void OnPageExit()
    {
    }

    public virtual void CheckButtons()
    {
    }
}
