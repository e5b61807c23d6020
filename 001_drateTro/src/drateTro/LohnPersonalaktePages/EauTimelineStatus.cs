namespace drateTro.LohnPersonalaktePages
{
	/// <summary>
	/// Lane of an entry in the sick-note status timeline; the Eau status converters colour it.
	/// </summary>
	public enum EauTimelineStatus
	{
		Erstellt,
		Versendet,
		Erfolgreich,
		Fehler
	}
}
