namespace drateTro.LohnFibu.LohnFibuBase
{
    /// <summary>
    /// The page of one payroll-to-accounting export, shown in the frame of PageLohnFibuMain; the
    /// main model runs the commands through its Model.
    /// </summary>
    public interface IPageLohnFibu
    {
        ModelLohnFibuBase Model { get; set; }
        void OnCheckButtons();
        void OnPageExit();
    }
}
