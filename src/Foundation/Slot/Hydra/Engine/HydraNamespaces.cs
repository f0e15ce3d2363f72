// Namespaces that the Hydra files name in a using directive and take nothing from.
namespace Luxe { }
namespace Engine.Core { }
namespace Game.Asset { }
