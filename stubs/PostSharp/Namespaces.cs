// Stand-in for the PostSharp namespaces that the callers import without using a type of them.
namespace PostSharp.Patterns.Collections { internal static class NamespaceHolder { } }
namespace PostSharp.Reflection { internal static class NamespaceHolder { } }
