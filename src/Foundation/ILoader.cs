/*
 * Declares a loader that loads an ILoadable with a completion callback and either unloads it now
 * or queues the unload. It also has an Update method and exposes its memory manager.
 */
using System;

namespace RENNOTIA.Foundation {
    public interface ILoader {
        void Load(ILoadable loadable, Action doneLoadingAssetsCallBack);
        void QueueUnload(ILoadable loadable);
        void Update();
        void Unload(ILoadable loadable);
        MemoryManager memoryManager { get; }
    }
}
