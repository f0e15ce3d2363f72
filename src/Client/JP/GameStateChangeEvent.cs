/*
 * Carries the new GameState to code that reacts to a state change.
 */
namespace RENNOTIA.Client.JP
{
	public class GameStateChangeEvent
	{
		public GameStateChangeEvent(GameState newState)
		{
			gameState = newState;
		}
		public GameState gameState;
	}
}
