/*
 * Holds social-insurance and employer liability insurance data for a company: an operating number
 * for social insurance, and the insurer's name, member number, operating number and company
 * number. Every field except one is a string; BetriebsnummerBerufsgenossenschaft is an int. The
 * constructor calls Clear, which sets the strings to empty and the int to 0, so no getter returns
 * null after construction. CopyFrom assigns all five fields from a source or clears for null, and
 * every setter goes through SetProperty of BindableBase.
 */
using privoRo.Global;

namespace privoRo.Lohn
{
	public class DataLohnUnternehmensstammdatenDatev : BindableBase
	{
		/// <summary>
		/// All string fields have no initializer and rely on the call to Clear in the constructor
		/// to start empty.
		/// </summary>
		private string _mitgliedsnummerBerufsgenossenschaft;
		private string _betriebsnummerSozialversicherung;
		private string _bezeichnungBerufsgenossenschaft;
		private string _untenehmensnummerBerufsgenossenschaft;
		/// <summary>
		/// Being an int, this number cannot keep leading zeros and is 0 when unset, unlike the
		/// string numbers beside it.
		/// </summary>
		private int _betriebsnummerBerufsgenossenschaft;

		public DataLohnUnternehmensstammdatenDatev()
		{
			Clear();
		}

		/// <summary>
		/// Resets every field; a field added to the class needs a line here and in CopyFrom, or it
		/// keeps its old value.
		/// </summary>
		public void Clear()
		{
			BetriebsnummerSozialversicherung = "";
			MitgliedsnummerBerufsgenossenschaft = "";
			BetriebsnummerBerufsgenossenschaft = 0;
			BezeichnungBerufsgenossenschaft = "";
			UntenehmensnummerBerufsgenossenschaft = "";
		}

		/// <summary>
		/// A null source resets the instance instead of throwing.
		/// </summary>
		public void CopyFrom( DataLohnUnternehmensstammdatenDatev source )
		{
			if ( source == null )
			{
				Clear();
				return ;
			}

			BetriebsnummerSozialversicherung = source.BetriebsnummerSozialversicherung;
			MitgliedsnummerBerufsgenossenschaft = source.MitgliedsnummerBerufsgenossenschaft;
			BetriebsnummerBerufsgenossenschaft = source.BetriebsnummerBerufsgenossenschaft;
			BezeichnungBerufsgenossenschaft = source.BezeichnungBerufsgenossenschaft;
			UntenehmensnummerBerufsgenossenschaft = source.UntenehmensnummerBerufsgenossenschaft;
		}

		public string BezeichnungBerufsgenossenschaft
		{
			get
			{
				return _bezeichnungBerufsgenossenschaft;
			}
			set
			{
				SetProperty( ref _bezeichnungBerufsgenossenschaft, value );
			}
		}

		public string BetriebsnummerSozialversicherung
		{
			get
			{
				return _betriebsnummerSozialversicherung;
			}
			set
			{
				SetProperty( ref _betriebsnummerSozialversicherung, value );
			}
		}

		public string MitgliedsnummerBerufsgenossenschaft
		{
			get
			{
				return _mitgliedsnummerBerufsgenossenschaft;
			}
			set
			{
				SetProperty( ref _mitgliedsnummerBerufsgenossenschaft, value );
			}
		}

		/// <summary>
		/// 0 after Clear, which callers can read as "no number entered".
		/// </summary>
		public int BetriebsnummerBerufsgenossenschaft
		{
			get
			{
				return _betriebsnummerBerufsgenossenschaft;
			}
			set
			{
				SetProperty( ref _betriebsnummerBerufsgenossenschaft, value );
			}
		}

		/// <summary>
		/// The property keeps the spelling of its backing field, so serialized names and bindings
		/// have to use that same spelling.
		/// </summary>
		public string UntenehmensnummerBerufsgenossenschaft
		{
			get
			{
				return _untenehmensnummerBerufsgenossenschaft;
			}
			set
			{
				SetProperty( ref _untenehmensnummerBerufsgenossenschaft, value );
			}
		}
	}
}
