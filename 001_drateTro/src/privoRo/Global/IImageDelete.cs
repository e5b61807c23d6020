/*
 * Read-only contract supplying the ImageDelete string, used elsewhere as an image file name.
 */
namespace privoRo.Global
{
    public interface IImageDelete
    {
        string ImageDelete { get; }
    }
}
