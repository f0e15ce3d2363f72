/*
 * Spins a wheel sprite through four phases (stopped, ramping up, constant top speed, slowing down)
 * so that it comes to rest on a chosen angle. SpinToWedgeID or SpinToRandomWedge sets
 * fDegreeToLandOn and calls Spin, which resets speed and timestamps. The caller then calls Update
 * each frame, which copies the sprite's rotation into fCurrentDegree and dispatches on iState. The
 * top-speed phase ends only after its minimum time, and only once ReadyToSlowDown finds the
 * current angle inside a window from which an allowed slow-down reaches the target. That method
 * also plans the travel that UpdateSlowDown's constant deceleration covers. HydraWheelWedge turns
 * a wedge's angle range into the sprite's clockwise frame and answers membership, random-angle and
 * centre-angle questions.
 */
using System;
using UnityEngine;


namespace RENNOTIA.Foundation.Slot
{
	public class HydraWheel
	{
		protected const int STATE_STOPPED = 0;
		protected const int STATE_RAMPING_UP = 1;
		protected const int STATE_MAX_SPEED = 2;
		protected const int STATE_SLOWING_DOWN = 3;
		protected int iState;

		protected PhantomArrayList<HydraWheelWedge> pList_Wedges;
		protected PhantomSprite pSprite_Control;

		/// <summary>
		/// The sprite's rotation reduced modulo 360, refreshed at the start of each Update;
		/// ReadyToSlowDown and GetCurrentWedgeID read this copy rather than the sprite.
		/// </summary>
		protected float fCurrentDegree;
		protected float fDegreeOffset;

		/// <summary>
		/// Durations are in milliseconds and are divided by 1000 wherever they meet fMaxSpeed,
		/// which is in degrees per second.
		/// </summary>
		protected float fDurationRampUp = 500;
		protected float fMinDurationAtMaxSpeed = 3000;

		protected float fMinDurationToSlowDown = 1000;
		/// <summary>
		/// SetControlVariables never changes this upper limit, so it stays 3000 ms unless a
		/// subclass sets it; UpdateSlowDown also ends any slow-down that runs longer than it.
		/// </summary>
		protected float fMaxDurationToSlowDown = 3000;

		protected float fCurrentSpeed;
		protected float fMaxSpeed = 270;

		/// <summary>
		/// fStateStartTime marks when the current phase began and drives the phase changes;
		/// fUpdateTime marks the previous frame and gives the per-frame delta.
		/// </summary>
		protected float fStateStartTime;
		protected float fUpdateTime;

		protected float fActualDurationToSlowDown;
		protected float fDegreeSlowDownStartedOn;
		protected float fTotalSlowDownTravelDegrees;

		/// <summary>
		/// Target angle for the stop; ReadyToSlowDown raises it by whole turns to measure the
		/// travel, then reduces it back modulo 360 for the final snap.
		/// </summary>
		protected float fDegreeToLandOn;
		/// <summary>
		/// Travel reached on the previous slow-down frame; a smaller value on the next frame means
		/// the parabola has passed its peak, which UpdateSlowDown treats as a stop.
		/// </summary>
		protected float fDegreesTravelledLastSlowDownUpdate;

		protected bool bInstaSpinsEnabled = false;

		/// <summary>
		/// Starts as an empty sample so OnSpinStopped has something to play; SetSpinStoppedSound
		/// may replace it, also with null, which OnSpinStopped checks for.
		/// </summary>
		protected PhantomSample pSample_SpinStopped = new PhantomSample();

		public HydraWheel()
		{
			// Init runs inside the base constructor, so a subclass override of Randomize runs
			// before the subclass constructor body.
			Init();
		}

		public virtual void SetInstaSpinsEnabled( bool bEnabled )
		{
			bInstaSpinsEnabled = bEnabled;
		}

		public void AttachControlSprite( PhantomSprite pSprite )
		{
			pSprite_Control = pSprite;
		}

		private void Init()
		{
			// A placeholder so Update and Draw work before AttachControlSprite supplies the real
			// sprite; Randomize then gives it a random starting angle.
			pSprite_Control = new PhantomSprite();
			pList_Wedges = new PhantomArrayList<HydraWheelWedge>();
			iState = STATE_STOPPED;
			Randomize();
		}

		public void AddWedge( HydraWheelWedge pWedge )
		{
			pList_Wedges.Add( pWedge );
		}

		public virtual void SetControlVariables( float fNewRampUpDuration,
												 float fNewMaxSpeedDuration,
												 float fNewSlowDownDuration,
												 float fNewMaxSpeedInDegreesPerSecond )
		{
			fDurationRampUp = fNewRampUpDuration;
			fMinDurationAtMaxSpeed = fNewMaxSpeedDuration;
			fMinDurationToSlowDown = fNewSlowDownDuration;
			fMaxSpeed = fNewMaxSpeedInDegreesPerSecond;
		}

		public void SpinToWedgeID( int ID, bool bForceCenter )
		{
			int i;

			// Placeholder with ID -1: if no wedge matches, fDegreeToLandOn keeps its previous
			// value, yet the spin still starts.
			HydraWheelWedge pWedgeToSpinTo = new HydraWheelWedge( 0, 0, -1, -1 );

			if ( bInstaSpinsEnabled )
			{
				// These values overwrite the configured ones and stay in place for later spins.
				SetControlVariables( 1, 1, 1, 1080 );
			}

			// With duplicate IDs the last matching wedge wins, since the loop does not stop at the
			// first match.
			for ( i = 0; i < pList_Wedges.Size(); i++ )
			{
				if ( pList_Wedges.At( i ).GetUniqueID() == ID )
				{
					pWedgeToSpinTo = pList_Wedges.At( i );
				}
			}

			if ( pWedgeToSpinTo.GetUniqueID() != -1 )
			{
				if ( bForceCenter == false )
				{
					fDegreeToLandOn = pWedgeToSpinTo.GetRandomDegree();
				}
				else
				{
					fDegreeToLandOn = pWedgeToSpinTo.GetCenterDegree();
				}
			}

			Spin();
		}

		public void SpinToRandomWedge( bool bForceCenter )
		{
			if ( bForceCenter == false )
			{
				fDegreeToLandOn = UnityEngine.Random.Range( 0.0f, 360.0f );
			}
			else
			{
				// Random.Range with int arguments excludes the upper bound, so each index from 0
				// to Size()-1 is equally likely.
				HydraWheelWedge wedgeToSpinTo = pList_Wedges.At( UnityEngine.Random.Range( 0, pList_Wedges.Size() ) );
				fDegreeToLandOn = wedgeToSpinTo.GetCenterDegree();
			}

			Spin();
		}

		protected virtual void Spin()
		{
			fCurrentSpeed = 0.0f;
			fStateStartTime = PhantomUtil.PhantomGetTimeMS();
			// Both timestamps start at the same moment, so the first ramp-up frame measures its
			// delta from the spin start.
			fUpdateTime = PhantomUtil.PhantomGetTimeMS();
			iState = STATE_RAMPING_UP;

			OnSpinStarted();
		}

		public virtual void Update()
		{
			pSprite_Control.Update();
			fCurrentDegree = pSprite_Control.GetRotation() % 360.0f;

			switch ( iState )
			{
				case STATE_RAMPING_UP:
					UpdateRampUp();
					break;
				case STATE_MAX_SPEED:
					UpdateMaxSpeed();
					break;
				case STATE_SLOWING_DOWN:
					UpdateSlowDown();
					break;
				default:
					break;
			}
		}

		protected virtual void UpdateRampUp()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			// Constant acceleration that reaches fMaxSpeed over the ramp-up time; with the
			// defaults that is 270 / 0.5 s = 540 degrees per second squared.
			float fDegreesPerSecondSquared = fMaxSpeed / ( fDurationRampUp / 1000 );

			float fDeltaTime = ( fCurrentTime - fUpdateTime );
			// Speed is raised before it moves the wheel: a 20 ms frame adds 10.8 degrees per
			// second, then moves the wheel by the new speed times 0.02 s.
			fCurrentSpeed += fDegreesPerSecondSquared * ( ( fDeltaTime ) / 1000 );

			float fNewDegree = pSprite_Control.GetRotation() % 360.0f + fCurrentSpeed * ( ( fDeltaTime ) / 1000 );

			pSprite_Control.SetRotation( fNewDegree );

			fUpdateTime = fCurrentTime;

			float fTimeSinceStart = fCurrentTime - fStateStartTime;
			// Checked after the move, so the speed at the switch can differ slightly from
			// fMaxSpeed; UpdateMaxSpeed uses fMaxSpeed directly.
			if ( fTimeSinceStart >= fDurationRampUp )
			{
				fStateStartTime = fCurrentTime;
				iState = STATE_MAX_SPEED;
			}
		}

		protected virtual void UpdateMaxSpeed()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

			float fDeltaTime = fCurrentTime - fUpdateTime;
			float fNewDegree = pSprite_Control.GetRotation() % 360.0f + fMaxSpeed * ( ( fDeltaTime ) / 1000 );

			pSprite_Control.SetRotation( fNewDegree );

			fUpdateTime = fCurrentTime;

			float fTimeSinceStart = fCurrentTime - fStateStartTime;
			// Order matters: ReadyToSlowDown, which on success also sets the start angle, total
			// travel and target, is evaluated only after the minimum time has passed.
			if ( fTimeSinceStart >= fMinDurationAtMaxSpeed && ReadyToSlowDown() )
			{
				fStateStartTime = fCurrentTime;
				fCurrentSpeed = fMaxSpeed;
				fDegreesTravelledLastSlowDownUpdate = 0.0f;
				iState = STATE_SLOWING_DOWN;
			}
		}

		protected virtual void UpdateSlowDown()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			float fTimeSinceSlowDownStarted = fCurrentTime - fStateStartTime;

			// Chosen so the speed reaches zero exactly at the planned travel D, with a = -v²/(2D).
			// With v 270 and D 405, a is -90, and the wheel stops after 3 s having moved 810 - 405
			// = 405 degrees.
			float fAcceleration = -( ( fMaxSpeed * fMaxSpeed ) / ( 2 * fTotalSlowDownTravelDegrees ) );

			// Travel is computed in closed form from the slow-down start rather than summed per
			// frame, so frame timing does not build up error.
			float fTotalDegreesTravelled = fMaxSpeed * ( fTimeSinceSlowDownStarted / 1000 ) + 0.5f * fAcceleration * Mathf.Pow( (fTimeSinceSlowDownStarted / 1000), 2.0f );

			float fNewDegree = ( fDegreeSlowDownStartedOn + fTotalDegreesTravelled );

			fUpdateTime = fCurrentTime;

			// Stops when travel shrinks (the speed would be negative), when it reaches D, or when
			// the slow-down runs past fMaxDurationToSlowDown; in every case the snap puts the
			// wheel exactly on the target.
			if ( fTotalDegreesTravelled < fDegreesTravelledLastSlowDownUpdate || fTotalDegreesTravelled >= fTotalSlowDownTravelDegrees || fTimeSinceSlowDownStarted > fMaxDurationToSlowDown )
			{
				pSprite_Control.SetRotation( fDegreeToLandOn );
				fStateStartTime = fCurrentTime;
				iState = STATE_STOPPED;

				OnSpinStopped();
			}
			else
			{
				pSprite_Control.SetRotation( fNewDegree );

				fDegreesTravelledLastSlowDownUpdate = fTotalDegreesTravelled;
			}
		}

		protected virtual bool ReadyToSlowDown()
		{
			float fMinDecelRate = -fMaxSpeed / ( fMinDurationToSlowDown / 1000 );
			float fMaxDecelRate = -fMaxSpeed / ( fMaxDurationToSlowDown / 1000 );

			// A stop over time T from speed v covers v·T/2; with the defaults that is 270 · 1 / 2
			// = 135 and 270 · 3 / 2 = 405 degrees.
			float fMinSlowDownDegree = fMaxSpeed * ( ( fMinDurationToSlowDown / 1000 ) ) + 0.5f * fMinDecelRate * Mathf.Pow( ( fMinDurationToSlowDown / 1000 ), 2.0f );
			float fMaxSlowDownDegree = fMaxSpeed * ( ( fMaxDurationToSlowDown / 1000 ) ) + 0.5f * fMaxDecelRate * Mathf.Pow( ( fMaxDurationToSlowDown / 1000 ), 2.0f );

			float fLandingDegree = fDegreeToLandOn;
			// C# % keeps the dividend's sign, so whole turns are added until the remainder is
			// non-negative. For target 100: -305 becomes 460 - 405 = 55, and 100 - 135 wraps
			// likewise to 325, giving the window 55 to 325.
			for ( ; ( fLandingDegree - fMaxSlowDownDegree ) % 360 < 0; fLandingDegree += 360 )
			{
			}
			float fLowerBoundStartDegree = ( fLandingDegree - fMaxSlowDownDegree ) % 360;
			fLandingDegree = fDegreeToLandOn;
			for ( ; ( fLandingDegree - fMinSlowDownDegree ) % 360 < 0; fLandingDegree += 360 )
			{
			}
			float fUpperBoundStartDegree = ( fLandingDegree - fMinSlowDownDegree ) % 360;

			if ( fLowerBoundStartDegree < fUpperBoundStartDegree )
			{
				if ( fCurrentDegree >= fLowerBoundStartDegree && fCurrentDegree < fUpperBoundStartDegree )
				{
					fDegreeSlowDownStartedOn = fCurrentDegree;

					// Raises the target until the travel covers at least the shortest slow-down.
					while ( fDegreeToLandOn - fCurrentDegree < fMinSlowDownDegree )
					{
						fDegreeToLandOn += 360;
					}

					// Example: from 60 with target 100, the gap of 40 is below 135, so the target
					// becomes 460 and the travel 400, which lies inside 135 to 405.
					fTotalSlowDownTravelDegrees = fDegreeToLandOn - fCurrentDegree;

					fDegreeToLandOn = fDegreeToLandOn % 360;

					return true;
				}
			}
			else if ( fLowerBoundStartDegree > fUpperBoundStartDegree )
			{
				// The window crosses 0 degrees, so either side of it qualifies.
				if ( fCurrentDegree >= fLowerBoundStartDegree || fCurrentDegree < fUpperBoundStartDegree )
				{
					fDegreeSlowDownStartedOn = fCurrentDegree;

					while ( fDegreeToLandOn - fCurrentDegree < fMinSlowDownDegree )
					{
						fDegreeToLandOn += 360;
					}

					fTotalSlowDownTravelDegrees = fDegreeToLandOn - fCurrentDegree;

					fDegreeToLandOn = fDegreeToLandOn % 360;

					return true;
				}
			}

			return false;
		}

		public virtual void Draw()
		{
			pSprite_Control.Draw();
		}

		public PhantomSprite GetControlSprite()
		{
			return pSprite_Control;
		}

		public bool IsStopped()
		{
			return ( iState == STATE_STOPPED );
		}

		public virtual void Randomize()
		{
			pSprite_Control.SetRotation( UnityEngine.Random.Range( 0.0f, 360.0f ) );
		}

		public int GetCurrentWedgeID()
		{
			for ( int i = 0; i < pList_Wedges.Size(); i++ )
			{
				// Returns the first wedge whose zone holds the angle, or -1 when none does.
				if ( pList_Wedges.At( i ).IsInZone( fCurrentDegree % 360.0f ) == true )
				{
					return pList_Wedges.At( i ).GetUniqueID();
				}
			}
			return -1;
		}

		public int GetCurrentWedgeValue()
		{
			return pList_Wedges.At( GetCurrentWedgeID() ).GetValue();
		}

		public int GetWedgeValueAtID( int ID )
		{
			for ( int i = 0; i < pList_Wedges.Size(); i++ )
			{
				if ( pList_Wedges.At( i ).GetUniqueID() == ID )
				{
					return pList_Wedges.At( i ).GetValue();
				}
			}
			// Returns 0 when no wedge carries that ID.
			return 0;
		}

		public virtual void OnSpinStopped()
		{
			if ( pSample_SpinStopped != null )
			{
				pSample_SpinStopped.Play();
			}
		}

		public virtual void OnSpinStarted()
		{
		}

		public void SetSpinStoppedSound( PhantomSample pSample )
		{
			pSample_SpinStopped = pSample;
		}
	}

	public class HydraWheelWedge
	{
		private float fStartDegreeInclusive;
		private float fEndDegreeExclusive;
		private int iUniqueID = -1;
		private int iValue = -1;

		/// <summary>
		/// The mirroring turns a range of 30 to 90 into 270 to 330, and 0 to 30 into 330 to 360.
		/// </summary>
		public HydraWheelWedge( float fStartDegreeInclusive, float fEndDegreeExclusive, int iUniqueID, int iValue )
		{
			//Inverted because sprites rotate clockwise, but the wheel xml uses counter clockwise for degree 0
			this.fStartDegreeInclusive = 360 - fEndDegreeExclusive;
			this.fEndDegreeExclusive = 360 - fStartDegreeInclusive;

			this.iUniqueID = iUniqueID;
			this.iValue = iValue;
		}

		public int GetUniqueID()
		{
			return iUniqueID;
		}

		public int GetValue()
		{
			return iValue;
		}

		public bool IsInZone( float fCurrentDegree )
		{
			// A start above the end means the zone wraps past 0, so an angle on either side
			// qualifies; the end stays exclusive.
			if ( fStartDegreeInclusive > fEndDegreeExclusive )
			{
				if ( fCurrentDegree >= fStartDegreeInclusive || fCurrentDegree < fEndDegreeExclusive )
				{
					return true;
				}
			}
			else
			{
				if ( fCurrentDegree >= fStartDegreeInclusive && fCurrentDegree < fEndDegreeExclusive )
				{
					return true;
				}
			}

			return false;
		}

		public float GetRandomDegree()
		{
			if ( fStartDegreeInclusive > fEndDegreeExclusive )
			{
				// The width is split into start-to-360 and 0-to-end. With 350 to 20, offsets 0 to
				// 10 land between 350 and 360, and offsets 10 to 30 map to 0 to 20, so an offset
				// of 15 gives 5.
				float restOfCircleTotal = ( 360 - fStartDegreeInclusive );
				float randomDegreeOffsetInZone = UnityEngine.Random.Range( 0.0f, fEndDegreeExclusive + restOfCircleTotal );

				if ( randomDegreeOffsetInZone >= restOfCircleTotal )
				{
					return randomDegreeOffsetInZone - restOfCircleTotal;
				}
				else
				{
					return fStartDegreeInclusive + randomDegreeOffsetInZone;
				}
			}

			return UnityEngine.Random.Range( fStartDegreeInclusive, fEndDegreeExclusive );
		}

		public float GetCenterDegree()
		{
			float fCenterDegree = 0;
			if ( fStartDegreeInclusive > fEndDegreeExclusive )
			{
				float restOfCircleTotal = ( 360 - fStartDegreeInclusive );
				// Half the width minus the part above start: 350 to 20 gives 30 / 2 - 10 = 5,
				// while 300 to 20 gives 40 - 60 = -20, which wraps to 340.
				fCenterDegree = ( ( fEndDegreeExclusive + restOfCircleTotal ) / 2 ) - restOfCircleTotal;

				// A centre of exactly 0, as for 340 to 20, falls to the else branch and returns
				// 360.
				if ( fCenterDegree > 0 )
				{
					return fCenterDegree;
				}
				else
				{
					return 360 + fCenterDegree;
				}
			}
			else
			{
				fCenterDegree = fStartDegreeInclusive + ( fEndDegreeExclusive - fStartDegreeInclusive ) / 2;
				return fCenterDegree;
			}
		}
	}

}
