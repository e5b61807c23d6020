/*
 * Holds a name, a link and a description, each empty by default and written to JSON even when
 * empty. It follows the same Clear and first-element CopyFrom pattern and derives a short display
 * label from the name and description.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen.Planday
{
	public class DataPlandayFeld : privoRo.Global.BindableBase
	{
		private string _name;
		private string _link;
		private string _beschreibung;

		public DataPlandayFeld()
		{
			Clear();
		}

		public void Clear()
		{
			Name = "";
			Link = "";
			Beschreibung = "";
		}

		public void CopyFrom(DataPlandayFeld source)
		{
			if (source == null)
			{
				Clear();
				return;
			}
			Name = source.Name;
			Link = source.Link;
			Beschreibung = source.Beschreibung;
		}

		public void CopyFrom(List<DataPlandayFeld> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}
			CopyFrom(liste[0]);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Name
		{
			get { return _name; }
			set { this.SetProperty(ref _name, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Link
		{
			get { return _link; }
			set { this.SetProperty(ref _link, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Beschreibung
		{
			get { return _beschreibung; }
			set { this.SetProperty(ref _beschreibung, value); }
		}

		/// <summary>
		/// If Beschreibung is null, empty or whitespace only, the result is Name alone. Otherwise
		/// the description follows in parentheses, so Name "Lohn" with Beschreibung "Stunden" gives
		/// "Lohn (Stunden)".
		/// </summary>
		public string Kurzname => string.IsNullOrWhiteSpace(Beschreibung) ? Name : $"{Name} ({Beschreibung})";
	}
}
