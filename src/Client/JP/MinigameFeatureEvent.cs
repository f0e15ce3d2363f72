/*
 * An event carrying a feature name, a MinigameAction and an integer value that defaults to 0.
 */
namespace RENNOTIA.Client.JP
{
	public class MinigameFeatureEvent
	{
		public string feature;
		public MinigameAction action;
		public int value;
		
		public MinigameFeatureEvent(string name, MinigameAction act, int val = 0)
		{
			feature = name;
			action = act;
			value = val;
		}
	}
}
