/*
 * Sets the GemBox Email license through one static call, which belongs at startup before other
 * GemBox Email members are used.
 */
using GemBox.Document;
using GemBox.Document.Tables;

namespace privoRo.Excel
{
    public static class MyEmailExtensions
    {
        //----------------------------------------------------------------------
        public static void InitGemBox()
        {
            GemBox.Email.ComponentInfo.SetLicense("YOUR-GEMBOX-EMAIL-LICENSE-KEY");
        }
    }
}
