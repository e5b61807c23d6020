/*
 * Exposes one lazily created instance through a private constructor; the static Execute returns
 * false without doing anything.
 */
namespace drateTro.Batch
{
	public class MyScriptEngine
	{
		MyScriptEngine()
		{

		}

		static MyScriptEngine _instance;

		public static MyScriptEngine Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new MyScriptEngine();
				}
				return _instance;
			}
		}


		public static bool Execute()
		{
			return false;
		}
	}
}
