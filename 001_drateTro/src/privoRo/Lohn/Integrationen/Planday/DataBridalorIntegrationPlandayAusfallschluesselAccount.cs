/*
 * Holds one row of five integer keys, its own LfdNr and four Fk values, as a bindable object whose
 * setters all go through the base class's SetProperty. The constructor calls Clear, so a new
 * instance starts with every key at 0. CopyFrom copies all five keys from another instance, and
 * its list overload copies only the first element. A null source, or a null or empty list, falls
 * back to Clear instead of throwing, so a lookup result can be passed in directly.
 */
using System.Collections.Generic;

namespace privoRo.Lohn.Integrationen.Planday
{
	public class DataBridalorIntegrationPlandayAusfallschluesselAccount : privoRo.Global.BindableBase
	{
		private int _bridalorIntegrationPlandayAusfallschluesselLfdNr;
		private int _fkBridalorMandantGruppeLfdNr;
		private int _fkBridalorSyncPlandayAccountTypeLfdNr;
		private int _fkBridalorIntegrationPlandayLfdNr;
		private int _fkBridalorIntegrationPlandayAusfallschluesselLfdNr;

		public DataBridalorIntegrationPlandayAusfallschluesselAccount()
		{
			Clear();
		}

		public void Clear()
		{
			BridalorIntegrationPlandayAusfallschluesselLfdNr = 0;
			FkBridalorIntegrationPlandayLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			FkBridalorSyncPlandayAccountTypeLfdNr = 0;
			FkBridalorIntegrationPlandayAusfallschluesselLfdNr = 0;
		}

		/// <summary>
		/// Copies the keys one by one through the property setters. Afterwards both instances hold
		/// equal keys but stay separate objects, because every member is an int.
		/// </summary>
		public void CopyFrom(DataBridalorIntegrationPlandayAusfallschluesselAccount source)
		{
			// Clearing on null means copying from nothing leaves a zeroed object, not keys left
			// over from an earlier copy.
			if (source == null)
			{
				Clear();
				return;
			}
			BridalorIntegrationPlandayAusfallschluesselLfdNr = source.BridalorIntegrationPlandayAusfallschluesselLfdNr;
			FkBridalorIntegrationPlandayLfdNr = source.FkBridalorIntegrationPlandayLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			FkBridalorSyncPlandayAccountTypeLfdNr = source.FkBridalorSyncPlandayAccountTypeLfdNr;
			FkBridalorIntegrationPlandayAusfallschluesselLfdNr = source.FkBridalorIntegrationPlandayAusfallschluesselLfdNr;
		}

		/// <summary>
		/// Only liste[0] is read, so for a list of three rows the second and third are ignored. If
		/// the first element is null, the call reaches the null branch of the single-object
		/// overload and clears.
		/// </summary>
		public void CopyFrom(List<DataBridalorIntegrationPlandayAusfallschluesselAccount> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}
			CopyFrom(liste[0]);
		}

		public int BridalorIntegrationPlandayAusfallschluesselLfdNr
		{
			get { return _bridalorIntegrationPlandayAusfallschluesselLfdNr; }
			set { this.SetProperty(ref _bridalorIntegrationPlandayAusfallschluesselLfdNr, value); }
		}

		public int FkBridalorIntegrationPlandayLfdNr
		{
			get { return _fkBridalorIntegrationPlandayLfdNr; }
			set { this.SetProperty(ref _fkBridalorIntegrationPlandayLfdNr, value); }
		}

		public int FkBridalorMandantGruppeLfdNr
		{
			get { return _fkBridalorMandantGruppeLfdNr; }
			set { this.SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
		}

		public int FkBridalorSyncPlandayAccountTypeLfdNr
		{
			get { return _fkBridalorSyncPlandayAccountTypeLfdNr; }
			set { this.SetProperty(ref _fkBridalorSyncPlandayAccountTypeLfdNr, value); }
		}

		public int FkBridalorIntegrationPlandayAusfallschluesselLfdNr
		{
			get { return _fkBridalorIntegrationPlandayAusfallschluesselLfdNr; }
			set { this.SetProperty(ref _fkBridalorIntegrationPlandayAusfallschluesselLfdNr, value); }
		}
	}
}
