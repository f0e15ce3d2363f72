/*
 * Defines a particle emitter that spawns, recycles and updates pooled particles and hands them to
 * a mesh renderable for drawing. It is created with its owning particle system, filled with range
 * settings (min/max pairs for velocity, scale, rotation, fade, colour and lifetime), and started
 * with Start. From then on, each Update call first decides how many particles are owed since the
 * last emission and initialises each one from random values in those ranges. It then advances
 * every live particle and moves expired ones back into the pool. Draw applies an optional scaled
 * clip rectangle around the renderable's draw, and Clone builds an independent copy of the
 * settings with a fresh renderable.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation;
namespace RENNOTIA.Foundation
{
	public class NewPhantomParticleEmitter : RenderTransform
	{
		/// <summary>
		/// Live particles, in spawn order; Update adds to the end, and UpdateParticles or KillAll
		/// move entries into particlePool.
		/// </summary>
		public List<NewPhantomUnityParticle>	m_vParticleRenderList = new List<NewPhantomUnityParticle>();

		/// <summary>
		/// Values for emitterType; Update places new particles at the exact location for POINT, on
		/// a ring for CIRCLE and near the edges of a box for RECT. FILE has no placement branch
		/// here, so particles keep whatever position they already held.
		/// </summary>
		public const int EMITTER_TYPE_POINT							= 0;
		public const int EMITTER_TYPE_CIRCLE						= 1;
		public const int EMITTER_TYPE_RECT							= 2;
		public const int EMITTER_TYPE_FILE							= 3;

		private NewPhantomParticleMeshRenderable m_renderable;

		public string					emitterName;
		public string					particleFilename;

		public int						versionNumber;

		/// <summary>
		/// Particle size in pixels; when versionNumber is 2 or more, Update divides it by the
		/// emitter resolution to get the particle's normalised width and height.
		/// </summary>
		public float					particleWidthPixels;
		public float					particleHeightPixels;

		/// <summary>
		/// Times are in the units of PhantomUtil.PhantomGetTimeMS; Start sets emitterStartTime to
		/// now plus emitterStartTimeOffset, which delays the first emission.
		/// </summary>
		public float					emitterStartTime;
		public float					emitterStartTimeOffset;
		public float					emissionDuration;
		/// <summary>
		/// Used as the interval between emissions, not as a per-second count: with 50, a 120 gap
		/// since the last emission yields 120 / 50 = 2 particles.
		/// </summary>
		public float					emissionRate;
		public PhantomPoint				emitterLocation;
		public bool						bEmitterActive;
		/// <summary>
		/// Upper limit on live particles; emission stops mid-batch once the list reaches it.
		/// </summary>
		public float					emitterQuota;
		/// <summary>
		/// Zero means nothing has been emitted since Start, so Update measures the first batch from
		/// emitterStartTime and ignores the emission-duration cutoff until a batch is produced.
		/// </summary>
		public float					lastEmissionTime;

		/// <summary>
		/// Recycled particles; Update reuses the last one before constructing a new particle.
		/// </summary>
		public List<NewPhantomUnityParticle>	particlePool = new List<NewPhantomUnityParticle>();

		public int						emitterType;
		public float					emitterCircleRadius;
		public float					emitterRectWidth;
		public float					emitterRectHeight;
		/// <summary>
		/// Fraction of the circle radius or half rectangle side that spawn positions may fall
		/// inward from the edge; 0 keeps every spawn exactly on the edge.
		/// </summary>
		public float					emitterTolerance;
		/// <summary>
		/// Reference resolution used for pixel-to-normalised conversion and for correcting vertical
		/// values by width / height, for example 1024 / 768 ≈ 1.333.
		/// </summary>
		public float					emitterResolutionWidth;
		public float					emitterResolutionHeight;

		public PhantomTexture			particleTexture;

		public bool						bReverse;

		public float					particleLifetimeMin;
		public float					particleLifetimeMax;

		public float					xVelMin;
		public float					xVelMax;
		public float					xAccelMin;
		public float					xAccelMax;
		public float					yVelMin;
		public float					yVelMax;
		public float					yAccelMin;
		public float					yAccelMax;

		public float					startScaleMin;
		public float					startScaleMax;
		public float					endScaleMin;
		public float					endScaleMax;

		public float					startRotationMin;
		public float					startRotationMax;
		public float					rotateRateMin;
		public float					rotateRateMax;
		public bool						bMatchRotationToDirection;

		public float					startFadeMin;
		public float					startFadeMax;
		public float					endFadeMin;
		public float					endFadeMax;

		public PhantomColor				startColorMin;
		public PhantomColor				startColorMax;
		public PhantomColor				endColorMin;
		public PhantomColor				endColorMax;

		public bool						bAllParticlesUseSameColor;

		//Add wavy
		public bool						bWavy;
		public float					amplitude;
		public float					period;
		
		//Add angled spread.
		public bool						bUseAngleSpread;
		/// <summary>
		/// With bUseAngleSpread, the speed range and the direction cone replace the separate x and
		/// y velocity ranges.
		/// </summary>
		public float					velMin;
		public float					velMax;
		public float					angleDegrees;
		public float					spreadDegrees;

		//Local Acceleration
		public float					localAccelMin;
		/// <summary>
		/// Acceleration along the particle's emission direction, used only in the angle-spread
		/// branch of Update.
		/// </summary>
		public float					localAccelMax;

		//rotate spread
		public float					emitterRotateRate;

		//emitter offset
		public float					offsetX;
		/// <summary>
		/// Last offsets passed to Update; Draw reuses them to shift the clip rectangle.
		/// </summary>
		public float					offsetY;

		/// <summary>
		/// When false, each new particle's position and relative gravity point absorb the offset at
		/// spawn time; when true, nothing is baked in, and Draw shifts the clip rectangle by the
		/// offset instead.
		/// </summary>
		public bool						fullOffset;

		//Tile Map
		public bool						bUsesTilemap;
		public PhantomRect				tilemapFrameSize;
		public int						tilemapFrameCount;
		public int						tilemapFramesPerLine;
		public int						tilemapLines;
		public int						tilemapCurrentFrame;

		public float					timeSinceLastFrameUpdate;
		/// <summary>
		/// Milliseconds between tile frames; the constructor's default of 1 / 16 * 1000 gives 62.5,
		/// or sixteen frames a second.
		/// </summary>
		public float					tileMapUpdateInterval;
		public float					tileMapBorderX;
		public float					tileMapBorderY;
		public bool						bTileMapRandomFrame;
		public int						textureWidth;
		public int						textureHeight;

		public bool						bOutwardEmitting;

		public bool						bDrawEmitters;

		/// <summary>
		/// Draw offset set by Flip and passed to the renderable on every draw.
		/// </summary>
		public Vector2					flipOffset = new Vector2();

		//Gravity Well
		public bool						bUseGravity;
		public bool						bRelativeGravity;
		public float					gravityXPos;
		public float					gravityYPos;
		public float					gravityRadius;
		public float					gravityStrength;
		public float					gravityPower;
		public bool						bBlackHole;	//If a particle hits in the center of a black hole, it will be killed off.

		//Gradients
		public bool						bUseColorGradient;
		/// <summary>
		/// Gradient tables, read only when their matching bUse flag is set; Update gives each
		/// particle a random index from 0 to 127 into the table it uses.
		/// </summary>
		public PhantomColor[,]			colorGradient;

		public bool						bUseOpacityGradient;
		public float[,]					opacityGradient;

		public bool						bUseScaleGradient;
		public float[,]					scaleGradient;

		public bool						bUsePositionGradient;
		public float[,]					positionGradient;

		public bool						bUseClipRect;
		public bool						bNewStyleClipRect;
		public bool						bRelativeClipRect;
		/// <summary>
		/// Clip rectangle in the same normalised space as positions; the default covers 0 to 1 on
		/// both axes.
		/// </summary>
		public PhantomRect				cliprect;

		/// <summary>
		/// Scale applied about the 0.5 centre when Draw adjusts the custom clip rectangle.
		/// </summary>
		public Vector2					scale = new Vector2(1,1);

		private NewPhantomParticleSystem parent;

		/// <summary>
		/// The constructor sets defaults, leaves the emitter inactive so Update emits nothing until
		/// Start, and stamps emitterStartTime with the current time.
		/// </summary>
		public NewPhantomParticleEmitter(NewPhantomParticleSystem newParent)
		{
			parent = newParent;

			emitterName					= "Unnamed Emitter";

			versionNumber				= 1;
			
			emitterStartTime			= PhantomUtil.PhantomGetTimeMS();
			emitterStartTimeOffset		= 0.0f;
			emissionDuration			= 1000.0f;
			emissionRate				= 50.0f;
			emitterLocation				= new PhantomPoint(0.5f, 0.5f);
			bEmitterActive				= false;
			emitterQuota				= 200.0f;
			lastEmissionTime			= 0.0f;

			particleTexture				= null;
			particleFilename			= string.Empty;

			particleWidthPixels			= 64;
			particleHeightPixels		= 64;

			emitterType					= EMITTER_TYPE_POINT;
			emitterTolerance			= 0.0f;
			emitterCircleRadius			= 0.1f;
			emitterResolutionWidth		= 1024.0f;
			emitterResolutionHeight		= 768.0f;
			emitterRectWidth			= 128.0f;
			emitterRectHeight			= 128.0f;

			// bAdditive is declared on the base type; it is reset here and copied by Clone.
			bAdditive					= false;

			bReverse					= false;

			particleLifetimeMin			= 2000.0f;
			particleLifetimeMax			= 3000.0f;

			xVelMin						= -0.3f;
			xVelMax						= 0.3f;
			xAccelMin					= 0.0f;
			xAccelMax					= 0.0f;
			yVelMin						= -0.6f;
			// Unity's float Random.Range returns a value between the two arguments whichever is
			// larger, so this pair still draws values between -0.9 and -0.6.
			yVelMax						= -0.9f;
			yAccelMin					= 1.2f;
			yAccelMax					= 1.5f;

			startScaleMin				= 0.3f;
			startScaleMax				= 0.5f;
			endScaleMin					= 1f;
			endScaleMax					= 1f;

			startRotationMin			= -90;
			startRotationMax			= 90;
			rotateRateMin				= 60;
			rotateRateMax				= 120;
			bMatchRotationToDirection	= false;

			startFadeMin				= 1;
			startFadeMax				= 1;
			endFadeMin					= 0;
			endFadeMax					= 0;

			bWavy						= false;
			amplitude					= 0.0f;
			period						= 0.0f;

			startColorMin				= new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
			startColorMax				= new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
			endColorMin					= new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
			endColorMax					= new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);

			bAllParticlesUseSameColor	= false;

			//Add angled spread.
			bUseAngleSpread				= false;
			velMin						= 0.0f;
			velMax						= 0.0f;
			angleDegrees				= 0.0f;
			spreadDegrees				= 0.0f;

			//Tile Map
			bUsesTilemap				= false;
			tilemapFrameSize			= new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
			tilemapFrameCount			= 0;
			tilemapCurrentFrame			= 0;
			timeSinceLastFrameUpdate	= 0.0f;
			// 1 / 16 * 1000 = 62.5 time units, or sixteen tile frames a second.
			tileMapUpdateInterval		= 1.0f / 16.0f * 1000.0f;
			tilemapFramesPerLine		= 1;
			tilemapLines				= 1;
			textureWidth				= 1;
			textureHeight				= 1;

			bOutwardEmitting			= false;

			bDrawEmitters				= false;

			//Gravity Well
			bRelativeGravity			= false;
			bUseGravity					= false;
			gravityXPos					= 0.5f;
			gravityYPos					= 0.5f;
			gravityRadius				= 0.05f;
			gravityStrength				= 1.0f;
			gravityPower				= 0.1f;
			bBlackHole					= false;

			//Gradients
			bUseColorGradient			= false;
			bUseOpacityGradient			= false;
			bUseScaleGradient			= false;
			bUsePositionGradient		= false;

			tileMapBorderX				= 0.0f;
			tileMapBorderY				= 0.0f;
			bTileMapRandomFrame			= true;

			bUseClipRect				= false;
			bRelativeClipRect			= true;
			cliprect					= new PhantomRect(0,0,1,1);

		}

		public NewPhantomParticleMeshRenderable Renderable { set { m_renderable = value; } get { return m_renderable; } }

		~NewPhantomParticleEmitter()
		{
		}

		/// <summary>
		/// Needs a non-null Renderable, because the copy's renderable is created from its name and
		/// given matching visibility, scale, colour, pivot, screen size and texture. Point, colour
		/// and rectangle settings are copied through Clone so the two emitters do not share them.
		/// The particle texture is shared by reference. Live and pooled particles are not copied,
		/// so the new emitter starts with empty lists.
		/// </summary>
		public NewPhantomParticleEmitter Clone(NewPhantomParticleSystem newParent)
        {
			int xloop;
			int yloop;
			NewPhantomParticleEmitter newEmitter = new NewPhantomParticleEmitter(newParent);

			newEmitter.Renderable = NewPhantomParticleMeshRenderable.Create(Renderable.name);
			// Points the new renderable back at the copy, not at this emitter.
			newEmitter.Renderable.Parent = newEmitter;
			newEmitter.Renderable.Visible = Renderable.Visible;
			newEmitter.Renderable.Transform.localScale = new Vector3(Renderable.Transform.localScale.x, Renderable.Transform.localScale.y, Renderable.Transform.localScale.z);
			newEmitter.Renderable.Color = new Color32(Renderable.Color.r, Renderable.Color.g, Renderable.Color.b, Renderable.Color.a);
			newEmitter.Renderable.Pivot = new Vector2(Renderable.Pivot.x, Renderable.Pivot.y);
			newEmitter.Renderable.ScreenSize = new Vector2(Renderable.ScreenSize.x, Renderable.ScreenSize.y);
			newEmitter.Renderable.SetTexture(Renderable.GetTexture());

			newEmitter.emitterName					= emitterName;
			newEmitter.particleFilename				= particleFilename;

			newEmitter.versionNumber				= versionNumber;

			newEmitter.particleWidthPixels			= particleWidthPixels;
			newEmitter.particleHeightPixels			= particleHeightPixels;

			newEmitter.emitterStartTime				= emitterStartTime;
			newEmitter.emitterStartTimeOffset		= emitterStartTimeOffset;
			newEmitter.emissionDuration				= emissionDuration;
			newEmitter.emissionRate					= emissionRate;
			newEmitter.emitterLocation				= emitterLocation.Clone();
			newEmitter.bEmitterActive				= bEmitterActive;
			newEmitter.emitterQuota					= emitterQuota;
			newEmitter.lastEmissionTime				= lastEmissionTime;

			newEmitter.emitterType					= emitterType;
			newEmitter.emitterCircleRadius			= emitterCircleRadius;
			newEmitter.emitterRectWidth				= emitterRectWidth;
			newEmitter.emitterRectHeight			= emitterRectHeight;
			newEmitter.emitterTolerance				= emitterTolerance;
			newEmitter.emitterResolutionWidth		= emitterResolutionWidth;
			newEmitter.emitterResolutionHeight		= emitterResolutionHeight;

			newEmitter.particleTexture				= particleTexture;

			newEmitter.bReverse						= bReverse;
			newEmitter.bAdditive					= bAdditive;

			newEmitter.particleLifetimeMin			= particleLifetimeMin;
			newEmitter.particleLifetimeMax			= particleLifetimeMax;
			
			newEmitter.xVelMin						= xVelMin;
			newEmitter.xVelMax						= xVelMax;
			newEmitter.xAccelMin					= xAccelMin;
			newEmitter.xAccelMax					= xAccelMax;
			newEmitter.yVelMin						= yVelMin;
			newEmitter.yVelMax						= yVelMax;
			newEmitter.yAccelMin					= yAccelMin;
			newEmitter.yAccelMax					= yAccelMax;

			newEmitter.startScaleMin				= startScaleMin;
			newEmitter.startScaleMax				= startScaleMax;
			newEmitter.endScaleMin					= endScaleMin;
			newEmitter.endScaleMax					= endScaleMax;

			newEmitter.startRotationMin				= startRotationMin;
			newEmitter.startRotationMax				= startRotationMax;
			newEmitter.rotateRateMin				= rotateRateMin;
			newEmitter.rotateRateMax				= rotateRateMax;
			newEmitter.bMatchRotationToDirection	= bMatchRotationToDirection;

			newEmitter.startFadeMin					= startFadeMin;
			newEmitter.startFadeMax					= startFadeMax;
			newEmitter.endFadeMin					= endFadeMin;
			newEmitter.endFadeMax					= endFadeMax;

			newEmitter.startColorMin				= startColorMin.Clone();
			newEmitter.startColorMax				= startColorMax.Clone();
			newEmitter.endColorMin					= endColorMin.Clone();
			newEmitter.endColorMax					= endColorMax.Clone();

			newEmitter.bAllParticlesUseSameColor	= bAllParticlesUseSameColor;

			newEmitter.bWavy						= bWavy;
			newEmitter.amplitude					= amplitude;
			newEmitter.period						= period;

			newEmitter.bUseAngleSpread				= bUseAngleSpread;
			newEmitter.velMin						= velMin;
			newEmitter.velMax						= velMax;
			newEmitter.angleDegrees					= angleDegrees;
			newEmitter.spreadDegrees				= spreadDegrees;

			newEmitter.localAccelMin				= localAccelMin;
			newEmitter.localAccelMax				= localAccelMax;

			newEmitter.emitterRotateRate			= emitterRotateRate;

			newEmitter.offsetX						= offsetX;
			newEmitter.offsetY						= offsetY;
			newEmitter.fullOffset					= fullOffset;

			newEmitter.bUsesTilemap					= bUsesTilemap;
			newEmitter.tilemapFrameSize				= tilemapFrameSize.Clone();
			newEmitter.tilemapFrameCount			= tilemapFrameCount;
			newEmitter.tilemapFramesPerLine			= tilemapFramesPerLine;
			newEmitter.tilemapLines					= tilemapLines;
			newEmitter.tilemapCurrentFrame			= tilemapCurrentFrame;

			newEmitter.timeSinceLastFrameUpdate		= timeSinceLastFrameUpdate;
			newEmitter.tileMapUpdateInterval		= tileMapUpdateInterval;

			newEmitter.tileMapBorderX				= tileMapBorderX;
			newEmitter.tileMapBorderY				= tileMapBorderY;
			newEmitter.bTileMapRandomFrame			= bTileMapRandomFrame;
			newEmitter.textureWidth					= textureWidth;
			newEmitter.textureHeight				= textureHeight;

			newEmitter.bOutwardEmitting				= bOutwardEmitting;

			newEmitter.bDrawEmitters				= bDrawEmitters;

			newEmitter.bUseGravity					= bUseGravity;
			newEmitter.bRelativeGravity				= bRelativeGravity;
			newEmitter.gravityXPos					= gravityXPos;
			newEmitter.gravityYPos					= gravityYPos;
			newEmitter.gravityRadius				= gravityRadius;
			newEmitter.gravityStrength				= gravityStrength;
			newEmitter.gravityPower					= gravityPower;
			newEmitter.bBlackHole					= bBlackHole;
			
			newEmitter.bUseColorGradient			= bUseColorGradient;
			// Each gradient table is copied element by element only when its flag is set;
			// otherwise the copy keeps the null the constructor leaves in that field.
			if(bUseColorGradient)
            {
				newEmitter.colorGradient = new PhantomColor[colorGradient.GetLength(0), colorGradient.GetLength(1)];
				for (xloop = 0; xloop < colorGradient.GetLength(0); xloop++)
                {
					for (yloop = 0; yloop < colorGradient.GetLength(1); yloop++)
                    {
						// Colour entries are cloned individually so that editing one emitter's
						// gradient leaves the other unchanged.
						newEmitter.colorGradient[xloop, yloop] = colorGradient[xloop, yloop].Clone();
                    }
                }
            }
			newEmitter.bUseOpacityGradient 			= bUseOpacityGradient;
			if(bUseOpacityGradient)
            {
				newEmitter.opacityGradient = new float[opacityGradient.GetLength(0), opacityGradient.GetLength(1)];
				for (xloop = 0; xloop < opacityGradient.GetLength(0); xloop++)
				{
					for (yloop = 0; yloop < opacityGradient.GetLength(1); yloop++)
					{
						newEmitter.opacityGradient[xloop, yloop] = opacityGradient[xloop, yloop];
					}
				}
			}
			newEmitter.bUseScaleGradient			= bUseScaleGradient;
			if(bUseScaleGradient)
            {
				newEmitter.scaleGradient = new float[scaleGradient.GetLength(0), scaleGradient.GetLength(1)];
				for (xloop = 0; xloop < scaleGradient.GetLength(0); xloop++)
				{
					for (yloop = 0; yloop < scaleGradient.GetLength(1); yloop++)
					{
						newEmitter.scaleGradient[xloop, yloop] = scaleGradient[xloop, yloop];
					}
				}
			}
			newEmitter.bUsePositionGradient			= bUsePositionGradient;
			if(bUsePositionGradient)
            {
				newEmitter.positionGradient = new float[positionGradient.GetLength(0), positionGradient.GetLength(1)];
				for (xloop = 0; xloop < positionGradient.GetLength(0); xloop++)
				{
					for (yloop = 0; yloop < positionGradient.GetLength(1); yloop++)
					{
						newEmitter.positionGradient[xloop, yloop] = positionGradient[xloop, yloop];
					}
				}
			}

			newEmitter.bUseClipRect					= bUseClipRect;
			newEmitter.bNewStyleClipRect			= bNewStyleClipRect;
			newEmitter.bRelativeClipRect			= bRelativeClipRect;
			newEmitter.cliprect						= cliprect.Clone();

			// Vectors are structs, so these assignments already copy the values.
			newEmitter.flipOffset					= new Vector2(flipOffset.x, flipOffset.y);
			newEmitter.scale						= new Vector2(scale.x, scale.y);

			return newEmitter;
		}

		//----------------------------------------------------
		public void SetTexture(Texture2D texture)
		{
			m_renderable.SetTexture(texture);
		}

		//----------------------------------------------------
		public void PlaceGravityWell(float fXPos, float fYPos)
		{
			gravityXPos = fXPos;
			gravityYPos = fYPos;
		}

		//----------------------------------------------------
		public void Start()
		{
			bEmitterActive = true;

			emitterStartTime = PhantomUtil.PhantomGetTimeMS() + emitterStartTimeOffset;
			lastEmissionTime = 0.0f;

			if(bUsesTilemap)
			{
				tilemapCurrentFrame = UnityEngine.Random.Range(0, tilemapFrameCount);
				timeSinceLastFrameUpdate = PhantomUtil.PhantomGetTimeMS();
			}
		}

		//----------------------------------------------------
		public void Stop()
		{
			bEmitterActive		 = false;
			emitterStartTime	 = 0.0f;
			lastEmissionTime	 = 0.0f;
		}

		//----------------------------------------------------
		public void KillAll()
		{
			Stop();

			for(int index=0; index<m_vParticleRenderList.Count; index++)
			{
				particlePool.Add(m_vParticleRenderList[index]);
			}

			m_vParticleRenderList.Clear();
		}

		//----------------------------------------------------
		public void Update()
		{
			Update(0f, 0f);
		}

		//----------------------------------------------------
		public float GetEstimatedDuration()
		{
			return emitterStartTimeOffset + emissionDuration + ((particleLifetimeMin + particleLifetimeMax) / 2f);
		}

		//----------------------------------------------------
		public void Update(float xOffset, float yOffset)
		{
			offsetX = xOffset;
			offsetY = yOffset;
			int index;
            float PI = 3.1415927f;
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			// Don't update particles until the start time has arrived
			if (currentTime > emitterStartTime)
			{
				// Stop emitting after the emission duration
				if(lastEmissionTime == 0.0f || emissionDuration == 0.0f || currentTime < (emitterStartTime + emissionDuration))
				{
					// Don't emit new particles unless the effect is active
					if(bEmitterActive)
					{
						// Only emit new particle when it's time
						if (currentTime-lastEmissionTime > emissionRate && m_vParticleRenderList.Count < emitterQuota)
						{
							float amountOfTimeBehindTheTimesForPlayEmissionTime;
							if (lastEmissionTime == 0.0f)
							{
								// On the first batch, the debt counts from the start time. With
								// start = 1000, now = 1030 and a rate of 50, the result is 0
								// particles, so lastEmissionTime stays 0 and the next call
								// retries.
								amountOfTimeBehindTheTimesForPlayEmissionTime = currentTime - emitterStartTime;
							}
							else
							{
								amountOfTimeBehindTheTimesForPlayEmissionTime = currentTime - lastEmissionTime;
							}

							// Truncates, so the remainder of a partial interval is dropped when
							// lastEmissionTime is reset to now.
							int numberOfParticlesToEmit = (int)(amountOfTimeBehindTheTimesForPlayEmissionTime / emissionRate);
							// Create all of the new particles
							for (index = 0; index<numberOfParticlesToEmit && m_vParticleRenderList.Count < emitterQuota; index++)
							{
								NewPhantomUnityParticle newParticle;
								if (particlePool.Count > 0)
								{
									// Takes the last pooled item so RemoveAt needs no shifting.
									newParticle = particlePool[particlePool.Count-1];
									particlePool.RemoveAt(particlePool.Count-1);
								}
								else
								{
									newParticle = new NewPhantomUnityParticle(this);
								}

								if (newParticle != null)
								{
									newParticle.createTime = currentTime;

									// Setup position
									if (emitterType == EMITTER_TYPE_POINT)
									{
										newParticle.position = emitterLocation;
									}
									else if (emitterType == EMITTER_TYPE_CIRCLE)
									{
										// Picks a random angle and a radius between
										// emitterCircleRadius × (1 - tolerance) and the full
										// radius; radius 0.1 with tolerance 0.5 gives 0.05 to 0.1.
										float randomAngle = UnityEngine.Random.Range(0f, 2f*PI);
										float randomRad = emitterCircleRadius - UnityEngine.Random.Range(0f, emitterTolerance * emitterCircleRadius);
										PhantomPoint rotationPoint = new PhantomPoint(randomRad, 0);
										rotationPoint = rotationPoint.RotateAroundPoint(new PhantomPoint(0, 0), randomAngle);


										// Scales the vertical part by width / height so the ring
										// looks round in normalised coordinates on a non-square
										// resolution.
										rotationPoint.y *= (emitterResolutionWidth/emitterResolutionHeight);

										
										newParticle.position.x = emitterLocation.x + rotationPoint.x;
										newParticle.position.y = emitterLocation.y + rotationPoint.y;
									}
									else if (emitterType == EMITTER_TYPE_RECT)
									{
										// Picks a horizontal edge with probability proportional to
										// the width; a 128 × 128 rectangle gives 0.5, so each pair
										// of edges is chosen half the time.
										float percentWideEdge = emitterRectWidth / (emitterRectWidth + emitterRectHeight);
										if (UnityEngine.Random.Range(0f, 1f) < percentWideEdge)
										{
											newParticle.position.x = emitterLocation.x - emitterRectWidth/2 + UnityEngine.Random.Range(0f, emitterRectWidth);

											//moving vertically
											if (UnityEngine.Random.Range(0, 2) == 0)
											{
												//moving down
												newParticle.position.y = emitterLocation.y - emitterRectHeight/2 + UnityEngine.Random.Range(0f, emitterRectHeight / 2 * emitterTolerance);
											}
											else
											{
												//moving up
												newParticle.position.y = emitterLocation.y + emitterRectHeight / 2 - UnityEngine.Random.Range(0f, emitterRectHeight / 2 * emitterTolerance);
											}
										}
										else
										{
											newParticle.position.y = emitterLocation.y - emitterRectHeight / 2 + UnityEngine.Random.Range(0f, emitterRectHeight);

											//moving horizontally
											if (UnityEngine.Random.Range(0, 2) == 0)
											{
												//moving left
												newParticle.position.x = emitterLocation.x - emitterRectWidth / 2 + UnityEngine.Random.Range(0f, emitterRectWidth / 2 * emitterTolerance);
											}
											else
											{
												//moving right
												newParticle.position.x = emitterLocation.x + emitterRectWidth / 2 - UnityEngine.Random.Range(0f, emitterRectWidth / 2 * emitterTolerance);
											}
										}
									}

									// Setup velocity and acceleration
									if(!bUseAngleSpread)
									{
										newParticle.xVel         = UnityEngine.Random.Range(xVelMin, xVelMax);
										newParticle.yVel		 = UnityEngine.Random.Range(yVelMin, yVelMax);
									}
									else
									{
										// Derives velocity from a speed and an angle rather than
										// from separate x and y ranges.
										float RealVel = UnityEngine.Random.Range(velMin, velMax);
										if (bOutwardEmitting)
										{
											// Outward emission points the angle from the emitter
											// centre through the spawn point: the arctangent of
											// |dx| / |dy| is mapped into the right quadrant using
											// the signs of the offsets, and the result overwrites
											// the shared angleDegrees field.
											float deltaX = Mathf.Abs(emitterLocation.x - newParticle.position.x);
											float deltaY = Mathf.Abs(emitterLocation.y - newParticle.position.y);
											float tan = deltaX / deltaY;
											float angleFromTan = 180/PI * Mathf.Atan(tan);

											if (newParticle.position.x > emitterLocation.x && newParticle.position.y > emitterLocation.y) { angleFromTan = 180 - angleFromTan; }
											else if (newParticle.position.x < emitterLocation.x && newParticle.position.y > emitterLocation.y) { angleFromTan = 180 + angleFromTan; }
											else if (newParticle.position.x < emitterLocation.x && newParticle.position.y < emitterLocation.y) { angleFromTan = 360 - angleFromTan; }

											angleDegrees = angleFromTan;
										}

										// Picks an angle from the spread cone centred on
										// angleDegrees and converts it for the sin/cos pair below.
										// For angle 90 with no spread, 360 - 90 + 180 = 450°, so
										// sin = 1 and cos = 0, and the particle moves along +x.
										// For angle 0 the result is 540°, with cos = -1, so it
										// moves along -y.
										float RealAngle = 360 - (angleDegrees-spreadDegrees/2 + UnityEngine.Random.Range(0, spreadDegrees)) +180;
										RealAngle += emitterRotateRate*((currentTime - emitterStartTime)/1000);
										
										newParticle.xVel	= RealVel * Mathf.Sin(RealAngle * PI / 180);
										// The vertical component is multiplied by width / height,
										// matching the aspect correction used for circle
										// placement.
										newParticle.yVel	= RealVel * Mathf.Cos(RealAngle * PI / 180) * emitterResolutionWidth / emitterResolutionHeight;
										
										float localAccel	= UnityEngine.Random.Range(localAccelMin, localAccelMax);
										newParticle.localXAccel	= localAccel * Mathf.Sin(RealAngle * PI / 180);
										newParticle.localYAccel	= localAccel * Mathf.Cos(RealAngle * PI / 180) * emitterResolutionWidth / emitterResolutionHeight;
									}

									// World-axis acceleration is applied in both velocity modes,
									// on top of any local acceleration.
									newParticle.xAcceleration	= UnityEngine.Random.Range(xAccelMin, xAccelMax);
									newParticle.yAcceleration	= UnityEngine.Random.Range(yAccelMin, yAccelMax);

									// Setup scale
									newParticle.startScale		= UnityEngine.Random.Range(startScaleMin, startScaleMax);
									newParticle.endScale		= UnityEngine.Random.Range(endScaleMin, endScaleMax);

									// Setup rotation and rotation rate
									newParticle.startRotation	= UnityEngine.Random.Range(startRotationMin, startRotationMax);
									newParticle.rotateRate		= UnityEngine.Random.Range(rotateRateMin, rotateRateMax);

									// Setup fade amounts
									newParticle.startFade		= UnityEngine.Random.Range(startFadeMin, startFadeMax);
									newParticle.endFade			= UnityEngine.Random.Range(endFadeMin, endFadeMax);

									// Setup lifetime for the particle
									newParticle.lifetime		= UnityEngine.Random.Range(particleLifetimeMin, particleLifetimeMax);

									// Setup colors
									newParticle.startColor.r	= UnityEngine.Random.Range(startColorMin.r, startColorMax.r);

									newParticle.startColor.g	= UnityEngine.Random.Range(startColorMin.g, startColorMax.g);

									newParticle.startColor.b	= UnityEngine.Random.Range(startColorMin.b, startColorMax.b);

									newParticle.endColor.r		= UnityEngine.Random.Range(endColorMin.r, endColorMax.r);
									newParticle.endColor.g		= UnityEngine.Random.Range(endColorMin.g, endColorMax.g);
									newParticle.endColor.b		= UnityEngine.Random.Range(endColorMin.b, endColorMax.b);

									if(!fullOffset)
									{
										newParticle.position.x += xOffset;
										newParticle.position.y += yOffset;
									}

									//Wavy Motion
									newParticle.initialPosition	= newParticle.position;


									//Gravity
									if(bRelativeGravity && !fullOffset)
									{ 
										newParticle.gravityXPos = gravityXPos + xOffset;
										newParticle.gravityYPos = gravityYPos + yOffset;
									}
									else
									{
										newParticle.gravityXPos = gravityXPos;
										newParticle.gravityYPos = gravityYPos;
									}

									// Version 2 or higher uses the emitter's own resolution; older
									// data assumes a fixed resolution picked from the screen's
									// aspect ratio. That ratio must exactly equal 16:9, 4:3 or
									// 1024:680, and for any other ratio width and height are left
									// as the particle already holds them.
									if (versionNumber >= 2)
									{
										newParticle.width = particleWidthPixels/emitterResolutionWidth;
										newParticle.height = particleHeightPixels/emitterResolutionHeight;
									}
									else
									{
										//Backwards Compatibility
										if (DrawUtils.GetAspectRatio() == 16f / 9f)
										{
											newParticle.width = particleWidthPixels / 1280.0f;
											newParticle.height = particleHeightPixels / 720.0f;
										}
										else if (DrawUtils.GetAspectRatio() == 4f / 3f)
										{
											newParticle.width = particleWidthPixels / 1024.0f;
											newParticle.height = particleHeightPixels / 768.0f;
										}
										else if (DrawUtils.GetAspectRatio() == (1024f / 680f))
										{
											newParticle.width = particleWidthPixels / 1024.0f;
											newParticle.height = particleHeightPixels / 680.0f;
										}
									}

									if(bUsesTilemap)
									{
										if(bTileMapRandomFrame)
										{
											// Random frame from 0 to tilemapFrameCount - 1; with a
											// count of 0, Range(0, 0) returns 0.
											newParticle.tilemapCurrentFrame = UnityEngine.Random.Range(0, tilemapFrameCount);
										}
										else
										{
											newParticle.tilemapCurrentFrame = 0;
										}

										// New particles share the emitter's frame timer, which
										// Start sets.
										newParticle.timeSinceLastFrameUpdate = timeSinceLastFrameUpdate;
									}

									if(bUseColorGradient)
									{
										newParticle.colorIndex = UnityEngine.Random.Range(0, 128);
									}

									if(bUseOpacityGradient)
									{
										newParticle.opacityIndex = UnityEngine.Random.Range(0, 128);
									}

									if(bUseScaleGradient)
									{
										newParticle.scaleIndex = UnityEngine.Random.Range(0, 128);
									}

									if(bUsePositionGradient)
									{
										newParticle.positionIndex = UnityEngine.Random.Range(0, 128);
									}
									
									// Mark the particle as not expired
									newParticle.bExpired = false;

									// All done!
									m_vParticleRenderList.Add(newParticle);
								}
							}

							// lastEmissionTime advances only when a batch was due; this keeps the
							// start-time measurement in place until the first real batch.
							if (numberOfParticlesToEmit > 0)
							{
								lastEmissionTime = currentTime;
							}
						}
					}
				}

			}	

			// Runs even when the emitter is stopped or has not started, so existing particles keep
			// moving and expiring.
			UpdateParticles(xOffset, yOffset);
		}

		//----------------------------------------------------
		public bool IsAnimating()
		{
			if(lastEmissionTime == 0.0f || emissionDuration == 0.0f || PhantomUtil.PhantomGetTimeMS() < (emitterStartTime + emissionDuration))
           	{
				// Don't emit new particles unless the effect is active
				if(bEmitterActive)
				{
					return true;
				}
            }
			
           	if(m_vParticleRenderList.Count > 0)
			{
				return true;
			}

			return false;
		}

		//----------------------------------------------------
		public PhantomRect Intersection(PhantomRect rect1, PhantomRect rect2)
		{
			var result 	= new PhantomRect();
			result.x	= Mathf.Max(rect1.x, rect2.x);
			result.y	= Mathf.Max(rect1.y, rect2.y);

			result.w	= Mathf.Min(rect1.x + rect1.w, rect2.x + rect2.w) - result.x;
			result.h	= Mathf.Min(rect1.y + rect1.h, rect2.y + rect2.h) - result.y;

			return result;
		}

		//----------------------------------------------------
		public void Draw(bool postDraw)
		{
			var clipRect = DrawUtils.GetGameRenderer().CurrentPhantomClipRect;
			var customClipRect = bUseClipRect && bNewStyleClipRect;

			if (postDraw)
			{
				m_renderable.PostDraw(flipOffset, this, customClipRect ? cliprect : (PhantomRect?)null);
			}
			else
			{
				if (customClipRect)
				{
					var adjusted = cliprect.Clone();
					// Scales the rectangle about the 0.5 centre; x = 0.2 and w = 0.3 with scale 2
					// give (0.2 - 0.5) × 2 + 0.5 = -0.1 and w = 0.6.
					adjusted.x = (adjusted.x - .5f) * scale.x + .5f;
					adjusted.y = (adjusted.y - .5f) * scale.y + .5f;
					adjusted.w *= scale.x;
					adjusted.h *= scale.y;
					// Shifts by the last Update offsets when the rectangle is relative or when
					// fullOffset kept the offset out of particle positions.
					if (bRelativeClipRect || fullOffset)
					{
						adjusted.x += offsetX;
						adjusted.y += offsetY;
					}
					DrawUtils.SetClipRect(Intersection(adjusted, clipRect));
				}

				m_renderable.Draw(flipOffset, this);

				if (customClipRect)
				{
					// Restores the rectangle captured before drawing; this must follow the draw
					// call.
					DrawUtils.SetClipRect(clipRect);
				}
			}
		}

		//----------------------------------------------------
		public void UpdateParticles(float xOffset, float yOffset)
		{
			int index=0;

			while(index<m_vParticleRenderList.Count)
			{
				if(m_vParticleRenderList[index] != null)
				{
					// Let the particle update("fade-in" and update "fade-out")
					m_vParticleRenderList[index].Update();

					if(m_vParticleRenderList[index].bExpired)
					{
						RemoveParticle(index);
					}
					else
					{
						index++;
					}
				}
				else
				{
					index++;
				}
			}
		}

		//----------------------------------------------------
		public PhantomPoint ConvertScreenSpacePointToWorldSpace(PhantomPoint point)
		{
			// Maps 0 to 1 screen space, with y pointing down, to -1 to 1 space with y pointing up;
			// (0.25, 0.25) becomes (-0.5, 0.5).
			return new PhantomPoint(point.x*2-1, point.y*(-2)+1);
		}

		//----------------------------------------------------
		public void RemoveParticle(int index)
		{
			particlePool.Add(m_vParticleRenderList[index]);
			m_vParticleRenderList.RemoveAt(index);
		}

		//----------------------------------------------------
		public void RotateRectAroundPoint(float rotate, PhantomPoint center, PhantomPoint[] points)
		{
			// Delegates to the owning particle system, passing this emitter along.
			parent.RotateRectAroundPoint(this, rotate, center, points);
		}

		//----------------------------------------------------
		public void Flip(bool horizontal, bool vertical)
		{
			flipOffset = new Vector2(horizontal ? m_renderable.ScreenSize.x : 0f, vertical ? -m_renderable.ScreenSize.y : 0f);
			m_renderable.Transform.localScale = new Vector3((horizontal ? -1f : 1f) * Mathf.Abs(m_renderable.Transform.localScale.x), (vertical ? -1f : 1f) * Mathf.Abs(m_renderable.Transform.localScale.y), 1f);
        }
	}
}
