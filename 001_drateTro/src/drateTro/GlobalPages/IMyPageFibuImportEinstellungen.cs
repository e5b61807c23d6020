namespace drateTro.GlobalPages
{
    /// <summary>
    /// The settings page of one import format, shown by DlgFibuImportEinstellungenMain, which
    /// calls OnSave when the settings are stored.
    /// </summary>
    public interface IMyPageFibuImportEinstellungen
    {
        void OnSave();
    }
}
