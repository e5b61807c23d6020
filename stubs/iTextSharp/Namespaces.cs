// Stand-in for iTextSharp: holds the namespace iTextSharp.text.pdf.qrcode that a caller imports without using a type of it.
namespace iTextSharp.text.pdf.qrcode { internal static class NamespaceHolder { } }
