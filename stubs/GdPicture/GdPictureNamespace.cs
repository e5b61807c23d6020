// Stand-in for the GdPicture.NET 14 library: the older GdPicture namespace, named by a using directive and not called.
namespace GdPicture
{
    internal static class GdPictureNamespace
    {
    }
}
