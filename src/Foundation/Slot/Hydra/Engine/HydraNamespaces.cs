// Namespaces that the Hydra files name in a using directive and take nothing from.
namespace Luxe { }
namespace TalneRa.Foundation { }
namespace RENNOTIA.Foundation.Slot.Core { }
namespace RENNOTIA.Foundation.Slot.Hydra.Core { }
namespace RENNOTIA.Phantom { }
