using System;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The loader of a game's asset maps. The Hydra art is not in the repository, so loading a map
	/// has nothing to fetch: it is done at once, and the map fills its fields with placeholders.
	/// </summary>
	public class Atlas : ILoader
	{
		private MemoryManager manager = new MemoryManager();
		private PhantomArrayList<ILoadable> unloadQueue = new PhantomArrayList<ILoadable>();

		public MemoryManager memoryManager { get { return manager; } }

		public void Load(ILoadable loadable, Action doneLoadingAssetsCallBack)
		{
			doneLoadingAssetsCallBack();
		}

		public void QueueUnload(ILoadable loadable)
		{
			unloadQueue.Add(loadable);
		}

		public void Update()
		{
			while (unloadQueue.Size() > 0)
			{
				unloadQueue.PopFront().Unload();
			}
		}

		public void Unload(ILoadable loadable)
		{
			unloadQueue.Remove(loadable);
		}
	}
}
