// Namespaces that the Hydra files name in a using directive and take nothing from.
namespace Luxe { }
namespace RENNOTIA.Foundation.Unity { }
namespace RENNOTIA.Foundation.ConfigFile { }
namespace RENNOTIA.Foundation.Managers { }
namespace RENNOTIA.Foundation.Network.Accounting { }
namespace RENNOTIA.Foundation.Network.Audit.AuditV6R { }
namespace RENNOTIA.Foundation.Network.Common { }
namespace RENNOTIA.Foundation.Network.Server { }
namespace RENNOTIA.Foundation.Network.Service { }
namespace RENNOTIA.Foundation.Slot.Hydra.Board { }
namespace RENNOTIA.Hydra.Framework { }
namespace RENNOTIA.Foundation.Utils { }
namespace RENNOTIA.Foundation.Board { }
namespace RENNOTIA.Foundation.Sound { }
namespace RENNOTIA.Foundation.Resource { }
