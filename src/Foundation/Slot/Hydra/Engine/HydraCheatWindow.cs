namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The game's cheats: named custom cheats that the game adds with their handlers, and the
	/// stops that trigger free spins on each reel set.
	/// </summary>
	public class HydraCheatWindow
	{
		private PhantomArrayList<string> cheatNames = new PhantomArrayList<string>();
		private PhantomArrayList<PhantomButton.HandleButtonEvent> cheatHandlers = new PhantomArrayList<PhantomButton.HandleButtonEvent>();
		private int[][][] iFreeSpinCheatStops;

		public void AddCustomCheat(string name, PhantomButton.HandleButtonEvent handler, bool bCloseWindow)
		{
			cheatNames.Add(name);
			cheatHandlers.Add(handler);
		}

		public int GetLastCustomButtonIndex() { return cheatNames.Size() - 1; }
		public void SetCheatText(int index, string text) { cheatNames[index] = text; }
		public void SetCheatTextColor(int index, bool bHighlighted) { }
		public void ActivateFreeSpinCheat(int[][][] stops) { iFreeSpinCheatStops = stops; }
		public int[][][] GetFreeSpinCheatStops() { return iFreeSpinCheatStops; }

		public void HandleStartFreeSpins(ButtonEvent e) { }
		public void Update() { }
	}
}
