// Stand-in for the PDF4NET library: the fonts namespace, named by a using directive and not called.
namespace O2S.Components.PDF4NET.Graphics.Fonts
{
    internal static class FontsNamespace
    {
    }
}
