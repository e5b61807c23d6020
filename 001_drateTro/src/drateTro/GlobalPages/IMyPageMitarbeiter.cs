namespace drateTro.GlobalPages
{
    /// <summary>
    /// A page that shows one employee and reloads when another employee is chosen.
    /// </summary>
    public interface IMyPageMitarbeiter
    {
        void OnMitarbeiterChanged();
    }
}
