// Namespaces that the parts import (a using directive) but take nothing from. A namespace
// exists for a referencing assembly only when it holds a type, so each holds an internal marker.

namespace Dorlevel.Framework.Common { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.ComponentModel { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Core.Security.Authorization { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Core.Services { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Crypto { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.DTO { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.DTO.Labeling { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.DTO.Query { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.DTO.Response { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Entity.Base { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Entity.Common { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Events { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Service.Contracts { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.SsoService.SsoContracts.ServiceContracts { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Utils.CompareModels { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Utils.Comparers { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Utils.Exceptions { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Utils.Helpers { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Utils.Historizations { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Utils.Log { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Utils.MessageHelper { internal static class NamespaceMarker { } }
namespace Dorlevel.Framework.Utils.ViewModels { internal static class NamespaceMarker { } }
