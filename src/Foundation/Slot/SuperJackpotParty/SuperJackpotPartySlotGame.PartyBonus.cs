/*
 * Runs the party bonus presentation of a slot game and this game's per-frame dashboard, paychart,
 * input and reel-layer handling. Most animation is set up ahead of time by queueing timed fades,
 * moves, sounds and tile animations on sprites, each scheduled at PhantomUtil.PhantomGetTimeMS()
 * plus an offset. Separate per-frame render methods then call Update and Draw so those queued
 * actions play out. StartBalloonTransition only schedules, so RenderBalloonTransition has to be
 * called every frame afterwards for anything to appear. ResetBonusAssets restores the present,
 * favor and party-room sprites that RevealAllInBonus and the picks change, and the bonus fields
 * shown here drive which message RenderDashboardInformationText picks.
 */
namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
    public partial class SuperJackpotPartySlotGame : ClassicSlotGame
    {
        #region Variables

        //Psuedo-Constants
        protected const int WHACK_STATE_SELECTING = 12;
        protected const int WHACK_STATE_TRANS_OUT = 13;

        /// <summary>
        /// Picks still left at the current present multiplier. The "Pick For Nx!" message appears
        /// only while this is above 0 and m_iPresentMultiplier1 is above 1.
        /// </summary>
        protected int iRemainingMultiplierPicks1;

        /// <summary>
        /// A value of 1 selects the "Dance Bonus!" message. It has lower priority than the
        /// multiplier intro, Whack-A-Pooper and party favor messages.
        /// </summary>
        protected int bonusSubState;

        protected PhantomSprite          m_pBalloonMassSprite;
        protected PhantomSprite          m_pPartyPickemBackgroundSprite;
        protected PhantomSprite          m_pPartyRoomSprite;
        protected PhantomSprite          m_pBillyPartySprite;
        protected PhantomSprite          m_pCindyPartySprite;
        /// <summary>
        /// One grey sprite shared by every present whose prize value is -2. RevealAllInBonus fades
        /// this single sprite, not a per-slot grey.
        /// </summary>
        protected PhantomSprite          pSprite_Dance_Bonus_Gray;
        protected PhantomSprite          m_pPartyFavorBackgroundSprite;
        /// <summary>
        /// Shared grey sprite for presents whose prize value is -3, used the same way as the -2
        /// sprite.
        /// </summary>
        protected PhantomSprite          pSprite_Whack_Pooper_Gray;
        protected PhantomSprite          m_pMultiplierBonusBackgroundSprite;

        /// <summary>
        /// The Whack-A-Pooper message needs this flag set and m_iWhackPicksRemaining above 0 at the
        /// same time.
        /// </summary>
        protected bool m_bWaitingOnWhackSelection;
        protected int m_iWhackPicksRemaining;

        /// <summary>
        /// Drawn with fresh text and a fixed anchor each frame by RenderCreditAndBetInformation.
        /// </summary>
        protected PhantomText lineBetText;
        protected PhantomText linesPlayedText;

        protected PhantomSprite creditsTextSprite;
        protected PhantomSprite winTextSprite;

        /// <summary>
        /// Nine dance clip sprites. PlayDanceClip shows one of them and fades the other eight to 0
        /// at the same time.
        /// </summary>
        protected PhantomSprite psDanceArmUpAnim;
        protected PhantomSprite psDanceCabbagePatchAnim;
        protected PhantomSprite psDanceChinAnim;
        protected PhantomSprite psDanceHeadAnim;
        protected PhantomSprite psDanceOuchAnim;
        protected PhantomSprite psDancePoseAnim;
        protected PhantomSprite psDanceRunningAnim;
        protected PhantomSprite psDancetongueAnim;
        protected PhantomSprite psDanceSpinAnim;

        /// <summary>
        /// Queued on the balloon mass sprite 2000 ms after StartBalloonTransition runs, together
        /// with the start of the rise.
        /// </summary>
        protected PhantomSample balloonsUpSample;
        protected PhantomSample newBonusMusicSample;
        protected PhantomSample discoLoopSample;

        /// <summary>
        /// Multiplier shown in the "Pick For Nx!" message. Values of 1 or less fall through to
        /// "Pick Any Present!".
        /// </summary>
        protected int m_iPresentMultiplier1;

        /// <summary>
        /// The transition code loops over exactly 12 letters and 8 extra balloons, so these arrays
        /// need at least that many entries.
        /// </summary>
        protected PhantomSprite[] m_pTransitionLettersSprite;
        protected PhantomSprite[] m_pExtraBalloonSprite;

        /// <summary>
        /// Indexed 0–42 by ResetBonusAssets, which resets each present's tile and rotation to 0.
        /// </summary>
        protected PhantomSprite[] m_pBonusPresentSprite;

        /// <summary>
        /// Prize value for each of the 43 present slots. RevealAllInBonus treats -2 and -3 as
        /// special and uses the shared grey sprites for them; every other value uses the slot's own
        /// entry in presentPrizesSpritesGrey.
        /// </summary>
        protected PhantomArrayList<int>  presentPrizesValues;
        protected PhantomSprite[]        presentPrizesSprites;
        protected PhantomSprite[] presentPrizesSpritesGrey;

        /// <summary>
        /// Five party favor sprites with matching grey overlays. RevealAllInBonus greys out each
        /// favor whose colour sprite is still at fade level 0.
        /// </summary>
        protected PhantomSprite[] partyFavorSprites;
        protected PhantomSprite[] partyFavorSpritesGrey;

        /// <summary>
        /// Indexed with UnityEngine.Random.Range(0, 3), which returns 0, 1 or 2, so at least three
        /// samples are needed.
        /// </summary>
        protected PhantomSample[] popSample;

        #endregion

        /// <summary>
        /// The body is empty, so this call draws no reel plate buttons for this game.
        /// </summary>
        public override void RenderReelPlateButtons() { }

        #region Dance Bonus

        /// <summary>
        /// Each clipNumber from 0 to 8 picks one dance sprite. At danceTimer the other eight are
        /// queued to fade to 0, the chosen one to fade to 1, and a tile-map animation starts from
        /// tile 0 with a tile count that varies per clip. Any other clipNumber queues nothing,
        /// leaving the current clip visible. danceTimer is an absolute time on the same clock as
        /// PhantomUtil.PhantomGetTimeMS().
        /// </summary>
        public void PlayDanceClip(int clipNumber, float danceTimer)
        {
            if (clipNumber == 0)
            {
                psDanceCabbagePatchAnim.QueueFade(danceTimer, 0, 0);
                psDanceChinAnim.QueueFade(danceTimer, 0, 0);
                psDanceHeadAnim.QueueFade(danceTimer, 0, 0);
                psDanceOuchAnim.QueueFade(danceTimer, 0, 0);
                psDancePoseAnim.QueueFade(danceTimer, 0, 0);
                psDanceRunningAnim.QueueFade(danceTimer, 0, 0);
                psDancetongueAnim.QueueFade(danceTimer, 0, 0);
                psDanceSpinAnim.QueueFade(danceTimer, 0, 0);
                psDanceArmUpAnim.QueueFade(danceTimer, 1, 0);
                psDanceArmUpAnim.QueueTileMapAnimation(danceTimer, 0, 16, 16);
            }
            else if (clipNumber == 1)
            {
                psDanceArmUpAnim.QueueFade(danceTimer, 0, 0);
                psDanceChinAnim.QueueFade(danceTimer, 0, 0);
                psDanceHeadAnim.QueueFade(danceTimer, 0, 0);
                psDanceOuchAnim.QueueFade(danceTimer, 0, 0);
                psDancePoseAnim.QueueFade(danceTimer, 0, 0);
                psDanceRunningAnim.QueueFade(danceTimer, 0, 0);
                psDancetongueAnim.QueueFade(danceTimer, 0, 0);
                psDanceSpinAnim.QueueFade(danceTimer, 0, 0);
                psDanceCabbagePatchAnim.QueueFade(danceTimer, 1, 0);
                psDanceCabbagePatchAnim.QueueTileMapAnimation(danceTimer, 0, 19, 16);
            }
            else if (clipNumber == 2)
            {
                psDanceArmUpAnim.QueueFade(danceTimer, 0, 0);
                psDanceCabbagePatchAnim.QueueFade(danceTimer, 0, 0);
                psDanceHeadAnim.QueueFade(danceTimer, 0, 0);
                psDanceOuchAnim.QueueFade(danceTimer, 0, 0);
                psDancePoseAnim.QueueFade(danceTimer, 0, 0);
                psDanceRunningAnim.QueueFade(danceTimer, 0, 0);
                psDancetongueAnim.QueueFade(danceTimer, 0, 0);
                psDanceSpinAnim.QueueFade(danceTimer, 0, 0);
                psDanceChinAnim.QueueFade(danceTimer, 1, 0);
                psDanceChinAnim.QueueTileMapAnimation(danceTimer, 0, 8, 16);
            }
            else if (clipNumber == 3)
            {
                psDanceArmUpAnim.QueueFade(danceTimer, 0, 0);
                psDanceCabbagePatchAnim.QueueFade(danceTimer, 0, 0);
                psDanceChinAnim.QueueFade(danceTimer, 0, 0);
                psDanceOuchAnim.QueueFade(danceTimer, 0, 0);
                psDancePoseAnim.QueueFade(danceTimer, 0, 0);
                psDanceRunningAnim.QueueFade(danceTimer, 0, 0);
                psDancetongueAnim.QueueFade(danceTimer, 0, 0);
                psDanceSpinAnim.QueueFade(danceTimer, 0, 0);
                psDanceHeadAnim.QueueFade(danceTimer, 1, 0);
                psDanceHeadAnim.QueueTileMapAnimation(danceTimer, 0, 6, 16);
            }
            else if (clipNumber == 4)
            {
                psDanceArmUpAnim.QueueFade(danceTimer, 0, 0);
                psDanceCabbagePatchAnim.QueueFade(danceTimer, 0, 0);
                psDanceChinAnim.QueueFade(danceTimer, 0, 0);
                psDanceHeadAnim.QueueFade(danceTimer, 0, 0);
                psDancePoseAnim.QueueFade(danceTimer, 0, 0);
                psDanceRunningAnim.QueueFade(danceTimer, 0, 0);
                psDancetongueAnim.QueueFade(danceTimer, 0, 0);
                psDanceSpinAnim.QueueFade(danceTimer, 0, 0);
                psDanceOuchAnim.QueueFade(danceTimer, 1, 0);
                psDanceOuchAnim.QueueTileMapAnimation(danceTimer, 0, 15, 16);
            }
            else if (clipNumber == 5)
            {
                psDanceArmUpAnim.QueueFade(danceTimer, 0, 0);
                psDanceCabbagePatchAnim.QueueFade(danceTimer, 0, 0);
                psDanceChinAnim.QueueFade(danceTimer, 0, 0);
                psDanceHeadAnim.QueueFade(danceTimer, 0, 0);
                psDanceOuchAnim.QueueFade(danceTimer, 0, 0);
                psDanceRunningAnim.QueueFade(danceTimer, 0, 0);
                psDancetongueAnim.QueueFade(danceTimer, 0, 0);
                psDanceSpinAnim.QueueFade(danceTimer, 0, 0);
                psDancePoseAnim.QueueFade(danceTimer, 1, 0);
                psDancePoseAnim.QueueTileMapAnimation(danceTimer, 0, 9, 16);
            }
            else if (clipNumber == 6)
            {
                psDanceArmUpAnim.QueueFade(danceTimer, 0, 0);
                psDanceCabbagePatchAnim.QueueFade(danceTimer, 0, 0);
                psDanceChinAnim.QueueFade(danceTimer, 0, 0);
                psDanceHeadAnim.QueueFade(danceTimer, 0, 0);
                psDanceOuchAnim.QueueFade(danceTimer, 0, 0);
                psDancePoseAnim.QueueFade(danceTimer, 0, 0);
                psDancetongueAnim.QueueFade(danceTimer, 0, 0);
                psDanceSpinAnim.QueueFade(danceTimer, 0, 0);
                psDanceRunningAnim.QueueFade(danceTimer, 1, 0);
                psDanceRunningAnim.QueueTileMapAnimation(danceTimer, 0, 30, 16);
            }
            else if (clipNumber == 7)
            {
                psDanceArmUpAnim.QueueFade(danceTimer, 0, 0);
                psDanceCabbagePatchAnim.QueueFade(danceTimer, 0, 0);
                psDanceChinAnim.QueueFade(danceTimer, 0, 0);
                psDanceHeadAnim.QueueFade(danceTimer, 0, 0);
                psDanceOuchAnim.QueueFade(danceTimer, 0, 0);
                psDancePoseAnim.QueueFade(danceTimer, 0, 0);
                psDanceRunningAnim.QueueFade(danceTimer, 0, 0);
                psDanceSpinAnim.QueueFade(danceTimer, 0, 0);
                psDancetongueAnim.QueueFade(danceTimer, 1, 0);
                psDancetongueAnim.QueueTileMapAnimation(danceTimer, 0, 8, 16);
            }
            else if (clipNumber == 8)
            {
                psDanceArmUpAnim.QueueFade(danceTimer, 0, 0);
                psDanceCabbagePatchAnim.QueueFade(danceTimer, 0, 0);
                psDanceChinAnim.QueueFade(danceTimer, 0, 0);
                psDanceHeadAnim.QueueFade(danceTimer, 0, 0);
                psDanceOuchAnim.QueueFade(danceTimer, 0, 0);
                psDancePoseAnim.QueueFade(danceTimer, 0, 0);
                psDanceRunningAnim.QueueFade(danceTimer, 0, 0);
                psDancetongueAnim.QueueFade(danceTimer, 0, 0);
                psDanceSpinAnim.QueueFade(danceTimer, 1, 0);
                // The spin clip is the only one that queues two animations. The second starts
                // 187.5 later than the first and passes 8 where every other clip passes 16.
                psDanceSpinAnim.QueueTileMapAnimation(danceTimer, 0, 3, 16);
                psDanceSpinAnim.QueueTileMapAnimation(danceTimer + 187.5f, 0, 3, 8);
            }
        }

        /// <summary>
        /// Fixed length per clip, for example 1000 for clip 0 and 375 for clip 8. Clip numbers
        /// outside 0–8 return 0. These values are kept separately from the tile counts in
        /// PlayDanceClip, so changing one clip's animation means updating its length here as well.
        /// </summary>
        public float GetDanceLengthTime(int clipNumber)
        {
            if (clipNumber == 0)
                return 1000.0f;
            else if (clipNumber == 1)
                return 1250.0f;
            else if (clipNumber == 2)
                return 562.5f;
            else if (clipNumber == 3)
                return 437.5f;
            else if (clipNumber == 4)
                return 1000.0f;
            else if (clipNumber == 5)
                return 625.0f;
            else if (clipNumber == 6)
                return 1875.0f;
            else if (clipNumber == 7)
                return 562.5f;
            else if (clipNumber == 8)
                return 375.0f;

            return 0;
        }

        /// <summary>
        /// Start frame of each clip in one continuous frame list. Case 9 has an entry so that
        /// GetDanceClipEndFrame(8) can read the frame after clip 8. Any number not listed returns
        /// 1.
        /// </summary>
        public int GetDanceClipStartFrame(int clipNumber)
        {
            switch (clipNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 16;
                case 2:
                    return 54;
                case 3:
                    return 70;
                case 4:
                    return 82;
                case 5:
                    return 111;
                case 6:
                    return 129;
                case 7:
                    return 159;
                case 8:
                    return 174;
                case 9:
                    return 177;
            }
            return 1;
        }

        public int GetDanceClipEndFrame(int clipNumber)
        {
            // The end frame is the next clip's start frame minus one, so clip 2 ends at 70 − 1 =
            // 69 and clip 8 ends at 177 − 1 = 176. Clip 9 looks up 10, which falls to the default
            // 1, so it returns 0.
            return GetDanceClipStartFrame((clipNumber + 1)) - 1;
        }

        #endregion

        #region Transition

        /// <summary>
        /// Makes every transition sprite fully opaque, then schedules the whole sequence relative
        /// to now. Letters drop in from y = −0.5 starting at +2000 to +2750 ms, and the balloon
        /// mass rises from y 1.5 to −0.75 over 6000 ms from +2000 ms. Extra balloons float up at
        /// random times, and the letters leave again from +6000 ms. Nothing is drawn here;
        /// RenderBalloonTransition plays the queued actions.
        /// </summary>
        public void StartBalloonTransition()
        {
            m_pBalloonMassSprite.SetFadeLevel(1);
            for (int i = 0; i < 8; i++)
                m_pExtraBalloonSprite[i].SetFadeLevel(1);
            for (int i = 0; i < 12; i++)
                m_pTransitionLettersSprite[i].SetFadeLevel(1);

            //The letters move in first
            m_pTransitionLettersSprite[0].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2000, new PhantomPoint(0.26835936f, -0.5f), new PhantomPoint(0.26835936f, -0.027083334f), 1000);
            // Letters 0–6 start 125 ms apart from +2000 ms, and letters 7–11 from +2125 ms. Each
            // lands on its own fixed point after a 1000 ms move.
            m_pTransitionLettersSprite[1].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2125, new PhantomPoint(0.3562500f, -0.5f), new PhantomPoint(0.3562500f, 0.07083333f), 1000);
            m_pTransitionLettersSprite[2].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2250, new PhantomPoint(0.43515626f, -0.5f), new PhantomPoint(0.43515626f, 0.14652778f), 1000);
            m_pTransitionLettersSprite[3].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2375, new PhantomPoint(0.5097656f, -0.5f), new PhantomPoint(0.5097656f, 0.08055556f), 1000);
            m_pTransitionLettersSprite[4].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2500, new PhantomPoint(0.5726563f, -0.5f), new PhantomPoint(0.5726563f, 0.084027775f), 1000);
            m_pTransitionLettersSprite[5].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2625, new PhantomPoint(0.65664065f, -0.5f), new PhantomPoint(0.65664065f, 0.15625f), 1000);
            m_pTransitionLettersSprite[6].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2750, new PhantomPoint(0.7445313f, -0.5f), new PhantomPoint(0.7445313f, 0.10138889f), 1000);
            m_pTransitionLettersSprite[7].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2125, new PhantomPoint(0.3292969f, -0.5f), new PhantomPoint(0.3292969f, 0.19652778f), 1000);
            m_pTransitionLettersSprite[8].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2250, new PhantomPoint(0.40820312f, -0.5f), new PhantomPoint(0.40820312f, 0.16944444f), 1000);
            m_pTransitionLettersSprite[9].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2375, new PhantomPoint(0.4875f, -0.5f), new PhantomPoint(0.4875f, 0.23402777f), 1000);
            m_pTransitionLettersSprite[10].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2500, new PhantomPoint(0.5796875f, -0.5f), new PhantomPoint(0.5796875f, 0.21111111f), 1000);
            m_pTransitionLettersSprite[11].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2625, new PhantomPoint(0.6734375f, -0.5f), new PhantomPoint(0.6734375f, 0.21111111f), 1000);

            //Party room starts rising
            m_pBalloonMassSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 2000, new PhantomPoint(0.5f, 1.5f), new PhantomPoint(0.5f, -0.75f), 6000);
            m_pBalloonMassSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 2000, balloonsUpSample, false);

            //Extra balloons start moving up
            for (int i = 0; i < 8; i++)
            {
                // The float overload of Random.Range includes both ends, so each balloon gets an x
                // from 0 to 1 across the screen width.
                float givenX = UnityEngine.Random.Range(0.0f, 1.0f);
                m_pExtraBalloonSprite[i].SetMidPosition(givenX, 1.5f);
                // Rise lasts 4000–6000 ms. The start delay is drawn separately from 0–4000 ms with
                // no 2000 ms base, so some balloons can start before the balloon mass does.
                float randomTime = 4000.0f + UnityEngine.Random.Range(0.0f, 2000.0f);
                float queueTime = PhantomUtil.PhantomGetTimeMS() + UnityEngine.Random.Range(0.0f, 4000.0f);
                m_pExtraBalloonSprite[i].QueueMove(queueTime, new PhantomPoint(givenX, 1.5f), new PhantomPoint(givenX, -0.5f), randomTime);
            }

            //Bonus Music starts coming in
            if (newBonusMusicSample.GetVolume() != 0)
                m_pBalloonMassSprite.QueueFadeInSound(PhantomUtil.PhantomGetTimeMS() + 2000, 1000, newBonusMusicSample, true, 0);

            //Letters move back out
            m_pTransitionLettersSprite[0].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6000, new PhantomPoint(0.26835936f, -0.027083334f), new PhantomPoint(0.26835936f, -0.5f), 1000);
            m_pTransitionLettersSprite[1].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6125, new PhantomPoint(0.35625f, 0.07083333f), new PhantomPoint(0.35625f, -0.5f), 1000);
            m_pTransitionLettersSprite[2].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6250, new PhantomPoint(0.43515626f, 0.14652778f), new PhantomPoint(0.43515626f, -0.5f), 1000);
            m_pTransitionLettersSprite[3].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6375, new PhantomPoint(0.5097656f, 0.08055556f), new PhantomPoint(0.5097656f, -0.5f), 1000);
            m_pTransitionLettersSprite[4].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6500, new PhantomPoint(0.5726563f, 0.084027775f), new PhantomPoint(0.5726563f, -0.5f), 1000);
            m_pTransitionLettersSprite[5].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6625, new PhantomPoint(0.65664065f, 0.15625f), new PhantomPoint(0.65664065f, -0.5f), 1000);
            m_pTransitionLettersSprite[6].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6750, new PhantomPoint(0.7445313f, 0.10138889f), new PhantomPoint(0.7445313f, -0.5f), 1000);
            m_pTransitionLettersSprite[7].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6125, new PhantomPoint(0.3292969f, 0.19652778f), new PhantomPoint(0.3292969f, -0.5f), 1000);
            m_pTransitionLettersSprite[8].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6250, new PhantomPoint(0.40820312f, 0.16944444f), new PhantomPoint(0.40820312f, -0.5f), 1000);
            m_pTransitionLettersSprite[9].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6375, new PhantomPoint(0.4875f, 0.23402777f), new PhantomPoint(0.4875f, -0.5f), 1000);
            m_pTransitionLettersSprite[10].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6500, new PhantomPoint(0.5796875f, 0.21111111f), new PhantomPoint(0.5796875f, -0.5f), 1000);
            m_pTransitionLettersSprite[11].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6625, new PhantomPoint(0.6734375f, 0.21111111f), new PhantomPoint(0.6734375f, -0.5f), 1000);
        }

        /// <summary>
        /// Clips drawing to the reel plate rectangle. Its left/top edge is the plate centre minus
        /// half its draw width/height, so balloons and letters are cut off as they enter from below
        /// or leave above. Update is called before Draw on each sprite so its queued actions
        /// advance. Letters are drawn last and appear on top. UnSetClipRect must follow, or later
        /// drawing this frame would stay clipped.
        /// </summary>
        public void RenderBalloonTransition()
        {
            DrawUtils.SetClipRect(new PhantomRect(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x - SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType) / 2.0f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y - SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2.0f, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType)));

            m_pBalloonMassSprite.Update();
            m_pBalloonMassSprite.Draw();

            for (int i = 0; i < 8; i++)
            {
                m_pExtraBalloonSprite[i].Update();
                m_pExtraBalloonSprite[i].Draw();
            }

            for (int i = 0; i < 12; i++)
            {
                m_pTransitionLettersSprite[i].Update();
                m_pTransitionLettersSprite[i].Draw();
            }

            DrawUtils.UnSetClipRect();
        }

        #endregion

        public void RevealAllInBonus()
        {
            int i;
            // Fixed reveal order that holds each present slot 0–42 exactly once.
            int[] AllBonusIndexes = { 0, 7, 19, 20, 21, 22, 23, 24, 25, 1, 8, 26, 27, 28, 29, 30, 31, 32, 2, 9, 33, 34, 3, 10, 35, 36, 4, 11, 37, 38, 5, 12, 39, 40, 6, 13, 14, 15, 16, 17, 18, 41, 42 };

            // Unpicked favors turn grey 125 ms apart (0, 125, …, 500 ms), each with a randomly
            // chosen pop sound.
            for (i = 0; i < 5; i++)
            {
                if (partyFavorSprites[i].GetFadeLevel() == 0)
                {
                    partyFavorSpritesGrey[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + (125 * i), 1.0f, 0.0f);
                    m_pPartyPickemBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (125 * i), popSample[UnityEngine.Random.Range(0, 3)]);
                }
            }
            // Disco loop starts at 625 ms, when the present reveal begins. Its fade-out is queued
            // at 125 × 48 + 2000 = 8000 ms, after the last present step at 125 × 47 = 5875 ms.
            m_pPartyPickemBackgroundSprite.QueueFadeInSound(PhantomUtil.PhantomGetTimeMS() + (125 * 5), 125, discoLoopSample, true, 100);
            m_pPartyPickemBackgroundSprite.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS() + (125 * 48 + 2000), 500, discoLoopSample, false);
            // Step i is scheduled at 125 × (i + 5) ms, so the presents follow on after the five
            // favor slots. Only presents whose colour sprite is still at fade level 0 are greyed.
            for (i = 0; i < 43; i++)
            {
                if (presentPrizesValues[AllBonusIndexes[i]] == -2)
                {
                    if (presentPrizesSprites[AllBonusIndexes[i]].GetFadeLevel() == 0)
                        pSprite_Dance_Bonus_Gray.QueueFade(PhantomUtil.PhantomGetTimeMS() + (125 * (i + 5)), 0f, 1f, 0f);
                }
                else if (presentPrizesValues[AllBonusIndexes[i]] == -3)
                {
                    if (presentPrizesSprites[AllBonusIndexes[i]].GetFadeLevel() == 0)
                        pSprite_Whack_Pooper_Gray.QueueFade(PhantomUtil.PhantomGetTimeMS() + (125 * (i + 5)), 0f, 1f, 0f);
                }
                else if (presentPrizesSprites[AllBonusIndexes[i]].GetFadeLevel() == 0)
                    presentPrizesSpritesGrey[AllBonusIndexes[i]].QueueFade(PhantomUtil.PhantomGetTimeMS() + (125 * (i + 5)), 1.0f, 0.0f);
            }
        }

        /// <summary>
        /// Returns favors, presents and their grey overlays to fade level 0. It puts every present
        /// back on tile 0 with no rotation and resets both character sprites to tile 0. It also
        /// puts the party room back at full opacity at its fixed mid position. The shared -2/-3
        /// grey sprites and the transition sprites are left as they are.
        /// </summary>
        protected void ResetBonusAssets()
        {
            for (int i = 0; i < 5; i++)
            {
                partyFavorSprites[i].SetFadeLevel(0);
                partyFavorSpritesGrey[i].SetFadeLevel(0);
            }

            for (int i = 0; i < 43; i++)
            {
                presentPrizesSprites[i].SetFadeLevel(0);
                presentPrizesSpritesGrey[i].SetFadeLevel(0);
                m_pBonusPresentSprite[i].SetCurrentTile(0);
                m_pBonusPresentSprite[i].SetRotation(0);
            }

            m_pBillyPartySprite.SetCurrentTile(0);
            m_pCindyPartySprite.SetCurrentTile(0);

            m_pPartyRoomSprite.SetFadeLevel(1); //Set full opacity
            m_pPartyRoomSprite.SetMidPosition(0.5f, 0.40555555f);
        }

        /// <summary>
        /// First picks the normal message from the game state. Then, for bonus ID 0, a priority
        /// chain overrides it, with the earliest matching condition winning. For example, with the
        /// pick-em background idle at full opacity, 2 picks left and a multiplier of 3, the text is
        /// "Pick For 3x!". If nothing matches, the message is cleared. The message anchor moves
        /// depending on whether bonus 0 is current.
        /// </summary>
        public override void RenderDashboardInformationText()
        {
            //Render typical win / anticipation text
            if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
                SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
            else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
                SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            else if (m_eGameState == GameStates.SPINNING_REELS)
                SetMessageText("Good Luck!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            else
                SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));

            //Deal with bonus's text
            if (GetCurrentBonusID() == 0)
            {
                // The multiplier intro message wins while that background still has queued actions
                // running.
                if (!m_pMultiplierBonusBackgroundSprite.ActionsComplete())
                    SetMessageText("Multiplier Bonus!", new PhantomColor(1.0f, 1.0f, 0.0f, 1.0f));
                else if (m_bWaitingOnWhackSelection && m_iWhackPicksRemaining > 0)
                    SetMessageText("Whack-A-Pooper!", new PhantomColor(1.0f, 1.0f, 0.0f, 1.0f));
                else if (m_pPartyFavorBackgroundSprite.GetFadeLevel() == 1.0f && m_pPartyPickemBackgroundSprite.ActionsComplete())
                    SetMessageText("Select A Party Favor", new PhantomColor(1.0f, 1.0f, 0.0f, 1.0f));
                else if  (bonusSubState == 1)
                    SetMessageText("Dance Bonus!", new PhantomColor(1.0f, 1.0f, 0.0f, 1.0f));
                else if (m_pPartyPickemBackgroundSprite.ActionsComplete() && m_pPartyPickemBackgroundSprite.GetFadeLevel() == 1.0f && iRemainingMultiplierPicks1 > 0 && m_iPresentMultiplier1 > 1)
                    SetMessageText("Pick For " + m_iPresentMultiplier1 + "x!", new PhantomColor(1.0f, 1.0f, 0.0f, 1.0f));
                else if (m_pPartyPickemBackgroundSprite.ActionsComplete() && m_pPartyPickemBackgroundSprite.GetFadeLevel() == 1.0f)
                    SetMessageText("Pick Any Present!", new PhantomColor(1.0f, 1.0f, 0.0f, 1.0f));
                else
                    SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));

                // Bonus 0 moves the centre message to a different anchor than every other bonus ID
                // or the base game.
                obderelMessageCenterText.SetAnchorPosition(0.440625f, 0.80694443f);
            }
            else
                obderelMessageCenterText.SetAnchorPosition(0.490625f, 0.6875f);
        }

        /// <summary>
        /// Builds each reel's spin time from a random base plus fixed extras. The integer
        /// Random.Range(0, 100) returns 0–99, giving 125 for 60 % of spins, 125–200 inclusive for
        /// 30 % and 200 for 10 %. Then 3000 is added when the reel is slowing down, 1500 during
        /// anticipation, and 1000 for reel 0. Example: reel 0 with both slowdown and anticipation
        /// and a roll of 95 gives 200 + 3000 + 1500 + 1000 = 5700.
        /// </summary>
        public override float GetReelSpinDuration(int reel)
        {
            float reelSpinDuration = 0;

            int randInt = UnityEngine.Random.Range(0, 100);
            if (randInt < 60)
            {
                reelSpinDuration = 125;
            }
            else if (randInt < 90)
            {
                reelSpinDuration = 0 + UnityEngine.Random.Range(125, 201);
            }
            else
            {
                reelSpinDuration = 200;
            }

            if (slotReels[reel].bDoingReelSlowDown)
                reelSpinDuration += 3000;

            if (bDoingAnticipation)
                reelSpinDuration += 1500;

            if (reel == 0)
                reelSpinDuration += 1000;

            return reelSpinDuration;
        }

        #region Paychart Display

        /// <summary>
        /// Draws only in the paychart render state. Indexes 0–7 draw one of eight paychart images
        /// at the reel plate centre; any other index draws no chart, but the button panel is still
        /// drawn. Because the hover checks are an else-if chain, at most one button is highlighted,
        /// and a mouse-up fires only that button's action.
        /// </summary>
        public override void RenderPaycharts()
        {
            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                switch (m_iCurrentPaychartIndex)
                {
                    case 0:
                        payglass1Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                        break;
                    case 1:
                        payglass2Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                        break;
                    case 2:
                        payglass3Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                        break;
                    case 3:
                        payglass4Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                        break;
                    case 4:
                        payglass5Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                        break;
                    case 5:
                        payglass6Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                        break;
                    case 6:
                        payglass7Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                        break;
                    case 7:
                        payglass8Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                        break;
                }

                paychartButtonPanelDrawable.Draw(paychartButtonPanelDrawRect, paychartButtonPanelUVRect, null);

                PhantomPoint mouseCoord = PhantomUtil.GetCurrentMouseCoord();
                if (paychartPrevButtonRect.Contains(mouseCoord))
                {
                    paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect, paychartPrevButtonMOUVRect, null);
                    if (UnityEngine.Input.GetMouseButtonUp(0))
                        FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                }
                else if (paychartReturnButtonRect.Contains(mouseCoord))
                {
                    paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect, paychartReturnButtonMOUVRect, null);
                    if (UnityEngine.Input.GetMouseButtonUp(0))
                        FireAction(SlotActions.CLOSE_PAYCHARTS);
                }
                else if (paychartNextButtonRect.Contains(mouseCoord))
                {
                    paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect, paychartNextButtonMOUVRect, null);
                    if (UnityEngine.Input.GetMouseButtonUp(0))
                        FireAction(SlotActions.SHOW_NEXT_PAYCHART);
                }
            }
        }

        #endregion

        #region Input

        /// <summary>
        /// Polled every frame. Bet buttons are updated only in the reel render state, cheat input
        /// is always handled, and bonus input is handled only while the bonus is shown. The empty
        /// paychart branch is intentional because paychart mouse clicks are read in
        /// RenderPaycharts.
        /// </summary>
        public override void HandleInput()
        {
            //Collect and plus/minus buttons only handled in base game
            if (m_eRenderState == RenderStates.REELS_SPINNING)
            {
                collectButton.Update();
                linesPlayedPlusButton.Update();
                creditsPerLinePlusButton.Update();
                obderelMaxBetButton.Update();
                obderelRepeatBetButton.Update();
                obderelPlayButton.Update();
                linesPlayedMinusButton.Update();
                creditsPerLineMinusButton.Update();
            }

            HandleCheatInput();

            //Bonus and paycharts are very specific and only handled in one place
            if (m_eRenderState == RenderStates.SHOWING_BONUS)
            {
                HandleBonusInput();
            }
            else if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {

            }
            else
            {
                //Not in a bonus or paychart screen
                if (m_bDoingFreeSpins)
                {
                    // During free spins, a mouse-up anywhere outside the bonus and paychart
                    // screens fires a repeat bet.
                    if (UnityEngine.Input.GetMouseButtonUp(0))
                        FireAction(SlotActions.PLAY_REPEAT_BET);
                }
            }

            // The M key fires MAX_BET in every render and game state.
            if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.M))
                FireAction(SlotActions.MAX_BET);

            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                //Paychart Shortcuts
                if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Comma))
                {
                    // On the first paychart, Comma closes the paycharts instead of stepping back.
                    if (m_iCurrentPaychartIndex != 0)
                        FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                    else
                        FireAction(SlotActions.CLOSE_PAYCHARTS);
                }

                // Period fires SHOW_NEXT_PAYCHART with no upper-bound check here.
                if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Period))
                    FireAction(SlotActions.SHOW_NEXT_PAYCHART);
            }

            //General Input
            if (m_eGameState == GameStates.PLACING_BETS || m_eGameState == GameStates.SHOWING_PAYOUTS)
            {
                //Show paychart button handled here
                PhantomRect testRectangle = PhantomUtil.CreateRectFromCenterCoord(0.39296874f, 0.7361111f, 0.059375f, 0.08194444f);

                // The paychart button is a fixed rectangle checked only while placing bets or
                // showing payouts. It does nothing if the paycharts are already open.
                if (testRectangle.Contains(PhantomUtil.GetCurrentMouseCoord()) && UnityEngine.Input.GetMouseButtonUp(0))
                {
                    if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
                        FireAction(SlotActions.SHOW_PAYCHART);
                }
            }
        }

        #endregion

        #region Render

        /// <summary>
        /// Rebuilds every dashboard number from live fields each frame. Credits, win, total bet and
        /// line bet go through GetCreditsString, whose flags depend on CONFIG_usingCredits, so all
        /// four switch between credits and currency together. Lines played is shown as a plain
        /// number.
        /// </summary>
        public override void RenderCreditAndBetInformation()
        {
            //Credits
            creditsTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            creditsTextSprite.Update();
            creditsTextSprite.Draw();

            //Win
            winTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            winTextSprite.Update();
            winTextSprite.Draw();

            // Total bet is the per-line bet times the paylines bet, e.g. 5 × 20 = 100.
            long totalBetAmount = m_iBetPerLine * m_iPaylinesBetCount;
            betText.SetAnchorPosition(0.61328125f, 0.7361111f);
            betText.SetText(PhantomSlotUtil.GetCreditsString(totalBetAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            betText.Draw(null);

            lineBetText.SetAnchorPosition(0.5390625f, 0.7361111f);
            lineBetText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            lineBetText.Draw(null);

            linesPlayedText.SetAnchorPosition(0.4625f, 0.7361111f);
            linesPlayedText.SetText(m_iPaylinesBetCount.ToString());
            linesPlayedText.Draw(null);
        }

        /// <summary>
        /// Draws the reel view in a fixed back-to-front order, so each call covers the ones before
        /// it. Symbols sit over the reel plate, paylines over symbols and banners, the dashboard
        /// text over paylines, and the game overlay on top of everything. Moving a call changes
        /// what hides what. The dashboard message is also recomputed here every frame.
        /// </summary>
        public void RenderReelStuff()
        {
            RenderReelPlateLayer();
            RenderCaseDenomination();
            RenderSlotCaseButtons();

            RenderPreSymbolLayer();

            RenderSymbolsLayer();
            RenderSavedSymbolsLayer();

            RenderSymbolOverlayLayer();

            RenderGameLogoAndInfoBanners();

            //Final overlays are stuff on top of the previous
            RenderPaylineLayer();
            RenderPaylineOverlayLayer();

            RenderCreditAndBetInformation();
            RenderDashboardInformationText();

            RenderSkittles();

            RenderGameOverlay();
        }

        #endregion
    }
}
