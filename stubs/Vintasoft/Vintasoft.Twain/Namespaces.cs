// Stand-in for VintaSoft TWAIN: holds the namespace Vintasoft.Twain that a caller imports without using a type of it.
namespace Vintasoft.Twain { internal static class NamespaceHolder { } }
