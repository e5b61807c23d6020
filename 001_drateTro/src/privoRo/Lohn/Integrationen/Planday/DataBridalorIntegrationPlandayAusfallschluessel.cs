/*
 * Holds one mapping record, identified by BridalorIntegrationPlandayAusfallschluesselLfdNr, that
 * carries foreign-key numbers and an IsSchichttypZuordnen flag. The foreign keys point to an
 * integration record, a mandant group, a shift-type entry, an Ausfallschluessel and its group.
 * Properties write through SetProperty of BindableBase, and the constructor clears everything to 0
 * and false. The two CopyFrom overloads copy either one instance or the first list element, and
 * fall back to Clear on null or empty input.
 */
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Integrationen.Planday
{
	/// <summary>
	/// Derives from BindableBase rather than BindableBaseBezeichnung, so, unlike
	/// DataBridalorIntegrationPlanday, there is no inherited part to clear or copy.
	/// </summary>
	public class DataBridalorIntegrationPlandayAusfallschluessel : privoRo.Global.BindableBase
	{
		#region  privte Felder

		private Boolean _isSchichttypZuordnen;
		private int _bridalorIntegrationPlandayAusfallschluesselLfdNr;
		private int _fkBridalorMandantGruppeLfdNr;
		private int _fkBridalorSyncPlandayShiftTypeLfdNr;
		private int _fkBridalorIntegrationPlandayLfdNr;
		private int _fkFehlzeitenStammAusfallschluesselLfdNr;
		private int _fkFehlzeitenStammAusfallschluesselgruppeLfdNr;

		#endregion

		/// <summary>
		/// Clear is virtual, so a subclass override runs from this call before the subclass's own
		/// constructor body has run.
		/// </summary>
		public DataBridalorIntegrationPlandayAusfallschluessel()
		{
			Clear();
		}

		#region Methoden

		public virtual void Clear()
		{
			BridalorIntegrationPlandayAusfallschluesselLfdNr = 0;
			FkBridalorIntegrationPlandayLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			FkBridalorSyncPlandayShiftTypeLfdNr = 0;
			FkFehlzeitenStammAusfallschluesselLfdNr = 0;
			FkFehlzeitenStammAusfallschluesselgruppeLfdNr = 0;
			IsSchichttypZuordnen = false;
		}

		/// <summary>
		/// A null source reaches Clear, including any override of it. Otherwise all seven fields
		/// are copied through their setters.
		/// </summary>
		public void CopyFrom(DataBridalorIntegrationPlandayAusfallschluessel source)
		{
			if (source == null)
			{
				Clear();
				return;
			}
			BridalorIntegrationPlandayAusfallschluesselLfdNr = source.BridalorIntegrationPlandayAusfallschluesselLfdNr;
			FkBridalorIntegrationPlandayLfdNr = source.FkBridalorIntegrationPlandayLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			FkBridalorSyncPlandayShiftTypeLfdNr = source.FkBridalorSyncPlandayShiftTypeLfdNr;
			FkFehlzeitenStammAusfallschluesselLfdNr = source.FkFehlzeitenStammAusfallschluesselLfdNr;
			FkFehlzeitenStammAusfallschluesselgruppeLfdNr = source.FkFehlzeitenStammAusfallschluesselgruppeLfdNr;
			IsSchichttypZuordnen = source.IsSchichttypZuordnen;
		}

		/// <summary>
		/// With a null or empty list the object is cleared. Otherwise only liste[0] is copied, and
		/// a null first element clears the object as well.
		/// </summary>
		public void CopyFrom(List<DataBridalorIntegrationPlandayAusfallschluessel> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}
			CopyFrom(liste[0]);
		}
		#endregion

		#region Daten

		public int BridalorIntegrationPlandayAusfallschluesselLfdNr
		{
			get { return _bridalorIntegrationPlandayAusfallschluesselLfdNr; }
			set { SetProperty(ref _bridalorIntegrationPlandayAusfallschluesselLfdNr, value); }
		}

		public int FkBridalorIntegrationPlandayLfdNr
		{
			get { return _fkBridalorIntegrationPlandayLfdNr; }
			set { SetProperty(ref _fkBridalorIntegrationPlandayLfdNr, value); }
		}

		public int FkBridalorMandantGruppeLfdNr
		{
			get { return _fkBridalorMandantGruppeLfdNr; }
			set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
		}

		public int FkBridalorSyncPlandayShiftTypeLfdNr
		{
			get { return _fkBridalorSyncPlandayShiftTypeLfdNr; }
			set { SetProperty(ref _fkBridalorSyncPlandayShiftTypeLfdNr, value); }
		}

		public int FkFehlzeitenStammAusfallschluesselLfdNr
		{
			get { return _fkFehlzeitenStammAusfallschluesselLfdNr; }
			set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselLfdNr, value); }
		}
		public int FkFehlzeitenStammAusfallschluesselgruppeLfdNr
		{
			get { return _fkFehlzeitenStammAusfallschluesselgruppeLfdNr; }
			set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselgruppeLfdNr, value); }
		}

		/// <summary>
		/// False after Clear and copied like the other fields. The class attaches no rule to it.
		/// </summary>
		public Boolean IsSchichttypZuordnen
		{
			get { return _isSchichttypZuordnen; }
			set { SetProperty(ref _isSchichttypZuordnen, value); }
		}

		#endregion
	}
}
