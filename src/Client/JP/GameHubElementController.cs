/*
 * Holds one hub ad's link and analytics name and opens the link, with an analytics event, when the
 * ad is tapped. It also counts animation completions: every second completion resets the count and
 * advances the owning hub by one page.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
  public class GameHubElementController : JPMonoBehaviour
  {
    public GameHubController gameHub;
    public string serverLayoutName;
    public string urlLink;
    public string AnalyticsName;
    int animationCompletions;
    public void UpdateAnimationCompleteCount()
    {
      animationCompletions++;
      if(animationCompletions >= 2)
      {
        animationCompletions=0;
        gameHub.PageRight();
      }
    }

    public void SetURL(string url)
    {
       urlLink = url;
    }

    public void SetAnalyticsName(string analyticsName)
    {
      AnalyticsName = analyticsName;
    }

    public void GoToURL()
    {
      Broadcast(new GameHubAnalyticsEvent(AnalyticsName));
      Application.OpenURL(urlLink);
    }

    public void ResetCompletionCount()
    {
      animationCompletions = 0;
    }
  }
}
