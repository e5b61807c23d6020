namespace drateTro.Session
{
    /// <summary>
    /// The part of the session that goes through the page factory of the main window.
    /// </summary>
    public static partial class MySession
    {
        /// <summary>
        /// Makes the company with that number current through the page factory, which also rebuilds
        /// the menus; an unknown number changes nothing.
        /// </summary>
        public static void SelectMandant(int mandantLfdNr, bool refreshChildContent)
        {
            var mandant = GetMandant(mandantLfdNr);
            if (mandant == null)
            {
                return;
            }

            if (MyPageFactory._instance != null)
            {
                MyPageFactory._instance.SelectMandant(mandant, refreshChildContent);
            }
            else
            {
                AktMandant = mandant;
            }
        }
    }
}
