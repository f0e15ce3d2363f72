/*
 * Builds a paged carousel of hub ads from the first game hub page record. Each clip gets an
 * indicator dot and is paired with the element controller whose server layout name matches; that
 * controller receives the clip's link and analytics name. PageLeft and PageRight move the lit dot
 * with wrap-around, reset the new page's completion count and show only that page's ad through
 * ActivateAd. Element controllers call PageRight themselves after two animation completions, so
 * the carousel also advances on its own.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Object = UnityEngine.Object;
namespace RENNOTIA.Client.JP
{
  public class GameHubController : JPMonoBehaviour
  {
    [SerializeField]
    List<GameObject> cyclingDisplayAds = new List<GameObject>();
        
    [SerializeField]
    List<GameHubElementController> elementControllers = new List<GameHubElementController>(); 
    
    private int pageNum = 0;
    [SerializeField] List<Image> displayDots = new List<Image>();
    public Sprite dotLightOn;
    public Sprite dotLightOff;
    public GameObject lightContainer;
    GameObject currentAd;

    JPGameHubClipRecord[] clips;
    List<GameObject> adList;
    List<GameHubElementController> adControllers;
    // Use this for initialization
    void Start()
    {
      adList = new List<GameObject>();
      adControllers = new List<GameHubElementController>();
      // Only page 0 of the layout is read, and only the first entry whose Type is "game_hub"
      // supplies the clips.
      int gameHubLength = this.Client.Records.GameLobbyLayout.Value.GameHubLayout.GameHubPageRecord[0].Length;
      clips = new JPGameHubClipRecord[gameHubLength];
      for(int i =0; i < gameHubLength; i++)
      {
        if(this.Client.Records.GameLobbyLayout.Value.GameHubLayout.GameHubPageRecord[0][i].Type == "game_hub")
        {
          clips = this.Client.Records.GameLobbyLayout.Value.GameHubLayout.GameHubPageRecord[0][i].GameHubClipRecords;
          break;
        }
      }  
      // Dots set in the inspector are discarded; one dot is created per clip.
      displayDots = new List<Image>();

      for(int i = 0;  i <clips.Length; i++)
      {
        GameObject dot = new GameObject();
        dot.AddComponent<Image>();
        dot.transform.SetParent(lightContainer.transform, false);
        dot.GetComponent<Image>().sprite = dotLightOff;
        dot.GetComponent<Image>().SetNativeSize();
        dot.GetComponent<Image>().preserveAspect = true;
        displayDots.Add(dot.GetComponent<Image>());  
        // cyclingDisplayAds and elementControllers are parallel lists, so index j must refer to
        // the same ad in both. A clip with no matching controller gets a dot but no ad, so
        // displayDots can be longer than adList. For example, 4 clips with 3 matches give 4 dots
        // and 3 ads.
        for(int j = 0; j < elementControllers.Count; j++)
        {
          if(clips[i].elementName == elementControllers[j].serverLayoutName)
          {
            elementControllers[j].SetURL(clips[i].link);
            elementControllers[j].SetAnalyticsName(clips[i].Name);
            cyclingDisplayAds[j].gameObject.SetActive(false);
            adList.Add(cyclingDisplayAds[j]);
            adControllers.Add(elementControllers[j]);
            break;
          }
        }
      }

      // Page 0 starts lit and the first matched ad is shown.
      displayDots[pageNum].sprite = dotLightOn;
      adList[0].gameObject.SetActive(true);
      currentAd = cyclingDisplayAds[0];
    }

    public void PageLeft()
    {
      displayDots[pageNum].sprite = dotLightOff;
      if(pageNum > 0)
      {
        pageNum-=1;
      }
      else
      {
        // Wraps from the first page to the last dot; with 4 dots, pageNum goes from 0 to 3.
        pageNum = (displayDots.Count - 1);
      }
      displayDots[pageNum].sprite = dotLightOn;
      // Skips pages that have a dot but no matched controller; ActivateAd then hides every ad.
      if(pageNum < adControllers.Count)
      {
        adControllers[pageNum].ResetCompletionCount();
      }
      ActivateAd(pageNum);
    }

    public void PageRight()
    {
      displayDots[pageNum].sprite = dotLightOff;
      if(pageNum < displayDots.Count-1)
      {
        pageNum+=1;
      }
      else
      {
        pageNum=0;
      }
      displayDots[pageNum].sprite = dotLightOn;
      if(pageNum < adControllers.Count)
      {
        adControllers[pageNum].ResetCompletionCount();
      }
      ActivateAd(pageNum);
    }

    public void ActivateAd(int pageNum)
    {
      // The parameter shadows the pageNum field; both callers pass the field's new value.
      for(int i =0; i < adList.Count; i++)
      {
        if(i == pageNum)
        {
          adList[i].SetActive(true);
          currentAd = adList[i];
        }   
        else if(i < adList.Count)
        {
         adList[i].SetActive(false);
        }
      }
    }
  }
}
