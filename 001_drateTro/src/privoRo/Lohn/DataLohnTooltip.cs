/*
 * Describes one tooltip: its display kind, text, heading, an index string and a size in width and
 * height. The constructor sets the kind to Unbekannt, empty strings, and a default size of 300 by
 * 90.
 */
using privoRo.Global;

namespace privoRo.Lohn
{
	public class DataLohnTooltip : BindableBase
	{
		/// <summary>
		/// Unbekannt is listed first and so has the value 0, which makes it the value of any
		/// unassigned field of this type.
		/// </summary>
		public enum eTooltipArt
		{
			Unbekannt,
			NurText,
			TextMitUeberschrift,
			Rtf,
			RtfMitUeberschrift
		}

		private eTooltipArt tooltipArt;
		private string text;
		private string ueberschrift;
		private string index;
		private double breite;
		private double hoehe;

		/// <summary>
		/// There is no Clear or CopyFrom here, so reusing an instance means setting each property
		/// by hand.
		/// </summary>
		public DataLohnTooltip()
		{
			TooltipArt = eTooltipArt.Unbekannt;
			Text = "";
			Ueberschrift = "";
			Index = "";
			// Default width and height; any caller may override them through the setters.
			Breite = 300;
			Hoehe = 90;
		}

		public eTooltipArt TooltipArt
		{
			get
			{
				return tooltipArt;
			}
			set
			{
				SetProperty( ref tooltipArt, value );
			}
		}

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				SetProperty( ref text, value );
			}
		}

		public string Ueberschrift
		{
			get
			{
				return ueberschrift;
			}
			set
			{
				SetProperty( ref ueberschrift, value );
			}
		}

		public string Index
		{
			get
			{
				return index;
			}
			set
			{
				SetProperty( ref index, value );
			}
		}

		public double Breite
		{
			get
			{
				return breite;
			}
			set
			{
				SetProperty( ref breite, value );
			}
		}

		public double Hoehe
		{
			get
			{
				return hoehe;
			}
			set
			{
				SetProperty( ref hoehe, value );
			}
		}
	}
}
