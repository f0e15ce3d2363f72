/*
 * Drives the logo area: a base-game logo, a free-spin logo whose full version is revealed through
 * a sweeping clip rect, a heat meter that fills through a clip rect during one bonus, and a
 * big-win celebration with a flash, a tiered win logo, swinging light beams and flames. Initialize
 * builds the sprites and must run before Update or Draw, which are called each frame. Update
 * advances the clock, every sprite and the flashing clip, and Draw then renders them in a fixed
 * layer order. Slot events registered by AddSlotEventListeners switch between base, free-spin and
 * heat-meter layouts by setting fade levels. Outside callers start and stop celebrations, feed the
 * meter's fill fraction and set two flags that decide whether the meter shows, possibly deferred
 * until a free-spin round ends.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	public class KissHydraLogo
	{
		/// <summary>
		/// Values accepted by SetHeatMeterWinBehavior; the DEFER pair sets a flag that only takes
		/// effect when free spins end.
		/// </summary>
		public const int NO_HEAT_METER = 0;
		public const int SHOW_HEAT_METER = 1;
		public const int DEFER_NO_HEAT_METER = 2;
		public const int DEFER_SHOW_HEAT_METER = 3;

		/// <summary>
		/// Indices into assetMap.pTextures_Logo, used by BuildAssets and for picking the
		/// celebration tier texture.
		/// </summary>
		public const int LOGO_HeatMeterEmpty = 0;
		public const int LOGO_HeatMeterFull = 1;
		public const int LOGO_Default = 2;
		public const int LOGO_WinBig = 3;
		public const int LOGO_WinSuper = 4;
		public const int LOGO_WinMega = 5;
		public const int LOGO_FSBase = 6;
		public const int LOGO_FSFull = 7;
        public const int LOGO_WinTransition = 8;
		public const int LOGO_UnderlayForAdding = 9;

		const float _FLOAT0 = 0f;
		const float _FLOAT1 = 1f;
		const float _FLOAT_HALF = 0.5f;
		/// <summary>
		/// Divisor that turns the millisecond clock into seconds for deltaTime.
		/// </summary>
		const float _SECONDS_TO_MS = 1000f;
        /// <summary>
        /// Beams swing between 0 and this many degrees; UpdateFlashingLogo divides the right beam's
        /// rotation by it to get a 0 to 1 clip fraction.
        /// </summary>
        const float _ROTATION_ANGLE = 90f;
        /// <summary>
        /// Milliseconds per half swing, so one out-and-back beam cycle takes 1500 ms.
        /// </summary>
        const float _ROTATION_DURATION = 750f;
        const float _FRAME_WAIT_COUNT = 16f;
        const float _LOGO_FADE_DURATION = 500f;
        const float _STANDARD_DURATION = 250f;
        /// <summary>
        /// Clip fraction change per second for the idle sweep, so 0 to 1 takes about 0.67 s.
        /// </summary>
        const float _FLASHING_LOGO_SPEED = 1.5f;
        const float _FREESPINS_FULL_FADE = 1f;
        const float _FREESPINS_FULL_ADD = 1f;

		/// <summary>
		/// Bonus id that the bonus start and end handlers treat as the heat-meter count-up; other
		/// ids are ignored.
		/// </summary>
		const int _BONUS_HEATMETER = 93;

		PhantomSprite pSprite_BaseGameLogo;
        PhantomSprite pSprite_EmptyHeatMeter;
        PhantomSprite pSprite_FilledHeatMeter;
        PhantomSprite pSprite_LogoFSBase;
        PhantomSprite pSprite_LogoFSFull;
        PhantomSprite pSprite_LogoFSFullAdd;
        PhantomSprite pSprite_Speakers;
        PhantomSprite pSprite_WinTransition;
        PhantomSprite pSprite_BigWinLogo;
        PhantomSprite pSprite_LeftLight;
        PhantomSprite pSprite_RightLight;
        PhantomSprite pSprite_Flames;
        
        /// <summary>
        /// Full holds the meter's whole area from the coord loader; Current is rebuilt from it with
        /// y pushed down so only the filled share is revealed.
        /// </summary>
        PhantomRect pRect_HeatMeter_ClipRect_Full;
        PhantomRect pRect_HeatMeter_ClipRect_Current;
        PhantomRect clipRect_Logo_Full;
        PhantomRect clipRect_Logo_Current;

        /// <summary>
        /// Idle sweep position, nominally 0 to 1, and its direction of +1 or -1; the position can
        /// pass an end by one frame's step before the direction flips.
        /// </summary>
        float flashingLogoClipAmount;
        float flashingLogoClipDirection = _FLOAT1;

        /// <summary>
        /// Previous clock reading in ms and the elapsed time of the last frame in seconds.
        /// </summary>
        float lastFrameTime;
        float deltaTime;

        /// <summary>
        /// First flag shows the meter for the current spin; second holds a win from the spin that
        /// triggered free spins and is moved into the first when the round ends.
        /// </summary>
        bool bDidWinHappenDuringSpin = false;
        bool bDidWinHappenOnFSTriggerSpin = false;
        
        /// <summary>
        /// True from HandleCelebrationsStarted with a level above 1 until
        /// HandleCelebrationsStopped; makes the logo clip follow the right beam and keeps the beam
        /// swings repeating.
        /// </summary>
        bool bDoingCelebration = false;
        
        float fHeatMeterPercentageDone;

        KissHydraAssetMap assetMap;

        public KissHydraLogo()
        {
		}

		public void Initialize( KissHydraAssetMap kissAssetMap )
		{
			// Stored before BuildAssets because that reads textures, animations and coordinates
			// from it; the sprite fields stay null until this runs.
			assetMap = kissAssetMap;
			BuildAssets();
            SetToBaseGameInitialBehaviors();
		}

		public void Update()
		{
			// Runs first so UpdateFlashingLogo uses this frame's deltaTime; the right beam is
			// updated before the clip reads its rotation.
			UpdateDeltaTime();
			pSprite_Speakers.Update();
            pSprite_Flames.Update();
            pSprite_LeftLight.Update();
            pSprite_RightLight.Update();
			pSprite_BaseGameLogo.Update();
			pSprite_LogoFSBase.Update();
			pSprite_LogoFSFull.Update();
			pSprite_LogoFSFullAdd.Update();
			UpdateFlashingLogo();
			pSprite_EmptyHeatMeter.Update();
			pSprite_FilledHeatMeter.Update();
            pSprite_WinTransition.Update();
            pSprite_BigWinLogo.Update();

            if (bDoingCelebration)
            {
                // Queues another beam swing whenever the previous one has drained, giving a
                // continuous loop.
                UpdateLights(PhantomUtil.PhantomGetTimeMS());
            }

		}

		public void Draw()
		{
            // Backdrop
			DrawSpeakerBackdrop();
			// For base game, this shows the BaseGameLogo
			pSprite_BaseGameLogo.Draw();
			DrawFreeSpinLogo();
			// Always draw the empty meter
			pSprite_EmptyHeatMeter.Draw();
			// Clips the filled meter to the revealed share so the empty meter under it shows above
			// the fill line.
			DrawUtils.SetClipRect( pRect_HeatMeter_ClipRect_Current );
			// When there is a win, this will be the filled meter
			pSprite_FilledHeatMeter.Draw();
			DrawUtils.UnSetClipRect();
			// The win logo uses the same clip that tracks the beams during a celebration.
			DrawUtils.SetClipRect( clipRect_Logo_Current );
			pSprite_BigWinLogo.Draw();
            DrawUtils.UnSetClipRect();
            
            // The orange flame effects
			pSprite_Flames.Draw();
			// The lighting effects that surround the win logo and fade in
			pSprite_LeftLight.Draw();
			pSprite_RightLight.Draw();
			pSprite_WinTransition.Draw();
		}

		public void HandleCelebrationsStarted( int iCelebrationLevel )
		{
			// Level 1 or below does nothing; 2, 3 and 4 pick the big, super and mega win logo.
			if( iCelebrationLevel > _FLOAT1 )
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				// Stays at index 0 for any level other than 2 to 4, so such a level shows the
				// empty-meter texture as the win logo.
				int iLevelPacketIndex = LOGO_HeatMeterEmpty;
				// The flash rises from 0 to 1 over 250 ms starting now; everything after is timed
				// from the flash peak.
				pSprite_WinTransition.QueueFade( fTime, _FLOAT0, _FLOAT1, _STANDARD_DURATION );
				fTime += _STANDARD_DURATION;
				
				switch( iCelebrationLevel )
				{
					case 2:
						iLevelPacketIndex = LOGO_WinBig;
						break;
					case 3:
						iLevelPacketIndex = LOGO_WinSuper;
						break;
					case 4:
						iLevelPacketIndex = LOGO_WinMega;
						break;
				}

				pSprite_BigWinLogo.SetPhantomTexture( assetMap.pTextures_Logo[ iLevelPacketIndex ] );
				// At the flash peak the meters and base logo are taken to 0 while the win logo
				// comes in with a duration argument of 1.
				pSprite_FilledHeatMeter.QueueFade( fTime, _FLOAT0, _FLOAT0 );
				pSprite_BaseGameLogo.QueueFade( fTime, _FLOAT0, _FLOAT0 );
				pSprite_EmptyHeatMeter.QueueFade( fTime, _FLOAT1, _FLOAT0 );
				pSprite_BigWinLogo.QueueFade( fTime, _FLOAT0, _FLOAT1, _FLOAT1 );
				// The flash then falls back to 0 over 500 ms, uncovering the win logo; for a start
				// at t=1000 ms that is 1250 to 1750 ms.
				pSprite_WinTransition.QueueFade( fTime, _FLOAT1, _FLOAT0, _LOGO_FADE_DURATION );
				
				pSprite_LeftLight.QueueFade( fTime, _FLOAT0, _FLOAT1, _FLOAT1 );
				// Beams restart upright so the swing in UpdateLights begins from 0 degrees.
				pSprite_LeftLight.SetRotation( _FLOAT0 );

				pSprite_RightLight.QueueFade( fTime, _FLOAT0, _FLOAT1, _FLOAT1 );
				pSprite_RightLight.SetRotation( _FLOAT0 );
				
				pSprite_Flames.QueueFade( fTime, _FLOAT0, _FLOAT1, _FLOAT1 );
				pSprite_Flames.QueueStartAnimation( fTime );

				bDoingCelebration = true;
				// Queues the first swing at the flash peak time; later swings are queued from
				// Update.
				UpdateLights( fTime );
			}
		}

		void UpdateLights( float fTime )
		{
			// Only queues when the right beam's action queue has drained, so repeated per-frame
			// calls add one swing at a time.
			if( pSprite_RightLight.ActionsQueueEmpty() && pSprite_RightLight.ActionsQueueEmpty() )
			{
				// Left goes 0 to -90 and right 0 to 90 over 750 ms, then both return to 0 over the
				// next 750 ms; at t=2000 they peak at 2750 and settle at 3500.
				pSprite_LeftLight.QueueRotation( fTime, _ROTATION_DURATION, _FLOAT0, -_ROTATION_ANGLE );
                pSprite_RightLight.QueueRotation( fTime, _ROTATION_DURATION, _FLOAT0, _ROTATION_ANGLE );
                fTime += _ROTATION_DURATION;
				pSprite_LeftLight.QueueRotation( fTime, _ROTATION_DURATION, -_ROTATION_ANGLE, _FLOAT0 );
				pSprite_RightLight.QueueRotation( fTime, _ROTATION_DURATION, _ROTATION_ANGLE, _FLOAT0 );
			}
		}

		public void HandleCelebrationsStopped()
		{
			// Queues are cleared before fades are zeroed so no pending fade can bring a sprite
			// back; the base or free-spin logo is shown again by HandleSpinStarted on the next
			// spin.
			pSprite_WinTransition.ClearActionsQueue();
			pSprite_BigWinLogo.ClearActionsQueue();
			pSprite_LeftLight.ClearActionsQueue();
			pSprite_RightLight.ClearActionsQueue();
			pSprite_Flames.ClearActionsQueue();
			
			pSprite_WinTransition.SetFadeLevel( _FLOAT0 );
			pSprite_BigWinLogo.SetFadeLevel( _FLOAT0 );
			pSprite_LeftLight.SetFadeLevel( _FLOAT0 );
			pSprite_RightLight.SetFadeLevel( _FLOAT0 );
			pSprite_Flames.SetFadeLevel( _FLOAT0 );
			
			// Returns the logo clip to the idle sweep and stops UpdateLights from being called.
			bDoingCelebration = false;
		}

		// iResult values should be the NO_HEAT_METER, SHOW_HEAT_METER, DEFER_NO_HEAT_METER, DEFER_SHOW_HEAT_METER
		// constants in this class.
		// If iResult is DEFER_NO_HEAT_METER or DEFER_SHOW_HEAT_METER, the meter update waits until the free spins end.
		public void SetHeatMeterWinBehavior( int iResult )
		{
			// Must be called after HandleSpinStarted for the spin, which clears the current flag;
			// a value outside the four constants leaves both flags unchanged.
			switch( iResult )
			{
				case NO_HEAT_METER:
					bDidWinHappenDuringSpin = false;
					break;
				case DEFER_NO_HEAT_METER:
					bDidWinHappenOnFSTriggerSpin = false;
					break;
				case SHOW_HEAT_METER:
					bDidWinHappenDuringSpin = true;
					break;
				case DEFER_SHOW_HEAT_METER:
					bDidWinHappenOnFSTriggerSpin = true;
					break;
			}
		}

		// In HeatMeter screen, this function gets called on the win by the count up class.  The value should be
		// between 0 and 1, and show the amount of percentage done.
		public void UpdateHeatMeterFilling( float fPercentageDone )
		{
            // Stored value is reset to 0 when a count-up starts.
            fHeatMeterPercentageDone = fPercentageDone;
			// With a meter rect y=100, h=200 and 0.25 done, the clip's y becomes 100 + 200 * 0.75
			// = 250.
			UpdateHeatMeterRect( fPercentageDone );
		}
		
		#region SLOT EVENT HANDLERS
		
		// Subscribes to all of the slot events needed to handle the logo pieces
		public void AddSlotEventListeners()
		{
			// The count-up handlers are not subscribed directly; they run from BONUS_STARTED and
			// BONUS_ENDED when the bonus id matches the heat-meter id.
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.FREE_SPINS_STARTED, (SlotEventDispatcher.EventHandler)HandleFreeSpinsStarted );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.FREE_SPINS_ENDED, (SlotEventDispatcher.EventHandler)HandleFreeSpinsEnded );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.BONUS_STARTED, (SlotEventDispatcher.EventHandler)HandleBonusStarted );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.BONUS_ENDED, (SlotEventDispatcher.EventHandler)HandleBonusEnded );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.SPIN_STARTED, (SlotEventDispatcher.EventHandler)HandleSpinStarted );
		}
		
		public void RemoveSlotEventListeners()
		{
			// Mirrors the list in AddSlotEventListeners and must name the same events and
			// handlers.
			SlotEventDispatcher.RemoveSlotEventListener( SlotEventTypes.FREE_SPINS_STARTED, (SlotEventDispatcher.EventHandler)HandleFreeSpinsStarted );
			SlotEventDispatcher.RemoveSlotEventListener( SlotEventTypes.FREE_SPINS_ENDED, (SlotEventDispatcher.EventHandler)HandleFreeSpinsEnded );
			SlotEventDispatcher.RemoveSlotEventListener( SlotEventTypes.BONUS_STARTED, (SlotEventDispatcher.EventHandler)HandleBonusStarted );
			SlotEventDispatcher.RemoveSlotEventListener( SlotEventTypes.BONUS_ENDED, (SlotEventDispatcher.EventHandler)HandleBonusEnded );
			SlotEventDispatcher.RemoveSlotEventListener( SlotEventTypes.SPIN_STARTED, (SlotEventDispatcher.EventHandler)HandleSpinStarted );
		}
		
		#endregion

		// Initial methods to create all of the sprites for the logo screen and set them to their starting locations and behaviors
		void BuildAssets()
		{
			CoordLoader cL = assetMap.coordloader_Kiss;
			// Logo-layer sprites all share this centre so they overlay exactly; beams and flames
			// take their own coordinates.
			PhantomPoint pLogoMidPoint = cL.GetRect( (int)TILE_COORD.LOGO_CLIP_RECT ).Center();
			PhantomRect pRect_BaseGameHeatMeter = cL.GetRect( (int)TILE_COORD.LOGO_BG_CLIP_RECT );

            pSprite_Speakers = new PhantomSprite();
			pSprite_Speakers.CreateFromAnimatingTileMap( assetMap.pAnims_Speakers );
			pSprite_Speakers.SetMidPosition( pLogoMidPoint );
			
			pSprite_BaseGameLogo = new PhantomSprite();
			pSprite_BaseGameLogo.CreateFromPhantomTexture( assetMap.pTextures_Logo[ LOGO_Default ] );
			pSprite_BaseGameLogo.SetMidPosition( pLogoMidPoint );
			
			pSprite_LogoFSBase = new PhantomSprite();
			pSprite_LogoFSBase.CreateFromPhantomTexture( assetMap.pTextures_Logo[ LOGO_FSBase ] );
			pSprite_LogoFSBase.SetMidPosition( pLogoMidPoint );

			pSprite_LogoFSFull = new PhantomSprite();
			// FSFull draws the underlay texture and FSFullAdd the full free-spin texture on top;
			// both start hidden, and only FSFullAdd is switched by SetAdditiveSprites.
			pSprite_LogoFSFull.CreateFromPhantomTexture( assetMap.pTextures_Logo[ LOGO_UnderlayForAdding ] );
			pSprite_LogoFSFull.SetMidPosition( pLogoMidPoint );
			pSprite_LogoFSFull.SetFadeLevel( _FLOAT0 );

			pSprite_LogoFSFullAdd = new PhantomSprite();
			pSprite_LogoFSFullAdd.CreateFromPhantomTexture( assetMap.pTextures_Logo[ LOGO_FSFull ] );
			pSprite_LogoFSFullAdd.SetMidPosition( pLogoMidPoint );
			pSprite_LogoFSFullAdd.SetFadeLevel( _FLOAT0 );

			pSprite_EmptyHeatMeter = new PhantomSprite();
			pSprite_EmptyHeatMeter.CreateFromPhantomTexture( assetMap.pTextures_Logo[ LOGO_HeatMeterEmpty ] );
			pSprite_EmptyHeatMeter.SetMidPosition( pLogoMidPoint );

			pSprite_FilledHeatMeter = new PhantomSprite();
			pSprite_FilledHeatMeter.CreateFromPhantomTexture( assetMap.pTextures_Logo[ LOGO_HeatMeterFull ] );
			pSprite_FilledHeatMeter.SetCurrentTile( 1 );
			pSprite_FilledHeatMeter.SetMidPosition( pLogoMidPoint );

			pSprite_BigWinLogo = new PhantomSprite();
			pSprite_BigWinLogo.CreateFromPhantomTexture( assetMap.pTextures_Logo[ LOGO_WinBig ] );
			pSprite_BigWinLogo.SetCurrentTile( 0 );
			pSprite_BigWinLogo.SetMidPosition( pLogoMidPoint );
			pSprite_BigWinLogo.SetFadeLevel( _FLOAT0 );

			pSprite_WinTransition = new PhantomSprite();
            pSprite_WinTransition.CreateFromPhantomTexture( assetMap.pTextures_Logo[ LOGO_WinTransition ] );
			pSprite_WinTransition.SetMidPosition( pLogoMidPoint );
			pSprite_WinTransition.SetFadeLevel( _FLOAT0 );

			// Both full rects must be set before the two reset calls below, which derive the
			// current rects from them.
			pRect_HeatMeter_ClipRect_Full = cL.GetRect( (int)TILE_COORD.LOGO_BG_CLIP_RECT );
			
			clipRect_Logo_Full = cL.GetRect( (int)TILE_COORD.LOGO_CLIP_RECT );
			
			ResetHeatMeterClipRect();
			ResetFlashingLogo();
			
			pSprite_LeftLight = new PhantomSprite();
			pSprite_LeftLight.CreateFromPhantomTexture( assetMap.pTexture_WinBigBeam );
			pSprite_LeftLight.SetMidPosition( cL.GetMidPoint( (int)TILE_COORD.LOGO_LEFTLIGHT_POS ) );
			pSprite_LeftLight.SetFadeLevel( _FLOAT0 );

			pSprite_RightLight = new PhantomSprite();
			pSprite_RightLight.CreateFromPhantomTexture( assetMap.pTexture_WinBigBeam );
			pSprite_RightLight.SetMidPosition( cL.GetMidPoint( (int)TILE_COORD.LOGO_RIGHTLIGHT_POS ) );
			pSprite_RightLight.SetFadeLevel( _FLOAT0 );

			pSprite_Flames = new PhantomSprite();
			pSprite_Flames.CreateFromAnimatingTileMap( assetMap.pAnims_TopFlames );
			pSprite_Flames.SetMidPosition( cL.GetMidPoint( (int)TILE_COORD.LOGO_FLAMES ) );
			pSprite_Flames.SetFadeLevel( _FLOAT0 );
		}

		public void SetAdditiveSprites( bool additive )
		{
			// Only the overlay and glow sprites change blend mode; base logos, the free-spin base
			// and underlay, the empty meter and the speakers keep theirs.
			pSprite_FilledHeatMeter.SetAdditive( additive );
	        pSprite_WinTransition.SetAdditive( additive );
			pSprite_LogoFSFullAdd.SetAdditive( additive );
			pSprite_BigWinLogo.SetAdditive( additive );
			pSprite_LeftLight.SetAdditive( additive );
			pSprite_RightLight.SetAdditive( additive );
			pSprite_Flames.SetAdditive( additive );
		}

		void ResetHeatMeterClipRect()
		{
			// Rebuilding Current from Full discards any earlier y change before setting 0 percent
			// fill.
			pRect_HeatMeter_ClipRect_Current = pRect_HeatMeter_ClipRect_Full.Clone();
			UpdateHeatMeterRect( _FLOAT0 );
		}

		// 1 = 100% filled, 0 = 0% filled
		// Updates the HeatMeter ClipRect by taking the percentage done multiplied by the total height of the original rect and updating the Y
		void UpdateHeatMeterRect( float fPercDone )
		{
			// Only y moves and the height is kept; 0 puts the clip's top a full height below the
			// meter, 1 puts it on the meter's top.
			float fPercNotDone = _FLOAT1 - fPercDone;
			float fNewHeight = pRect_HeatMeter_ClipRect_Full.h * fPercNotDone;
			pRect_HeatMeter_ClipRect_Current.y = pRect_HeatMeter_ClipRect_Full.y + fNewHeight;
		}

		void ResetFlashingLogo()
		{
			clipRect_Logo_Current = clipRect_Logo_Full.Clone();
			UpdateFlashingClipRect( _FLOAT0 );
		}
		
		// 1 = 100% filled, 0 = 0% filled
		// Updates the Logo ClipRect by taking the percentage done multiplied by the total height of the original rect and updating the Y
		void UpdateFlashingClipRect( float fPercDone )
		{
			// During a celebration this receives the right beam's rotation over 90, so 45 degrees
			// gives 0.5 and the clip's top sits halfway down the logo.
			float fPercNotDone = _FLOAT1 - fPercDone;
			float fNewHeight = clipRect_Logo_Full.h * fPercNotDone;
			clipRect_Logo_Current.y = clipRect_Logo_Full.y + fNewHeight;
		}

		// To switch to basegame, the fade level is set to 1 for the Default logo and to 0 for the free spin logo sprites, the speakers and the heat meter.
		void SetToBaseGameInitialBehaviors()
		{
			pSprite_BaseGameLogo.SetFadeLevel( _FLOAT1 );
			pSprite_LogoFSBase.SetFadeLevel( _FLOAT0 );
			pSprite_LogoFSFull.SetFadeLevel( _FLOAT0 );
			pSprite_LogoFSFullAdd.SetFadeLevel( _FLOAT0 );
			pSprite_Speakers.SetFadeLevel( _FLOAT0 );
			pSprite_EmptyHeatMeter.SetFadeLevel( _FLOAT0 );
			pSprite_FilledHeatMeter.SetFadeLevel( _FLOAT0 );
			// Empties the free-spin clip, while flashingLogoClipAmount keeps its value, so the
			// idle sweep resumes from where it was.
			ResetFlashingLogo();
		}

        void SetToHeatMeterCountupInitialBehaviors()
        {
			// The filled meter is made opaque but clipped to 0 percent, so only the empty meter
			// shows until UpdateHeatMeterFilling raises the fill.
			fHeatMeterPercentageDone = _FLOAT0;
			ResetHeatMeterClipRect();
            pSprite_LogoFSBase.SetFadeLevel( _FLOAT0 );
            pSprite_LogoFSFull.SetFadeLevel( _FLOAT0 );
            pSprite_LogoFSFullAdd.SetFadeLevel( _FLOAT0 );
            pSprite_BaseGameLogo.SetFadeLevel( _FLOAT0 );
            pSprite_EmptyHeatMeter.SetFadeLevel( _FLOAT1 );
            pSprite_FilledHeatMeter.SetFadeLevel( _FLOAT1 );
        }

		// Delta time for animations
		void UpdateDeltaTime()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// A reading of 1016 ms after 1000 ms gives deltaTime = 16 / 1000 = 0.016 s.
			deltaTime = (fTime - lastFrameTime) / _SECONDS_TO_MS;
			lastFrameTime = fTime;
		}

		void SetToFreeSpinInitialBehaviors()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			pSprite_BaseGameLogo.SetFadeLevel( _FLOAT0 );
			pSprite_EmptyHeatMeter.SetFadeLevel( _FLOAT0 );
			pSprite_FilledHeatMeter.SetFadeLevel( _FLOAT0 );

			pSprite_LogoFSBase.SetFadeLevel( _FLOAT1 );
			pSprite_LogoFSFull.SetFadeLevel( _FLOAT1 );
			pSprite_LogoFSFullAdd.SetFadeLevel( _FLOAT1 );
			pSprite_Speakers.SetFadeLevel( _FLOAT1 );

			// Restarts the speaker animation from its first tile at the current time on every
			// free-spin start.
			pSprite_Speakers.SetCurrentTile( 0 );
			pSprite_Speakers.QueueStartAnimation( fTime );
		}

        // Updates the logo ClipRect
        void UpdateFlashingLogo()
        {
			// During celebrations, the clipping follows the rotation of the lights
            if( bDoingCelebration )
            {
                // The right beam swings 0 to 90 and back, so the revealed part of the logo rises
                // and falls with each swing.
                UpdateFlashingClipRect( pSprite_RightLight.GetRotation() / _ROTATION_ANGLE );
            }
            else
            {
                // At 60 frames a second a step is about 0.016 * 1.5 = 0.024.
                flashingLogoClipAmount += deltaTime * _FLASHING_LOGO_SPEED * flashingLogoClipDirection;

                if( flashingLogoClipAmount < _FLOAT0 )
                {
                    // On passing an end the direction flips and the clip is pinned to that end;
                    // the position itself is not clamped.
                    flashingLogoClipDirection = _FLOAT1;
                    UpdateFlashingClipRect( _FLOAT0 );
                }
                else if( flashingLogoClipAmount > _FLOAT1 )
                {
                    flashingLogoClipDirection = -_FLOAT1;
                    UpdateFlashingClipRect( _FLOAT1 );
                }
                else
                {
                    UpdateFlashingClipRect( flashingLogoClipAmount );
                }
            }
        }

		// Draws the backdrop behind the logo
		void DrawSpeakerBackdrop()
		{
			pSprite_Speakers.Draw();
		}
		
		// Draws the logo for freespins
		void DrawFreeSpinLogo()
		{
			// The free-spin base logo draws in full, while the full version and its additive layer
			// are revealed through the sweeping clip.
			pSprite_LogoFSBase.Draw();
			DrawUtils.SetClipRect( clipRect_Logo_Current );
			pSprite_LogoFSFull.Draw();
			pSprite_LogoFSFullAdd.Draw();
			DrawUtils.UnSetClipRect();
		}

		// Handles when freespins are starting
		void HandleFreeSpinsStarted( SlotEvent e )
		{
			SetToFreeSpinInitialBehaviors();
		}

		// Sets the base game logo behaviors, and sets the heat meter to be awarded after the free spins end (if the flag is set)
		void HandleFreeSpinsEnded( SlotEvent e )
		{
			SetToBaseGameInitialBehaviors();
			// Promotes the deferred win so the meter shows at the next heat-meter bonus, then
			// clears the deferred flag so it applies once.
			bDidWinHappenDuringSpin = bDidWinHappenOnFSTriggerSpin;
			bDidWinHappenOnFSTriggerSpin = false;
		}

		// Sets up the heat meter behavior for a count up
		void HandleHeatMeterCountupStarted()
		{
			// Without a flagged win the count-up leaves the layout as it is.
			if( bDidWinHappenDuringSpin )
			{
				SetToHeatMeterCountupInitialBehaviors();
			}
		}

		// Turns off the winning heat meter behavior for the spin
		void HandleHeatMeterCountupEnded()
		{
			// A later heat-meter bonus shows the meter only if a win is flagged again.
			bDidWinHappenDuringSpin = false;
		}

		void HandleBonusStarted( SlotEvent e )
		{
			// Assumes a SlotEventBonusStarted; with any other type the as cast gives null and
			// reading bonusID throws.
			SlotEventBonusStarted bonusEvent = e as SlotEventBonusStarted;

			switch( bonusEvent.bonusID )
			{
				case _BONUS_HEATMETER:
					HandleHeatMeterCountupStarted();
					break;
			}
		}
		
		void HandleBonusEnded( SlotEvent e )
		{
			// Same assumption as HandleBonusStarted, for SlotEventBonusEnded.
			SlotEventBonusEnded bonusEvent = e as SlotEventBonusEnded;

			switch( bonusEvent.bonusID )
			{
				case _BONUS_HEATMETER:
					HandleHeatMeterCountupEnded();
					break;
			}
		}

		void HandleSpinStarted( SlotEvent e )
		{
			SlotEventSpinStarted spinEvent = e as SlotEventSpinStarted;
			
			// Start with this out
			pSprite_EmptyHeatMeter.SetFadeLevel( _FLOAT0 );
			pSprite_FilledHeatMeter.SetFadeLevel( _FLOAT0 );

			// Shows the logo for this spin's mode; the other mode's logo keeps whatever fade it
			// had.
			if( spinEvent.bFreeSpin == true )
			{
				pSprite_LogoFSBase.SetFadeLevel( _FLOAT1 );
				pSprite_LogoFSFull.SetFadeLevel( _FLOAT1 );
				pSprite_LogoFSFullAdd.SetFadeLevel( _FLOAT1 );
			}
			else
			{
				pSprite_BaseGameLogo.SetFadeLevel( _FLOAT1 );
			}
			
			// Each spin starts unflagged, so SetHeatMeterWinBehavior has to set the flag after
			// this.
			bDidWinHappenDuringSpin = false;
		}
	}
}
