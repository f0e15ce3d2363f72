using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.Poseidon {
	/// <summary>
	/// Moves one sprite each frame in 2D. Velocity and acceleration ease back toward base values,
	/// animation frames can add impulses, and the direction wobbles randomly.
	/// </summary>
	public class PoseidonPhysicsFish {
		const int x = 0;
		const int y = 1;
		const int AXIS_COUNT = 2;//Just a representation that we are using x and y, to make changes easy (EG. Changing to a 3d coord system)

		//Control Variables
		PhantomSprite pSprite_MovingObject;//Hold a reference to the sprite we want to use
		float fAcceleration;
		float fBaseAcceleration;
		float fBaseVelocityMagnitude;
		float fTimeForNextVarianceSwitch;
		/// <summary>
		/// Variance switches come every 8000 ms plus or minus up to 3000 ms, so 5 to 11 seconds
		/// apart.
		/// </summary>
		float fSwitchVarianceRandFrequency = 3000f;
		float fSwitchVarianceBaseFrequency = 8000f;
		
		/// <summary>
		/// One flag per tile, so each frame's impulse is applied once per animation loop. The flags
		/// clear when the loop is requeued.
		/// </summary>
		bool[] bAcceleratedAtFrame;
		float[] fAccelerationAtFrames;
		
		float[] fVelocityAppliedToDirection = new float[AXIS_COUNT];
		
		float fAccelerationDamping = .95f;
		float fVelocityDamping = .95f;
		
		float[] fDirectionOfMovement = new float[AXIS_COUNT];
		
		float[] fBaseDirectionVariance = new float[AXIS_COUNT];
		float[] fStoredDirectionVariance = new float[AXIS_COUNT];
		
		float fFrameRate = 16;
		
		bool bExtentsProvideForce = false;
		float[] fForceTowardsMiddle = new float[AXIS_COUNT];
		
		//Object control
		PhantomPoint pPoint_StartPos;
		PhantomPoint pPoint_StartPosVariance = new PhantomPoint();
		PhantomRect pRect_Extents;
		
		//Rotation
		bool bRotateTowardsVelocity = false;
		float fRotationOffset = 0f;
		
		//Darkening
		bool bApplyDarkness = false;
		float fMinDark = 1f;
		float fMaxDark = 1f;
		float fMinDarkHeight = 0.85f;
		float fMaxDarkHeight = 0.15f;


		public PoseidonPhysicsFish (PhantomSprite pSprite_NewObject){
			pSprite_MovingObject = pSprite_NewObject;
			// Both arrays are sized by tile count, so AddAccelerationFrame needs iAnimFrame below
			// GetNumberOfTiles().
			fAccelerationAtFrames = new float[pSprite_MovingObject.GetNumberOfTiles()];
			bAcceleratedAtFrame = new bool[pSprite_MovingObject.GetNumberOfTiles()];
		}

		public void Update()
		{
			// The sprite updates first so the current tile is fresh for the impulse. Darkness runs
			// after the move so it uses the new height.
			pSprite_MovingObject.Update();
			PerformAccelerationForFrame();
			PerformDampingForFrame();
			CheckForNextDirectionVarianceAlteration();
			UpdateObjectPosition();
			UpdateObjectDarkness();
			UpdateObjectAnimation();
		}
		
		public void Draw()
		{
			pSprite_MovingObject.Draw();
		}
		
		//Set the base velocity for the object to use
		public void SetBaseVelocity(float fNewBaseVel)
		{
			fBaseVelocityMagnitude = fNewBaseVel;
		}
		
		//Set if we want the object to rotate in the direction it is moving (And the angle change)
		public void SetRotateTowardsVelocity(bool bRotatesTowardVelocity, float fRotationOffset)
		{
			this.bRotateTowardsVelocity = bRotatesTowardVelocity;
			this.fRotationOffset = fRotationOffset;
		}
		
		//Set framerate of the animation
		public void SetFrameRate(float fNewFrameRate)
		{
			fFrameRate = fNewFrameRate;
		}
		
		//Set the base acceleraiton the object will use
		public void SetBaseAcceleration(float fNewBaseAccel)
		{
			fBaseAcceleration = fNewBaseAccel;
		}
		
		//Toggles the ability for the object to stop at extents and allow its direction to be pushed
		public void ToggleSoftResetWhenOutsideExtents()
		{
			// This flips the setting, so a second call undoes the first.
			bExtentsProvideForce = (!bExtentsProvideForce);
		}
		
		//Sets the force that the extents apply in directions to the object
		public void SetSoftResetForce(float[] fNewForce)
		{
			// The caller's array is kept by reference, so later edits to it change the force.
			fForceTowardsMiddle = fNewForce;
		}
		
		//Sets the damping formula that will work for the object at the moment
		public void SetDamping(float fNewAccelDamp, float fNewVelocityDamp)
		{
			fAccelerationDamping = fNewAccelDamp;
			fVelocityDamping = fNewVelocityDamp;
		}
		
		//Set the start position with variance and the extents which it cannot move outside of
		public void SetBoundaryAndStartPoint(PhantomPoint pPoint_NewStart, PhantomRect pRect_NewExtents, PhantomPoint pPoint_NewStartVariance = new PhantomPoint())
		{
			pPoint_StartPos = pPoint_NewStart;
			pPoint_StartPosVariance = pPoint_NewStartVariance;
			pRect_Extents = pRect_NewExtents;
			ResetObjectToStart();
		}

		//Set the direction variance
		public void SetBaseVariance(PhantomPoint pPoint_NewDirectionVariance)
		{
			fBaseDirectionVariance[x] = pPoint_NewDirectionVariance.x;
			fBaseDirectionVariance[y] = pPoint_NewDirectionVariance.y;
		}

		//Set the acceleration at certain animation frames (Generally during big flaps)
		public void AddAccelerationFrame(int iAnimFrame, float fAccelerationAtFrame)
		{
			fAccelerationAtFrames[iAnimFrame] = fAccelerationAtFrame;
			// Marks the frame as pending, so its impulse is added the next time that tile shows.
			bAcceleratedAtFrame[iAnimFrame] = false;
		}
		
		//Set the base directional trajectory of the object
		//Direction will be normalised so we have a unit vector
		public void SetMovementDirection(PhantomPoint pPoint_NewDirection)
		{
			// A zero vector divides by zero and gives NaN.
			float fDirectionLength = Mathf.Sqrt(pPoint_NewDirection.x * pPoint_NewDirection.x + pPoint_NewDirection.y * pPoint_NewDirection.y);
			fDirectionOfMovement[x] = pPoint_NewDirection.x / fDirectionLength;
			fDirectionOfMovement[y] = pPoint_NewDirection.y / fDirectionLength;
		}
		
		//Tell the object to darken or light itself relative to its height, 
		//Places where fMinDarkHeight is smaller than fMaxDarkHeight not tested yet
		public void SetDarkeningRelativeToHeight(float fNewMinDark, float fNewMaxDark, float fMinDarkHeight, float fMaxDarkHeight)
		{
			fMinDark = fNewMinDark;
			fMaxDark = fNewMaxDark;
			this.fMinDarkHeight = fMinDarkHeight;
			this.fMaxDarkHeight = fMaxDarkHeight;
			bApplyDarkness = true;
		}

		public float GetObjectScale(){
			return pSprite_MovingObject.GetScale();
		}
		
		/** Private Function **/
		//Apply extra acceleration for a singular frame
		private void PerformAccelerationForFrame()
		{
			if(!bAcceleratedAtFrame[pSprite_MovingObject.GetCurrentTile()])
			{
				fAcceleration += fAccelerationAtFrames[pSprite_MovingObject.GetCurrentTile()];
				bAcceleratedAtFrame[pSprite_MovingObject.GetCurrentTile()] = true;
			}

			//Apply acceleration
			fVelocityAppliedToDirection[x] += fAcceleration * (fDirectionOfMovement[x] + fStoredDirectionVariance[x]);
			fVelocityAppliedToDirection[y] += fAcceleration * (fDirectionOfMovement[y] + fStoredDirectionVariance[y]);
		}
		
		//Apply damping to acceleration and velocity
		private void PerformDampingForFrame()
		{
			// Only the excess over base is damped, at a per second rate scaled by deltaTime.
			// Velocity 10, base 4, damping .95 and deltaTime .02 removes 6 * .95 * .02 = 0.114.
			float fVelocityDampX = (fVelocityAppliedToDirection[x] - fBaseVelocityMagnitude * fDirectionOfMovement[x]) * fVelocityDamping;
			float fVelocityDampY = (fVelocityAppliedToDirection[y] - fBaseVelocityMagnitude * fDirectionOfMovement[y]) * fVelocityDamping;
			float fAccelerationDamp = (fAcceleration - fBaseAcceleration) * fAccelerationDamping;

			fVelocityDampX *= Time.deltaTime;
			fVelocityDampY *= Time.deltaTime;
			fAccelerationDamp *= Time.deltaTime;
			
			fAcceleration -= fAccelerationDamp;
			fVelocityAppliedToDirection[x] -= fVelocityDampX;
			fVelocityAppliedToDirection[y] -= fVelocityDampY;
		}

		private float[] NormalizeDirection(float[] fDirectionToNormalize)
		{
			float length = Mathf.Sqrt(fDirectionToNormalize[x] * fDirectionToNormalize[x] + fDirectionToNormalize[y] * fDirectionToNormalize[y]);
			return new float[] {fDirectionToNormalize[x] / length, fDirectionToNormalize[y] / length};
		}

		//Update position of object with the calculated velocity
		private void UpdateObjectPosition()
		{
			PhantomPoint pPoint_ObjectPosition = pSprite_MovingObject.GetMidPosition();
			pPoint_ObjectPosition.x += fVelocityAppliedToDirection[x] * Time.deltaTime;
			pPoint_ObjectPosition.y += fVelocityAppliedToDirection[y] * Time.deltaTime;
			pSprite_MovingObject.SetMidPosition(pPoint_ObjectPosition);
			
			if(ObjectOutsideExtents())
			{
				ResetObjectToStart();	
			}

			if(bRotateTowardsVelocity)
			{
				RotateTowardsVelocity();
			}
		}
		
		//Calculate the darkness applied to the object
		private void UpdateObjectDarkness()
		{
			if(bApplyDarkness)
			{
				float fDarkAmount = Mathf.Abs(fMaxDark - fMinDark);
				// With dark 0.5-1 and heights 0.85/0.15, the span is 0.7. y = 0.5 gives fPos 0.5
				// and level 0.5 + 0.5 * 0.5 * scale. A y outside the band gives fPos above 1.
				float fHeight = Mathf.Abs(fMaxDarkHeight - fMinDarkHeight);
				
				//Calculate percentage through the darkening space
				float fPos = Mathf.Abs((pSprite_MovingObject.GetMidPosition().y - fMinDarkHeight)/ fHeight);
				// Alpha is carried over from the current fade, and only RGB is darkened.
				float fColorSet = pSprite_MovingObject.GetFadeLevel();
				float fFinalDarkLevel = fMinDark + fDarkAmount * fPos * pSprite_MovingObject.GetScale();
				pSprite_MovingObject.SetColor(new PhantomColor(fFinalDarkLevel, fFinalDarkLevel, fFinalDarkLevel, fColorSet));
			}
		}
		
		//Rotate object towards the direction it is moving
		private void RotateTowardsVelocity()
		{
			// Atan of y/x stays within -90 to 90 degrees, so opposite velocities along one line
			// give the same angle.
			pSprite_MovingObject.SetRotation(Mathf.Atan(fVelocityAppliedToDirection[y] / fVelocityAppliedToDirection[x]) * Mathf.Rad2Deg + fRotationOffset);					
		}
		
		//Loop through the object's animation
		private void UpdateObjectAnimation()
		{
			float d = PhantomUtil.PhantomGetTimeMS();
			if(pSprite_MovingObject.ActionsComplete())
			{
				// Requeues the full tile loop once the last one ends and re-arms every frame
				// impulse.
				pSprite_MovingObject.QueueTileMapAnimation(d , 0 , pSprite_MovingObject.GetNumberOfTiles() -  1, fFrameRate);
				for(int i = 0; i < pSprite_MovingObject.GetNumberOfTiles(); i++)
				{
					bAcceleratedAtFrame[i] = false;
				}
			}
		}
		
		//Check if we need to alter the direction variance
		private void CheckForNextDirectionVarianceAlteration()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			if(fCurrentTime > fTimeForNextVarianceSwitch)
			{
				fStoredDirectionVariance[x] = UnityEngine.Random.Range(-fBaseDirectionVariance[x],fBaseDirectionVariance[x]);
				fStoredDirectionVariance[y] = UnityEngine.Random.Range(-fBaseDirectionVariance[y],fBaseDirectionVariance[y]);
                fTimeForNextVarianceSwitch = fCurrentTime + fSwitchVarianceBaseFrequency + fSwitchVarianceRandFrequency * UnityEngine.Random.Range(-1f, 1f);
			}
		}
		
		//Ask if the object is outside its extents
		private bool ObjectOutsideExtents()
		{
			return (!pRect_Extents.Contains(pSprite_MovingObject.GetMidPosition()));
		}
		
		//Reset the object to its start position (with variance applied that we set or none at all)
		//Reset the objects velocity from its damped value back to its base value
		private void ResetObjectToStart()
		{
			// With extents giving force, leaving the box keeps position and velocity and only
			// steers toward the centre.
			if(!bExtentsProvideForce)
			{
				pSprite_MovingObject.SetMidPosition((pPoint_StartPos.Add(new PhantomPoint(UnityEngine.Random.Range(-pPoint_StartPosVariance.x, pPoint_StartPosVariance.x) , UnityEngine.Random.Range(-pPoint_StartPosVariance.y, pPoint_StartPosVariance.y)))));
				fVelocityAppliedToDirection[x] =  fDirectionOfMovement[x] * fBaseVelocityMagnitude;
				fVelocityAppliedToDirection[y] =  fDirectionOfMovement[y] * fBaseVelocityMagnitude;
				fAcceleration = fBaseAcceleration;
			}
			else
			{
				ProvideForceTowardsMiddle();
			}
		}
		
		//Shifting the object back inside of its extents to stop it from escaping
		private void WarpObjectToClosestEdgeOfExtents()
		{
			PhantomPoint pPoint_ObjectPosition = pSprite_MovingObject.GetMidPosition();
			if(pPoint_ObjectPosition.x > pRect_Extents.x + pRect_Extents.w)
			{
				pSprite_MovingObject.SetMidPosition(new PhantomPoint(pRect_Extents.x + pRect_Extents.w - 0.001f , pPoint_ObjectPosition.y));
			}
			else if(pPoint_ObjectPosition.x < pRect_Extents.x)
			{
				pSprite_MovingObject.SetMidPosition(new PhantomPoint(pRect_Extents.x + 0.001f , pPoint_ObjectPosition.y));
			}
			else if(pPoint_ObjectPosition.x > pRect_Extents.y + pRect_Extents.h)
			{
				pSprite_MovingObject.SetMidPosition(new PhantomPoint(pPoint_ObjectPosition.x , pRect_Extents.y + pRect_Extents.h - 0.001f));
			}
			else
			{
				pSprite_MovingObject.SetMidPosition(new PhantomPoint(pPoint_ObjectPosition.x , pRect_Extents.y + 0.001f));
			}
		}
		
		//Make the object move back towards the center of the boundary
		private void ProvideForceTowardsMiddle()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			PhantomPoint pPoint_ObjectPosition = pSprite_MovingObject.GetMidPosition();
			float[] fDirectionToMiddle = new float[]{pRect_Extents.Center().x - pPoint_ObjectPosition.x , pRect_Extents.Center().y - pPoint_ObjectPosition.y};
			fDirectionToMiddle = NormalizeDirection(fDirectionToMiddle);
			// Overrides the random wobble, and the switch time below keeps this pull for 5 to 11
			// seconds.
			fStoredDirectionVariance[x] = fDirectionToMiddle[x] * fForceTowardsMiddle[x];
			fStoredDirectionVariance[y] = fDirectionToMiddle[y] * fForceTowardsMiddle[y];
            fTimeForNextVarianceSwitch = fCurrentTime + fSwitchVarianceBaseFrequency + fSwitchVarianceRandFrequency * UnityEngine.Random.Range(-1f, 1f);
		}
	}
}
