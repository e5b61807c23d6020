/*
 * Read-only contract supplying a grid row's background colour as eColor.
 */
namespace privoRo.Global
{
    public interface IGridViewRowColor
    {
        MyGlobalEnums.eColor RowBackground { get; }
    }
}
