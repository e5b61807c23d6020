using drateTro.Global;

namespace drateTro.BridalorControls.Winforms
{
    /// <summary>
    /// BridalorButton that carries the translated "back" caption, for leaving a dialog.
    /// </summary>
    public class BridalorButtonBack : BridalorButton
    {
        public BridalorButtonBack()
        {
            Content = MyGlobal.GetTranslation("GlobalHeader-Zurueck");
        }
    }
}
