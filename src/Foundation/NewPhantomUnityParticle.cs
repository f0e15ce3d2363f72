/*
 * The particle keeps its own state but reads every switch and constant from its parent emitter on
 * each Update, so a change to the emitter acts on live particles at once. createTime, lifetime and
 * the start and end values must be set before Update runs. colorIndex, scaleIndex, opacityIndex
 * and positionIndex pick the row of each emitter gradient that this particle follows. position
 * holds the integrated motion, while offset holds the wave and gradient displacement, kept apart
 * from it.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// One particle of a NewPhantomParticleEmitter. Update moves it by its velocity and
    /// accelerations (and toward the emitter's gravity well), wobbles it when the emitter is wavy,
    /// blends scale, fade, colour and rotation from start to end over its lifetime (or reads them
    /// from the emitter's gradients), steps its tile-map frame, and marks it expired when its
    /// lifetime is over. Times are in milliseconds, velocities in screen units per second.
    /// </summary>
    public class NewPhantomUnityParticle
    {
        public bool bExpired;
        public PhantomPoint position;
        public PhantomPoint initialPosition;
        public PhantomPoint offset;
        public PhantomColor color;
        public PhantomColor startColor;
        public PhantomColor endColor;
        public float createTime;
        public float lifetime;
        public float width;
        public float height;
        public float scale;
        public float startScale;
        public float endScale;
        public float fade;
        public float startFade;
        public float endFade;
        public float rotate;
        public float startRotation;
        public float rotateRate;
        public float xVel;
        public float yVel;
        public float xAcceleration;
        public float yAcceleration;
        public float localXAccel;
        public float localYAccel;
        public float gravityXPos;
        public float gravityYPos;
        public float timeSinceLastFrameUpdate;
        public int tilemapCurrentFrame;
        public int colorIndex;
        public int opacityIndex;
        public int scaleIndex;
        public int positionIndex;

        private NewPhantomParticleEmitter parent;
        /// <summary>
        /// This starts at 0, and the Max with createTime makes the first step count from creation.
        /// </summary>
        private float lastUpdateTime;

        public NewPhantomUnityParticle(NewPhantomParticleEmitter parent)
        {
            this.parent = parent;
            color = new PhantomColor(1f, 1f, 1f, 1f);
            startColor = color;
            endColor = color;
        }

        public void Update()
        {
            float now = PhantomUtil.PhantomGetTimeMS();
            float age = now - createTime;
            // The particle expires before it moves on its last call. A lifetime of 0 expires at
            // once, which also keeps age / lifetime from dividing by zero.
            if (age >= lifetime)
            {
                bExpired = true;
                return;
            }
            // For example, with createTime 1000 and a first Update at 1016, dt is (1016 - 1000) /
            // 1000 = 0.016 seconds.
            float dt = (now - Mathf.Max(lastUpdateTime, createTime)) / 1000f;
            lastUpdateTime = now;
            // t runs from 0 up to just under 1, because age is below lifetime here.
            float t = age / lifetime;

            // Velocity changes before position, so this step's acceleration already moves the
            // particle.
            xVel += (xAcceleration + localXAccel) * dt;
            yVel += (yAcceleration + localYAccel) * dt;
            if (parent.bUseGravity)
            {
                float dx = gravityXPos - position.x;
                float dy = gravityYPos - position.y;
                float distance = Mathf.Sqrt(dx * dx + dy * dy);
                // Inside gravityRadius, a black-hole emitter swallows the particle.
                if (distance < parent.gravityRadius && parent.bBlackHole)
                {
                    bExpired = true;
                    return;
                }
                if (distance > 0f)
                {
                    // The distance is held to at least gravityRadius, so the pull cannot blow up
                    // near the centre. With strength 100, radius 10, power 2 and distance 5, the
                    // pull is 100 / 10^2 = 1. The dx and dy terms divided by distance give the
                    // direction, and the check above prevents dividing by zero.
                    float pull = parent.gravityStrength / Mathf.Pow(Mathf.Max(distance, parent.gravityRadius), parent.gravityPower);
                    xVel += dx / distance * pull * dt;
                    yVel += dy / distance * pull * dt;
                }
            }
            position.x += xVel * dt;
            position.y += yVel * dt;
            if (parent.bWavy && parent.period > 0f)
            {
                // Age and period are both in milliseconds. With period 1000 and age 250 the sine
                // is 1, so offset.x equals amplitude.
                offset.x = parent.amplitude * Mathf.Sin(2f * Mathf.PI * age / parent.period);
            }
            if (parent.bUsePositionGradient)
            {
                offset.y = Gradient(parent.positionGradient, positionIndex, t);
            }

            scale = parent.bUseScaleGradient ? Gradient(parent.scaleGradient, scaleIndex, t) : Mathf.Lerp(startScale, endScale, t);
            fade = parent.bUseOpacityGradient ? Gradient(parent.opacityGradient, opacityIndex, t) : Mathf.Lerp(startFade, endFade, t);
            if (parent.bUseColorGradient)
            {
                // The modulo wraps an index larger than the gradient's row count back into its
                // rows.
                color = parent.colorGradient[colorIndex % parent.colorGradient.GetLength(0), Step(parent.colorGradient.GetLength(1), t)];
            }
            else
            {
                // Alpha stays 1 here, because transparency is carried by fade.
                color = new PhantomColor(Mathf.Lerp(startColor.r, endColor.r, t), Mathf.Lerp(startColor.g, endColor.g, t), Mathf.Lerp(startColor.b, endColor.b, t), 1f);
            }
            // With no x velocity and a negative yVel this gives 0 degrees, and moving in +x alone
            // gives 90 degrees.
            rotate = parent.bMatchRotationToDirection ? Mathf.Atan2(xVel, -yVel) * Mathf.Rad2Deg : startRotation + rotateRate * age / 1000f;

            // timeSinceLastFrameUpdate is compared as a time stamp. The frame advances at most
            // once per call, when tileMapUpdateInterval milliseconds have passed since it was set.
            if (parent.bUsesTilemap && parent.tilemapFrameCount > 0 && now - timeSinceLastFrameUpdate >= parent.tileMapUpdateInterval)
            {
                // After the last frame it wraps back to 0.
                tilemapCurrentFrame = (tilemapCurrentFrame + 1) % parent.tilemapFrameCount;
                timeSinceLastFrameUpdate = now;
            }
        }

        /// <summary>
        /// A gradient has one row per index and its steps over the lifetime in the second
        /// dimension.
        /// </summary>
        private static float Gradient(float[,] gradient, int index, float t)
        {
            return gradient[index % gradient.GetLength(0), Step(gradient.GetLength(1), t)];
        }

        private static int Step(int steps, float t)
        {
            // With 4 steps and t 0.6, (int)2.4 picks step 2. The Min keeps a t of 1 on the last
            // step, 3.
            return Mathf.Min(steps - 1, (int)(t * steps));
        }
    }
}
