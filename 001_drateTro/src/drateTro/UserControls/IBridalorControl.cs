/*
 * Declares the contract for controls tied to an eFeldStammdaten field, plus a lock flag.
 */
using privoRo.Global;

namespace drateTro.UserControls
{
    public interface IBridalorControl
    {
        MyGlobalEnums.eFeldStammdaten Feld { get; set; }
        bool IsLocked { get; set; }

    }
}
