#region Imports
using privoRo.Lohn;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
#endregion
public class DataLohnMandantMitarbeiterStammKindKrank : DataLohnMandantMitarbeiterStammKind
{

	#region public functions
	/// <summary>
	/// Base values are cleared first, then all six counters are set to 0.
	/// </summary>
	public override void Clear()
	{
		base.Clear();
		OffeneTageKindKrankMitAu = 0;
		OffeneTageKindKrankOhneAu = 0;
		TageKrankMitLohnfortzahlung = 0;
		TageKrankOhneLohnfortzahlung = 0;
		TageImKrankenhaus= 0;
		StundenImKrankenhaus= 0;
	}

	/// <summary>
	/// A null source resets this record instead of leaving its old values in place.
	/// </summary>
	public void CopyFrom(DataLohnMandantMitarbeiterStammKindKrank source)
	{
		if (source == null)
		{
			Clear();
			return;
		} // if (source == null)

		base.CopyFrom(source);
		OffeneTageKindKrankMitAu = source.OffeneTageKindKrankMitAu;
		OffeneTageKindKrankOhneAu = source.OffeneTageKindKrankOhneAu;
		TageKrankMitLohnfortzahlung = source.TageKrankMitLohnfortzahlung;
		TageKrankOhneLohnfortzahlung = source.TageKrankOhneLohnfortzahlung;
		TageImKrankenhaus = source.TageImKrankenhaus;
		StundenImKrankenhaus = source.StundenImKrankenhaus;
	}

	/// <summary>
	/// Only the first element is copied: for a list of three records the values come from liste[0]
	/// and the other two are ignored. A null or empty list resets the record.
	/// </summary>
	public void CopyFrom(List<DataLohnMandantMitarbeiterStammKindKrank> liste)
	{
		if (liste == null || liste.Count < 1)
		{
			Clear();
			return;
		} // if (liste == null ...

		CopyFrom(liste[0]);
	}
	#endregion


	#region Spalten
	public decimal OffeneTageKindKrankMitAu
	{
		get { return _offeneTageKindKrankMitAu; }
		set { SetProperty(ref _offeneTageKindKrankMitAu, value); }
	}
	private decimal _offeneTageKindKrankMitAu;

	public decimal OffeneTageKindKrankOhneAu
	{
		get { return _offeneTageKindKrankOhneAu; }
		set { SetProperty(ref _offeneTageKindKrankOhneAu, value); }
	}
	private decimal _offeneTageKindKrankOhneAu;

	public decimal TageKrankMitLohnfortzahlung
	{
		get { return _tageKrankMitLohnfortzahlung; }
		set { SetProperty(ref _tageKrankMitLohnfortzahlung, value); }
	}
	private decimal _tageKrankMitLohnfortzahlung;

	public decimal TageKrankOhneLohnfortzahlung
	{
		get { return _tageKrankOhneLohnfortzahlung; }
		set { SetProperty(ref _tageKrankOhneLohnfortzahlung, value); }
	}
	private decimal _tageKrankOhneLohnfortzahlung;

	public decimal TageImKrankenhaus
	{
		get { return _tageImKrankenhaus; }
		set { SetProperty(ref _tageImKrankenhaus, value); }
	}
	private decimal _tageImKrankenhaus;

	public decimal StundenImKrankenhaus
	{
		get { return _stundenImKrankenhaus; }
		set { SetProperty(ref _stundenImKrankenhaus, value); }
	}
	private decimal _stundenImKrankenhaus;
	#endregion
}
