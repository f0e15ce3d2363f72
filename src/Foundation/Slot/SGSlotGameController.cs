using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The component that runs a slot game T on its GameObject: it sets up the 2D layer (the
	/// "ParentObject" GameRenderer), holds the slot's screen region, drives the game each frame
	/// (update, input, drawing) and hands it to the client through SlotInterface.
	/// </summary>
	public class SGSlotGameController<T> : MonoBehaviour, ISGSlotGameController where T : SlotGame
	{
		private GameRenderer gameRenderer;
		private SGSlotGameSubregionRect aspectSubregionRect = new SGSlotGameSubregionRect();

		protected T Slot { get; private set; }
		protected PhantomRect SubregionRect { get; set; }
		protected SGSlotGameSubregionRect AspectSubregionRect { get { return aspectSubregionRect; } }
		public ISGSlotGameInterface SlotInterface { get; set; }

		protected virtual void Awake()
		{
			PhantomText.Initialize();
			Slot = GetComponent<T>();
			SubregionRect = new PhantomRect(0f, 0f, 1f, 1f);
			GameObject parent = GameObject.Find("ParentObject");
			gameRenderer = parent != null ? parent.GetComponent<GameRenderer>() : null;
			DrawUtils.SetGameRenderer(gameRenderer);
			UpdateProjection();
			SlotInterface = new SGSlotGameInterface(this, Slot);
		}

		/// <summary>
		/// Fits the slot's region to the screen's aspect.
		/// </summary>
		protected virtual void UpdateProjection()
		{
		}

		protected virtual void Update()
		{
			PhantomText.UpdateAllObjects();
			PhantomSprite.UpdateAllObjects();
			DrawUtils.StartRender();
			if (Slot.bDoneLoadingAssets)
			{
				Slot.UpdateGame();
				Slot.HandleInput();
				Slot.Draw();
			}
			((SGSlotGameInterface)SlotInterface).Update();
		}

		protected virtual void OnDestroy()
		{
			((SGSlotGameInterface)SlotInterface).Dispose();
			PhantomText.DeInitialize();
			SlotEventDispatcher.DeInit();
		}
	}
}
