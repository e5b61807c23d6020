#region using ...
using System.Windows.Forms;
#endregion

namespace zendedor.Themes
{
	/// <summary>
	/// provider class for normally embedded resources
	/// </summary>
	public class PdfControlResourceDictionary
	{
		#region private constructor
		/// <summary>
		/// Empty static constructor; the class provides no members.
		/// </summary>
		static PdfControlResourceDictionary()
		{
		}
		#endregion
	}
}
