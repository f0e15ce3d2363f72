/*
 * Swaps the lobby background when an old downtown transition event arrives. Entering sets the
 * image's override sprite to the old downtown sprite; leaving sets it back to the image's own
 * sprite. The handler is registered in Awake and removed in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace RENNOTIA.Client.JP
{
  public class JPLobbyBackgroundController : JPMonoBehaviour
  {
    public Image standardBackground;
    public Sprite oldDowntownBackGround;
    protected override void Awake()
    {
      base.Awake();
	  Client.Add<OldDowntownTransitionEvent>(TransitionToFromOldDowntown);
    }

	void OnDestroy()
	{
		Client.Remove<OldDowntownTransitionEvent>(TransitionToFromOldDowntown);
	}

    public void TransitionToFromOldDowntown(OldDowntownTransitionEvent evt)
    {
      if(standardBackground != null)
      {
        if(evt.bEnteringOldDowntown)
        {
         standardBackground.overrideSprite = oldDowntownBackGround; 
        }
        else
        {
          standardBackground.overrideSprite = standardBackground.sprite;
        }
      }
    }
  }
}
