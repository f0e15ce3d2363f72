namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The Phantom games' base, the game base of this engine under its other name: it carries the
	/// same static flags (CONFIG_IsCheatingEnabled ...).
	/// </summary>
	public class PhantomGame : WiGame
	{
	}
}
