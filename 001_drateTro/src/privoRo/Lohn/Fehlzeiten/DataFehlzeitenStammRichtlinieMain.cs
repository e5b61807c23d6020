/*
 * Holds a record with the designation inherited from BindableBaseBezeichnung plus two integer
 * numbers. The constructor calls Clear, and CopyFrom copies the inherited part first and then the
 * two numbers, or clears the record when there is nothing to copy.
 */
using System.Collections.Generic;

namespace privoRo.Lohn.Fehlzeiten;

public class DataFehlzeitenStammRichtlinieMain : privoRo.Global.BindableBaseBezeichnung
{
	#region Members

	private int _fehlzeitenStammRichtlinieMainLfdNr;
	private int _fkBridalorMandantGruppeLfdNr;

	#endregion
	#region Methods

	public DataFehlzeitenStammRichtlinieMain() => Clear();

	public void Clear()
	{
		// The inherited designation is reset first, so Clear covers base and derived fields
		// together.
		ClearBezeichnung();
		FehlzeitenStammRichtlinieMainLfdNr = 0;
		FkBridalorMandantGruppeLfdNr = 0;
	}

	public void CopyFrom(DataFehlzeitenStammRichtlinieMain source)
	{
		if (source == null)
		{
			Clear();
			return;
		}
		// Casting to the base type selects the base class's CopyFrom overload, so the designation
		// is copied rather than this method calling itself.
		CopyFrom(source as privoRo.Global.BindableBaseBezeichnung);
		FehlzeitenStammRichtlinieMainLfdNr = source.FehlzeitenStammRichtlinieMainLfdNr;
		FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
	}

	/// <summary>
	/// Copies only liste[0]; a null or empty list clears this record.
	/// </summary>
	public void CopyFrom(List<DataFehlzeitenStammRichtlinieMain> liste)
	{
		if (liste == null || liste.Count < 1)
		{
			Clear();
			return;
		}
		CopyFrom(liste[0]);
	}

	#endregion
	#region Properties

	public int FehlzeitenStammRichtlinieMainLfdNr
	{
		get => _fehlzeitenStammRichtlinieMainLfdNr;
		set => SetProperty(ref _fehlzeitenStammRichtlinieMainLfdNr, value);
	}

	public int FkBridalorMandantGruppeLfdNr
	{
		get => _fkBridalorMandantGruppeLfdNr;
		set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
	}

	#endregion
}
