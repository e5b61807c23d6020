/*
 * Holds one calendar day as a bindable object. The day is split into Vormittags and Nachmittags
 * halves, and each half has its own Fehlzeitenart number, colour, Dark colour, letter colour,
 * tooltip and requested flag. Whole-day values sit alongside them: Datum, SollArbeitszeitEffektiv,
 * two further Fk numbers, the Urlaubssperre and warning flags, and a general Tooltip. As in the
 * other data classes, the constructor calls Clear, CopyFrom copies each value or clears on null,
 * and the list overload copies only the first element.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Fehlzeiten
{
	public class DataFehlzeitenKalenderTag : BindableBase
	{

		#region Deklaration von Instanzvariablen

		private bool _isFehlzeitNachmittagBeantragt;
		private bool _isFehlzeitVormittagBeantragt;
		private bool _isUrlaubssperre;
		private bool _isWarning;

		private DateTime _datum;

		/// <summary>
		/// Stored as decimal, so target hours keep exact fractions. A value such as 7.7m stays 7.7
		/// without the rounding drift a double would show.
		/// </summary>
		private decimal _sollArbeitszeitEffektiv;

		private int _fkFehlzeitenStammFehlzeitenartVormittagsLfdNr;
		private int _fkFehlzeitenStammFehlzeitenartNachmittagsLfdNr;
		private int _fkFehlzeitenArbeitsunfaehigLfdNr;
		private int _fkFehlzeitenAntragFehlzeitLfdNr;

		/// <summary>
		/// Every string field starts as "", and Clear sets "" again, so no colour or tooltip on a
		/// day is null unless a caller assigns null.
		/// </summary>
		private string _farbeVormittags = "";
		private string _farbeVormittagsDark = "";
		private string _farbeBuchstabeVormittags = "";
		private string _farbeNachmittags = "";
		private string _farbeNachmittagsDark = "";
		private string _farbeBuchstabeNachmittags = "";

		private string _tooltip = "";
		private string _tooltipVormittags = "";
		private string _tooltipNachmittags = "";
		#endregion

		#region Konstruktor
		/// <summary>
		/// Running Clear here gives every new day the same defaults as an explicit reset.
		/// </summary>
		public DataFehlzeitenKalenderTag()
		{
			Clear();
		}
		#endregion

		#region Methoden
		/// <summary>
		/// Resets all 19 properties; any new property must be added both here and in CopyFrom to
		/// keep the two in step.
		/// </summary>
		public void Clear()
		{
			this.Datum = DateTime.MinValue;
			this.FkFehlzeitenStammFehlzeitenartNachmittagsLfdNr = 0;
			this.FkFehlzeitenStammFehlzeitenartVormittagsLfdNr = 0;
			this.FkFehlzeitenArbeitsunfaehigLfdNr = 0;
			this.FkFehlzeitenAntragFehlzeitLfdNr = 0;
			this.FarbeVormittags = "";
			this.FarbeVormittagsDark = "";
			this.FarbeBuchstabeVormittags = "";
			this.FarbeNachmittags = "";
			this.FarbeNachmittagsDark = "";
			this.FarbeBuchstabeNachmittags = "";
			this.IsFehlzeitNachmittagBeantragt = false;
			this.IsFehlzeitVormittagBeantragt = false;
			this.IsUrlaubssperre = false;
			this.IsWarning = false;
			// 0.00m keeps two decimal places, so the reset value prints as "0.00" rather than "0".
			this.SollArbeitszeitEffektiv = 0.00m;
			this.Tooltip = "";
			this.TooltipVormittags = "";
			this.TooltipNachmittags = "";
		}

		/// <summary>
		/// Copies each of the 19 properties that Clear resets; a null source clears this day
		/// instead of throwing.
		/// </summary>
		public void CopyFrom(DataFehlzeitenKalenderTag source)
		{
			if (source == null) { Clear(); return; }

			this.Datum = source.Datum;
			this.FkFehlzeitenStammFehlzeitenartNachmittagsLfdNr = source.FkFehlzeitenStammFehlzeitenartNachmittagsLfdNr;
			this.FkFehlzeitenStammFehlzeitenartVormittagsLfdNr = source.FkFehlzeitenStammFehlzeitenartVormittagsLfdNr;
			this.FkFehlzeitenArbeitsunfaehigLfdNr = source.FkFehlzeitenArbeitsunfaehigLfdNr;
			this.FkFehlzeitenAntragFehlzeitLfdNr = source.FkFehlzeitenAntragFehlzeitLfdNr;
			this.IsFehlzeitNachmittagBeantragt = source.IsFehlzeitNachmittagBeantragt;
			this.IsFehlzeitVormittagBeantragt = source.IsFehlzeitVormittagBeantragt;
			this.IsUrlaubssperre = source.IsUrlaubssperre;
			this.IsWarning = source.IsWarning;
			this.FarbeVormittags = source.FarbeVormittags;
			this.FarbeVormittagsDark = source.FarbeVormittagsDark;
			this.FarbeBuchstabeVormittags = source.FarbeBuchstabeVormittags;
			this.FarbeNachmittags = source.FarbeNachmittags;
			this.FarbeNachmittagsDark = source.FarbeNachmittagsDark;
			this.FarbeBuchstabeNachmittags = source.FarbeBuchstabeNachmittags;
			this.SollArbeitszeitEffektiv = source.SollArbeitszeitEffektiv;
			this.Tooltip = source.Tooltip;
			this.TooltipVormittags = source.TooltipVormittags;
			this.TooltipNachmittags = source.TooltipNachmittags;
		}

		/// <summary>
		/// Copies only liste[0]. For example, a list of seven days copies the first day and ignores
		/// the remaining six.
		/// </summary>
		public void CopyFrom(List<DataFehlzeitenKalenderTag> liste)
		{
			if (liste == null || liste.Count < 1) { Clear(); return; }

			CopyFrom(liste[0]);
		}
		#endregion

		#region Properties
		public DateTime Datum
		{
			get { return this._datum; }
			set { SetProperty(ref _datum, value); }
		}

		/// <summary>
		/// The Vormittags and Nachmittags Fehlzeitenart numbers are separate, so each half of the
		/// day can carry a different absence type, or only one half can be set.
		/// </summary>
		public int FkFehlzeitenStammFehlzeitenartVormittagsLfdNr
		{
			get { return this._fkFehlzeitenStammFehlzeitenartVormittagsLfdNr; }
			set { SetProperty(ref _fkFehlzeitenStammFehlzeitenartVormittagsLfdNr, value); }
		}

		public int FkFehlzeitenStammFehlzeitenartNachmittagsLfdNr
		{
			get { return this._fkFehlzeitenStammFehlzeitenartNachmittagsLfdNr; }
			set { SetProperty(ref _fkFehlzeitenStammFehlzeitenartNachmittagsLfdNr, value); }
		}

		public int FkFehlzeitenArbeitsunfaehigLfdNr
		{
			get { return this._fkFehlzeitenArbeitsunfaehigLfdNr; }
			set { SetProperty(ref _fkFehlzeitenArbeitsunfaehigLfdNr, value); }
		}

		public int FkFehlzeitenAntragFehlzeitLfdNr
		{
			get { return this._fkFehlzeitenAntragFehlzeitLfdNr; }
			set { SetProperty(ref _fkFehlzeitenAntragFehlzeitLfdNr, value); }
		}

		public string FarbeVormittags
		{
			get { return this._farbeVormittags; }
			set { SetProperty(ref _farbeVormittags, value); }
		}

		public string FarbeVormittagsDark
		{
			get { return this._farbeVormittagsDark; }
			set { SetProperty(ref _farbeVormittagsDark, value); }
		}

		public string FarbeBuchstabeVormittags
		{
			get { return this._farbeBuchstabeVormittags; }
			set { SetProperty(ref _farbeBuchstabeVormittags, value); }
		}

		public string FarbeNachmittags
		{
			get { return this._farbeNachmittags; }
			set { SetProperty(ref _farbeNachmittags, value); }
		}

		public string FarbeNachmittagsDark
		{
			get { return this._farbeNachmittagsDark; }
			set { SetProperty(ref _farbeNachmittagsDark, value); }
		}

		public string FarbeBuchstabeNachmittags
		{
			get { return this._farbeBuchstabeNachmittags; }
			set { SetProperty(ref _farbeBuchstabeNachmittags, value); }
		}

		/// <summary>
		/// Tooltip applies to the whole day, while TooltipVormittags and TooltipNachmittags hold
		/// separate text for each half.
		/// </summary>
		public string Tooltip
		{
			get { return this._tooltip; }
			set { SetProperty(ref this._tooltip, value); }
		}

		public string TooltipVormittags
		{
			get { return _tooltipVormittags; }
			set { SetProperty(ref _tooltipVormittags, value); }
		}

		public string TooltipNachmittags
		{
			get { return _tooltipNachmittags; }
			set { SetProperty(ref _tooltipNachmittags, value); }
		}

		public decimal SollArbeitszeitEffektiv
		{
			get { return _sollArbeitszeitEffektiv; }
			set { SetProperty(ref _sollArbeitszeitEffektiv, value); }
		}

		public bool IsFehlzeitVormittagBeantragt
		{
			get { return this._isFehlzeitVormittagBeantragt; }
			set { SetProperty(ref _isFehlzeitVormittagBeantragt, value); }
		}

		public bool IsUrlaubssperre
		{
			get { return this._isUrlaubssperre; }
			set { SetProperty(ref _isUrlaubssperre, value); }
		}

		public bool IsWarning
		{
			get { return _isWarning; }
			set { SetProperty(ref _isWarning, value); }
		}

		public bool IsFehlzeitNachmittagBeantragt
		{
			get { return _isFehlzeitNachmittagBeantragt; }
			set { SetProperty(ref _isFehlzeitNachmittagBeantragt, value); }
		}
		#endregion
	}
}
