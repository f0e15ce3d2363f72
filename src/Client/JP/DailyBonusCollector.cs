using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
    ///script for views/daily bonus/coin screen
    public class DailyBonusCollector : JPMonoBehaviour, BonusCollector
    {
        /// <summary>
        /// Background takes the result wedge's base color in OnSendWedge.
        /// </summary>
        public RectTransform background; //bg to show in coin screen changes based on wedge color
        public RectTransform scrollPanel; //scroll panel for friends you have not played with
        public RectTransform wedgeSpot; //view should have a spot to transfer the wedge and text

        public Text friendsText;//text showing friend multipliers
        public Text friendsCoinAmount;//text showing your friends bonus
        public Text daysCoinAmount;//text showing your calendar bonus
        public Text collectCoinAmount;//final amount you will receive
        public Text collectButtonText;
        public Text calendarDaysText;
        public Text maxText;
        public float numberCountSeconds;

        public DailyBonusController dailyBonusController;


        protected JPDailyBonusFeature dailyBonus;
        [SerializeField]
        protected Animator animator;//animator that handles the coin screens
        [SerializeField]
        protected AudioSource countUpSound_AudSrc;

        /// <summary>
        /// friendCredits and totalCredits hold undivided amounts and are divided by 100 only for
        /// display; calenderCredits is stored already divided by 100.
        /// </summary>
        public long friendCredits { get; set; }
        public long calenderCredits { get; set; }
        public long totalCredits { get; set; }

        public int friendCount { get; set; }
        public int calendarCount { get; set; }

        private void Awake()
        {
            base.Awake();
            dailyBonus = Client.Records.DailyBonusFeature.Value;
        }

        private void Start()
        {
            SetMaxText();
        }

        //request sent when you collect your coins
        public void UpdateCoins()
        {
            // Players linked to Facebook also send their access token; both requests pass the same
            // 10f and 3 arguments.
            JPDailyBonusCollectRequest request;
            if (!string.IsNullOrEmpty(Client.Records.Player.FacebookId))
            {
                    request = new JPDailyBonusCollectRequest(Client.Records.Player.ID, Client.FacebookService.AccessToken, 10f, 3);
            }
            else
            {
                    request = new JPDailyBonusCollectRequest(Client.Records.Player.ID, 10f, 3);
            }

            ((IJPServerService)Client.Server).Send<JPServerResponse>(request,
                null,
                response =>
                {
                    // Analytics and the bankroll refresh fire only after a successful response.
                    Client.Broadcast(new DailyBonusAnalyticsEvent(AnalyticsDailyBonusEventType.CollectDaily, this));
                    Client.Broadcast(new BankrollEvent(true));
                }, null,
                exc =>
                {
                        // Only a server timeout opens an error popup; other failures show nothing
                        // here.
                        if (exc is SGServerTimeoutException)
                        {
                            SpawnErrorPopup (exc, null, null);
                        }
                });
            //client sends a request for daily bonus. Response will only complete after successfuly receiving daily bonus.
            Client.DailyBonusService.CanCollect = false;
        }

        //look for wedge selected through dailybonuscontroller and move it into place as the background color of the coin screen
        public void OnSendWedge(RectTransform wedge, RectTransform textWedge)
        {
            Image background_img = background.GetComponent<Image>();
            WedgeController wedgeController = wedge.gameObject.GetComponent<WedgeController>();
            // With worldPositionStays false the wedge keeps its local position, rotation and
            // scale, so it takes wedgeSpot's layout instead of its old world position.
            wedge.transform.SetParent(wedgeSpot.transform, false);

            WedgeTextController wedgeTextController = textWedge.gameObject.GetComponent<WedgeTextController>();
            wedgeTextController.transform.SetParent(wedgeSpot.transform, false);
            background_img.color = wedgeController.wedgeBase.color;

            //trigger animation to show the wedge in the coin screen
            animator.SetTrigger("MoveWedge");
            // Show and Pulse are both set so the text appears and keeps pulsing.
            wedgeTextController.GetComponent<Animator>().SetBool("Show", true);
            wedgeTextController.GetComponent<Animator>().SetBool("Pulse", true);

            //load calendar amount
            calendarDaysText.text = Mathf.Min(Client.Records.DailyBonusFeature.Value.Consecutive, Client.Records.DailyBonusFeature.Value.MaxDays).ToString();
        }

        public void SetDBController(DailyBonusController controller)
        {
            dailyBonusController = controller;
        }

        public void SetMaxText()
        {
            maxText.text = "MAX COLLECT " + Client.Records.DailyBonusFeature.Value.MaxDays + " DAYS & " + Client.Records.DailyBonusFeature.Value.MaxFriends + " FRIENDS!";
        }

        public void LoadCollectInfo()
        {
            LoadFriendText();
        }

        //this method loads the animation for friends and looks for friend amounts
        public void LoadFriendText()
        {
            // Friends count toward the bonus only when the player has a FacebookId and the friend
            // list is loaded; otherwise friendCount stays 0.
            animator.SetBool("LoadText", true);
            //gets the amount of friends associated with your id
            friendCount = 0;
            float perFriend = dailyBonus.FriendAmount;
            if (!string.IsNullOrEmpty(Client.Records.Player.FacebookId) && Client.FacebookService.playingFriendsModel != null && Client.FacebookService.playingFriendsModel.friendData != null)
            {
                    friendCount = Client.FacebookService.playingFriendsModel.friendData.Count;
                // At most 50 friends count. Example: 60 friends at FriendAmount 500 gives
                // friendCount 50, friendCredits 25000, text "50 X 5" and a count-up target of 250.
                if(friendCount > 50)
                    friendCount = 50;
            }

            // The float product is cut toward zero when cast to long.
            friendCredits = (long)(friendCount * perFriend);
            friendsText.text = friendCount + " X " + (perFriend / 100f);
            friendsCoinAmount.text = (friendCredits / 100L).ToString();
            //triggers the number count method to count up to the amount dispersed from bonus
            NumberCount(friendsCoinAmount, friendCredits / 100L, true);
        }

        //this method loads the animation for calendar and checks how many days have been collected consecutivley
        public void LoadCalenderText()
        {
            animator.SetBool("LoadDaysText", true);
            //gets the amount of consecutive days from daily bonus model
            calendarCount = dailyBonus.Consecutive;
            float perDay = dailyBonus.DailyAmount;
            //take consecutive amount and break into proper amounts
            calenderCredits = dailyBonus.ConsecutiveDaysAmount / 100L;

            // With shorten set, the count-up writes only when its target is at least 1000 (or
            // exactly 0), so for smaller targets this text stays on screen.
            daysCoinAmount.text = calendarCount + " X " + perDay;
            //triggers the number count method to count up to the amount dispersed from bonus
            NumberCount(daysCoinAmount, calenderCredits, true);
        }

        //this method loads the animation for final count and counts up to get final amount
        public void ShowFinalCoinCount()
        {
            // Sums undivided amounts. Example: 30000 days + 25000 friends + 50000 spin = 105000,
            // shown as "1,050".
            totalCredits =  dailyBonus.ConsecutiveDaysAmount + friendCredits + dailyBonus.SpinResult;
            //triggers the number count method to count up to the amount dispersed from bonus
            NumberCount(collectCoinAmount, totalCredits / 100L, false, true);

                    // The share button is triggered as the count starts, not when it ends.
                    animator.SetTrigger("ShowShareButton");
        }

        /// <summary>
        /// Coins are requested before the popup closes. Either close path clears
        /// dailyBonusController, so SetDBController must run again before another close.
        /// </summary>
        public void CloseDailyBonus()
        {
            //collect bonus coins - send daily bonus control event
            UpdateCoins();
            //allow player to sahre bonus on facebook
            if(!string.IsNullOrEmpty(Client.Records.Player.FacebookId))
            {
                ShareToFacebook();
            }

            dailyBonusController.Close();
            dailyBonusController = null;
        }
        public void CloseDailyBonusNoShare()
        {
            UpdateCoins();
            dailyBonusController.Close();
            dailyBonusController = null;
        }

        public void ShareToFacebook()
        {
            // The total is recomputed here rather than read from totalCredits, so sharing does not
            // depend on ShowFinalCoinCount having run.
            Client.FacebookService.PostDailyBonus((dailyBonus.ConsecutiveDaysAmount + friendCredits + dailyBonus.SpinResult) / 100L, Client.Records.DailyBonusFeature.Value.Theme);
        }

        public void NumberCount(Text textObj, long value, bool shorten, bool bPlaySound = false)
        {
            StartCoroutine(LerpNumbers(textObj, value, shorten, bPlaySound));
        }

        /// <summary>
        /// i runs from 0 to 1 over numberCountSeconds. It can pass 1 on the last frame, but
        /// Mathf.Lerp clamps t, so the final frame shows the exact target.
        /// </summary>
        public IEnumerator LerpNumbers(Text textObj, long target, bool shorten, bool bPlaySound=false)
        {
            float i = 0.0f;
            float rate = 1.0f / numberCountSeconds;
            bool bPlaySoundPlayed = false;

            // A zero target shows "0" at once; the loop still runs but can only write 0 again.
            if ( target == 0 )
            {
                textObj.text = target.ToString();
                yield return null;
            }

            while ( i < 1.0f )
            {
                i += Time.deltaTime * rate;

                if ( shorten )
                {
                    // Shortened targets below 1000 write nothing and play no sound.
                    if ( target >= 1000L )
                    {
                        if ( bPlaySound == true && bPlaySoundPlayed == false)
                        {
                            bPlaySoundPlayed = true;
                            countUpSound_AudSrc.Play();
                        }

                        // Counts in thousands. Example: target 250000 at i = 0.5 gives 125, shown
                        // as "125K".
                        textObj.text = TrimValue ((long)(Mathf.Lerp( 0.0f, target, i) / 1000L) ) + "K";
                    }
                }
                else
                {
                    if ( bPlaySound == true && bPlaySoundPlayed == false)
                    {
                        bPlaySoundPlayed = true;
                        countUpSound_AudSrc.Play();
                    }

                    // n0 adds thousands separators for the current culture and no decimals.
                    string final = string.Format("{0:n0}", (long)Mathf.Lerp( 0.0f, target, i ) );
                    textObj.text = final;
                }

                yield return null;
            }

            //stop the count up sound once the bonus has finished lerping
            
            if(bPlaySound == true)
            {
                // The sound plays once at the first written frame and stops only after the count
                // ends.
                countUpSound_AudSrc.Stop();
            }

        }

        /// <summary>
        /// Thresholds are strict and digits are cut, not rounded: 10000 gives "10000", 15999 gives
        /// "15K", 100000000 gives "100000K", 123456789 gives "123M".
        /// </summary>
        public string TrimValue(long amount)
		{
			string amountString = string.Empty;

			if (amount > 100000000)
			{
				amountString = amount.ToString().Remove(amount.ToString().Length - 6, 6);
				amountString += "M";

				return amountString;

			}
			else if (amount > 10000)
			{
				amountString = amount.ToString().Remove(amount.ToString().Length - 3, 3);
				amountString += "K";

				return amountString;
			}
			else if (amount <= 10000)
			{
				amountString = amount.ToString();
				return amountString;
			}

			return amountString;
		}

   private void OnDestroy()
        {
            // Drops the back-reference so this collector does not keep the popup alive after
            // destruction.
            dailyBonusController = null;
        }
    }
}
