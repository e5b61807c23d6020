/*
 * Represents one legend entry that pairs a Farbe with a Label and the number
 * FehlzeitenStammausfallschluesselLfdNr. It follows the shared pattern: the constructor calls
 * Clear to set "" and 0, CopyFrom copies the three values or clears on null, and the list overload
 * uses only the first element.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Fehlzeiten
{
	public class DataFehlzeitenLegendeAusfallschluessel : BindableBase
	{
		#region Deklaration von Instanzvariablen

		private string _farbe;
		private string _label;

		private int _fehlzeitenStammausfallschluesselLfdNr;

		#endregion

		#region Konstruktor

		public DataFehlzeitenLegendeAusfallschluessel()
		{
			Clear();
		}
		#endregion

		#region Methoden

		public void Clear()
		{
			this.Farbe = "";
			this.Label = "";

			this.FehlzeitenStammausfallschluesselLfdNr = 0;
		}

		public void CopyFrom(DataFehlzeitenLegendeAusfallschluessel source)
		{
			if (source == null) { Clear(); return; }

			this.Farbe = source.Farbe;
			this.Label = source.Label;

			this.FehlzeitenStammausfallschluesselLfdNr = source.FehlzeitenStammausfallschluesselLfdNr;
		}

		/// <summary>
		/// A null or empty list resets the entry to "" and 0; otherwise only liste[0] is copied.
		/// </summary>
		public void CopyFrom(List<DataFehlzeitenLegendeAusfallschluessel> liste)
		{
			if (liste == null || liste.Count < 1) { Clear(); return; }

			CopyFrom(liste[0]);
		}
		#endregion


		#region Properties

		public int FehlzeitenStammausfallschluesselLfdNr
		{
			get { return _fehlzeitenStammausfallschluesselLfdNr; }
			set { SetProperty(ref _fehlzeitenStammausfallschluesselLfdNr, value); }
		}

		public string Label
		{
			get { return _label; }
			set { SetProperty(ref _label, value); }
		}

		public string Farbe
		{
			get { return _farbe; }
			set { SetProperty(ref _farbe, value); }
		}
		#endregion
	}
}
