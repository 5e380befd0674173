// Stand-in placeholders: namespaces that the design assemblies name only in `using` lines and that nothing in this
// program fills. Each holds one empty type so that the namespace exists; nothing uses these types.
namespace Microsoft.Windows.Design.Features { public static class FeaturesNamespace { } }
namespace Microsoft.Windows.Design.Model { public static class ModelNamespace { } }
namespace Microsoft.Windows.Design.Interaction { public static class InteractionNamespace { } }
namespace System.Windows.Design { public static class DesignNamespace { } }
namespace System.Windows.Interop { public static class InteropNamespace { } }
namespace Infragistics.Windows.Helpers { public static class HelpersNamespace { } }
namespace Infragistics.Windows.Behaviors { public static class BehaviorsNamespace { } }
namespace Infragistics.Toolkit.Controls.Menus { public static class MenusNamespace { } }
