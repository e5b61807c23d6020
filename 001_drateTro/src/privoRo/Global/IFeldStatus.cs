/*
 * Contract exposing a readable and settable field status value.
 */
namespace privoRo.Global
{
    public interface IFeldStatus
    {
        MyGlobalEnums.eFeldStatus FeldStatus { get; set; }
    }
}
