// Namespaces that the Hydra files name in a using directive and take nothing from.
namespace Luxe { }
namespace Engine.Core { }
namespace Game.Asset { }
namespace ClientCommon.StateMachine { }
namespace Com.LanlaNex.SGSlot.Common.Gameplay.Framework.Client.Serialized { }
namespace RENNOTIA.Gameplay.Slot.Math { }
