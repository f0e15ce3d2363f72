// Namespaces that the slot files name in a using directive and take nothing from.
namespace Phantom { }
namespace PowerUI { }
namespace SpinResultParser { }
namespace RENNOTIA.Framework.UI.Input { }
namespace RENNOTIA.Foundation.UI { }
namespace RENNOTIA.Foundation.Slot.OBDEREL { }
namespace RC.Foundation.MiniGames.BonusGame { }
namespace RC.Platform.Handlers { }
namespace RC.UI { }
