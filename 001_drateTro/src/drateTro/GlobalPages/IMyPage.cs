using System.Runtime.CompilerServices;
using drateTro.Global;

namespace drateTro.GlobalPages
{
    /// <summary>
    /// A page shown in the main frame: it gets the shared toolbar, a title (a text or a resource
    /// key) and is told when it is left. A page without title properties of its own keeps the
    /// title it is given here.
    /// </summary>
    public interface IMyPage
    {
        MyToolbarItems ToolbarItems { get; set; }

        void OnPageExit();

        string PageTitle
        {
            get => Titles.GetOrCreateValue(this).PageTitle;
            set => Titles.GetOrCreateValue(this).PageTitle = value;
        }

        string TitleBezeichnungKey
        {
            get => Titles.GetOrCreateValue(this).TitleBezeichnungKey;
            set => Titles.GetOrCreateValue(this).TitleBezeichnungKey = value;
        }

        private static readonly ConditionalWeakTable<IMyPage, PageTitles> Titles = new ConditionalWeakTable<IMyPage, PageTitles>();

        private sealed class PageTitles
        {
            public string PageTitle;
            public string TitleBezeichnungKey;
        }
    }
}
