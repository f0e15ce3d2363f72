/*
 * Reworks the wheel so it keeps its own logical angle instead of reading the sprite back.
 * SetCurrentRotation stores fCurrentDegree modulo 360 and writes that angle plus a graphical
 * offset to the sprite. Update takes one clock reading per frame, derives the delta in seconds,
 * runs the phase step and then updates the sprite. The top-speed phase ends on time alone: it
 * computes a slow-down distance that lands on the target and hands the whole deceleration to the
 * sprite as a queued rotation. UpdateSlowDown then only waits out the duration and snaps to the
 * target.
 */
using System;
using UnityEngine;


namespace RENNOTIA.Foundation.Slot
{
	[System.Serializable]
	public class HydraWheelv2 : HydraWheel
	{
		public HydraWheelv2()
		{
		}
		
		protected  const float MS2SEC = 0.001f;
		
		public int iterations = 3;
		
		/// <summary>
		/// fTime is this frame's reading in milliseconds, and fTimeSec ends each Update as the same
		/// reading in seconds. The next delta therefore spans everything since the last Update
		/// call, including any time when Update was not called.
		/// </summary>
		protected float fTime;
		protected float fTimeSec;
		
		
		protected float fDeltaTimeSec;
		protected float finalSlowDownDistance;
		
		protected float startingSlowDownDegree;
		protected float currentSlowDownDegree;
		
		protected float slowDownAcceleration;
		
		public bool blurSpin = false;
		
		protected float lastDeg;
		
		


		public override void Update()
		{	
			fTime = PhantomUtil.PhantomGetTimeMS();
			fDeltaTimeSec = ( fTime * MS2SEC ) - fTimeSec;
			fTimeSec = fTime * MS2SEC;
			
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
			
			
			// Unlike the base Update, the angle is never read back from the sprite; fCurrentDegree
			// changes only through SetCurrentRotation.
			pSprite_Control.Update();

		}
		
		public void SetGraphicalRotationOffset( float offset )
		{
			fDegreeOffset = offset;
			// Reapplies the logical angle so the sprite shows the new offset at once;
			// fCurrentDegree, which the wedge lookups use, stays the same.
			SetCurrentRotation( fCurrentDegree );
		}
		
		public override void SetControlVariables( float fNewRampUpDuration,
												 float fNewMaxSpeedDuration,
												 float fNewSlowDownDuration,
												 float fNewMaxSpeedInDegreesPerSecond )
		{
			fDurationRampUp = fNewRampUpDuration;
			fMinDurationAtMaxSpeed = fNewMaxSpeedDuration;
			fMinDurationToSlowDown = fNewSlowDownDuration;
			fMaxSpeed = fNewMaxSpeedInDegreesPerSecond;
			
			//Validate the given slowdown duration/maxspeed parameter
			float minRequiredSlowDownTimeMS = CalcualteMinimumSlowDownTimeMS( fMaxSpeed );
			if( minRequiredSlowDownTimeMS > fMinDurationToSlowDown )
			{
				float overflowMS = minRequiredSlowDownTimeMS - fMinDurationToSlowDown;
				
				//modify the duration of max speed by the difference
				fMinDurationAtMaxSpeed -= overflowMS;
				fMinDurationToSlowDown = minRequiredSlowDownTimeMS;
				
				// Insta-spins ask for 1 ms phases, so there the max-speed phase is simply skipped.
				if( fMinDurationAtMaxSpeed < 0 && !bInstaSpinsEnabled )
				{
					throw new Exception( "The given maxSpeed["
										 + fNewMaxSpeedInDegreesPerSecond
										 + "] is too slow for the given slowDownDuration["
										 + fNewSlowDownDuration
										 + "] & maxSpeedDuration["
										 + fNewMaxSpeedDuration
										 + "]" );
				}
				
				Debug.LogWarning( "slowDownDuration["
								  + fNewSlowDownDuration
								  + "] wasn't long enough for given maxSpeed["
								  + fNewMaxSpeedInDegreesPerSecond
								  + "]\nModified maxSpeedDuration[from:"
								  + fNewMaxSpeedDuration
								  + ",to:"
								  + fMinDurationAtMaxSpeed
								  + "]\nModified slowDownDuration[from:"
								  + fNewSlowDownDuration
								  + ",to:"
								  + fMinDurationToSlowDown
								  + "]\n" );
			}
		}

		protected override void UpdateRampUp()
		{
			//Integrating the wheels speed over time
			float fDegreesPerSecondSquared = fMaxSpeed / ( fDurationRampUp * MS2SEC );
			
			fCurrentSpeed += fDegreesPerSecondSquared * fDeltaTimeSec;
			
			//Updating wheel position
			float fNewDegree = fCurrentDegree + ( fCurrentSpeed * fDeltaTimeSec );
			
			SetCurrentRotation( fNewDegree );
			
			float fTimeSinceStart = fTime - fStateStartTime;
			
			if ( fTimeSinceStart >= fDurationRampUp )
			{
				fStateStartTime = fTime;
				// Sets the exact top speed, since the summed speed can miss it by one frame's
				// worth.
				fCurrentSpeed = fMaxSpeed;
				iState = STATE_MAX_SPEED;
			}
		}
		
		protected override void UpdateMaxSpeed()
		{
			float fNewDegree = fCurrentDegree + ( fMaxSpeed * fDeltaTimeSec );
			SetCurrentRotation( fNewDegree );
			
			float fTimeSinceStart = fTime - fStateStartTime;
			
			// The switch depends only on time; the landing angle is reached by choosing the travel
			// distance rather than by waiting for a start window.
			if ( fTimeSinceStart >= fMinDurationAtMaxSpeed )
			{
				fStateStartTime = fTime;
				fCurrentSpeed = fMaxSpeed;
				
				startingSlowDownDegree = fCurrentDegree;
				currentSlowDownDegree = fCurrentDegree;
				
				finalSlowDownDistance = CalculateSlowDownDistance( fCurrentSpeed, fCurrentDegree, fDegreeToLandOn, fMinDurationToSlowDown );
				// The whole deceleration is queued on the sprite over fMinDurationToSlowDown, and
				// its end angle is not reduced modulo 360. fCurrentDegree is not advanced during
				// this phase, so wedge queries report the start angle until the snap.
				pSprite_Control.QueueRotation( fTime, fMinDurationToSlowDown, startingSlowDownDegree + fDegreeOffset, ( finalSlowDownDistance + startingSlowDownDegree + fDegreeOffset ), PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 4f, 1f );
				
				fDegreesTravelledLastSlowDownUpdate = 0.0f;
				
				iState = STATE_SLOWING_DOWN;
			}
		}
		
		protected override void UpdateSlowDown()
		{
			float fTimeSinceSlowDownStarted = ( fTime - fStateStartTime );
			float fSlowDownProgress = fTimeSinceSlowDownStarted / fMinDurationToSlowDown;
			
			// Only elapsed time is checked; between start and end the motion comes from the queued
			// sprite rotation.
			if( fSlowDownProgress >= 1f )
			{	
				pSprite_Control.ClearActionsQueue();
				
				SetCurrentRotation( fDegreeToLandOn );

				fStateStartTime = fTime;
				iState = STATE_STOPPED;
				
				OnSpinStopped();
			}
		}
		
		public override void Randomize()
		{
			SetCurrentRotation( UnityEngine.Random.Range( 0.0f, 360.0f ) );
		}
		
		protected 
		void SetCurrentRotation( float targetRotation )
		{
			// Logical and displayed angles differ by fDegreeOffset: with an offset of 15, a target
			// of 350 is stored as 350 and shown as 5.
			fCurrentDegree = targetRotation % 360.0f;
			pSprite_Control.SetRotation( ( targetRotation + fDegreeOffset ) % 360.0f );
		}
		
		protected
		virtual float CalcualteMinimumSlowDownTimeMS( float theMaxSpeed )
		{
			return ( 360.0f / theMaxSpeed) * 1000.0f;
		}
		
		protected
		virtual float CalculateSlowDownDistance( float currentSpeedDPS, 
													 float currentDegree, 
													 float targetDegree,
													 float requestedMinTime)
		{
			float calculatedDistance = 0.0f;
			
			if(targetDegree <= currentDegree)
			{
				targetDegree += 360f;
			}
				
			float requestedMinTimeSec = ( requestedMinTime * MS2SEC );//Converting requestedMinTimeMS into Seconds
			
			//Standard slide deceleration a = (vf - vi)/t same as in UpdateRampUp
			//but 
			//vi = currentSpeedDPS
			//vf = 0 (targetSpeed) because we want the wheel to stop at the targetDegree
			float deceleration = currentSpeedDPS / requestedMinTimeSec;
			
			// Natural stop position, current + v·T - ½·(v/T)·T² = current + v·T/2; from 100 at 270
			// degrees per second over 1.3333 s this is 100 + 180 = 280.
			calculatedDistance = currentDegree + ( currentSpeedDPS * requestedMinTimeSec ) - ( 0.5f * deceleration * requestedMinTimeSec * requestedMinTimeSec );
			
			int toTravelNumCircles = (int)( calculatedDistance / 360 );
			float toTravelSpacingOverflow = calculatedDistance % 360;
			
			
			float targetWithinCircleSpacing = targetDegree % 360;
			
			
			float theTargetFacingDistance = targetWithinCircleSpacing;
			
			// Places the target in the same turn as the natural stop, or in the next turn if it
			// lies before that point. Target 50 with a stop at 280 becomes 410, a distance of 310;
			// target 300 stays 300, a distance of 200.
			if( targetWithinCircleSpacing < toTravelSpacingOverflow )
			{
				theTargetFacingDistance += 360;
			}
			
			theTargetFacingDistance += toTravelNumCircles * 360;
			
			// The distance is therefore at least v·T/2 and less than v·T/2 + 360.
			return theTargetFacingDistance - currentDegree;
		}

		
		public float Lerp ( float current, float target, float ammount)
		{
			float dist = target - current;
			// Lerp(10, 20, 0.25) gives 12.5; amounts outside 0 to 1 extrapolate.
			return current + dist*ammount;
		}
			

		public override void Draw()
		{
			base.Draw ();
		}
		
	}
}
