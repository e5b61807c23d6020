// Stand-in for the namespaces of the Kjs libraries that the callers import without using a type of them.
namespace Kjs.AppLife.Update.Controller.GlobalData { internal static class NamespaceHolder { } }
namespace Kjs.AppLife.Logging { internal static class NamespaceHolder { } }
namespace Kjs.AppLife.Log { internal static class NamespaceHolder { } }
namespace Kjs.AppLife.Messaging { internal static class NamespaceHolder { } }
namespace Kjs.AppLife.BLServer { internal static class NamespaceHolder { } }
namespace Kjs.Controller.Zeitraum { internal static class NamespaceHolder { } }
namespace Kjs.Windows.MessageBoxesWindow { internal static class NamespaceHolder { } }
