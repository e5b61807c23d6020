/*
 * Defines an empty chat model class that has only a parameterless constructor and holds no state.
 */
using drateTro.LohnPages;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.ChatModel
{
    public class ModelChatMain
    {
        #region Constructor
        public ModelChatMain() { 
        }
        #endregion Constructor

    }
}
