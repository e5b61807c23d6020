namespace privoRo.Lohn.Fehlzeiten
{
	/// <summary>
	/// This class adds no fields of its own; all data comes from the base record.
	/// </summary>
	public class DataFehlzeitenArbeitsunfaehigClient : DataFehlzeitenArbeitsunfaehig
	{
		public DataFehlzeitenArbeitsunfaehigClient()
		{
		}

		public override void Clear()
		{
			base.Clear();
		}

		public void CopyFrom(DataFehlzeitenArbeitsunfaehigClient source)
		{
			if (source == null)
			{
				Clear();
				return;
			}

			base.CopyFrom(source);
		}

		/// <summary>
		/// Unlike the base overload, this one lets the caller keep the current data when the list
		/// is null or empty, by passing false.
		/// </summary>
		public void CopyFrom(System.Collections.Generic.List<DataFehlzeitenArbeitsunfaehigClient> liste, bool isClearOnEmpty = true)
		{
			if (liste == null || liste.Count < 1)
			{
				if (isClearOnEmpty)
				{
					Clear();
				}
				return;
			}

			CopyFrom(liste[0]);
		}

		/// <summary>
		/// A null source gives a freshly cleared instance instead of null.
		/// </summary>
		public static DataFehlzeitenArbeitsunfaehigClient CreateFrom(DataFehlzeitenArbeitsunfaehig source)
		{
			if (source == null)
			{
				return new DataFehlzeitenArbeitsunfaehigClient();
			}

			var ret = new DataFehlzeitenArbeitsunfaehigClient();
			ret.CopyFrom(source);
			return ret;
		}

		[Newtonsoft.Json.JsonIgnore()]
		public string ImageStatus
		{
			// Only IsGesund decides the icon; StatusArbeitsunfaehigkeit is not used here.
			get
			{
				// wir lassen dde AU-Status in der Mitarbeiterliste nur noch sehr vereinftacht darstellen
				if (!IsGesund)
					return "medical_bag16";
				
				return "blank16";
			}
		}

		/// <summary>
		/// DataFehlzeitenArbeitsunfaehigClient ist Base DataFehlzeitenArbeitsunfaehig. Alle Properties kann man also 
		/// aus der Basisklasse ziehen
		/// </summary>
	}
}
