// Namespaces that the Hydra files name in a using directive and take nothing from.
namespace Luxe { }
namespace RENNOTIA.Foundation.Audio { }
namespace RENNOTIA.Applications.Dash { }
