/*
 * Wraps one drawable (a texture, tile map, animating tile map, text or particle system) with
 * position, scale, rotation, fade and colour, and animates those values through a queue of timed
 * actions. The Queue methods append QueuedAction records stamped with absolute game clock times.
 * UpdateAllObjects walks a weak registry of every sprite and calls Update, which applies each due
 * action at its current progress and drops it once it is complete. Draw then builds a
 * RenderTransform from the current state, folds in the optional modifier transform, and passes it
 * to the one drawable that is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A drawable (texture, tile map at its current tile, animating tile map, text or particle
    /// system) with a mid position, scale,
    /// rotation in degrees (clockwise), fade and colour, and a queue of actions stamped with game
    /// clock times (PhantomUtil.PhantomGetTimeMS). Update applies every action whose time has come
    /// and drops it once its duration has passed, leaving the end value.
    /// </summary>
    public class PhantomSprite
    {
        /// <summary>
        /// One timed change. Which fields matter depends on type. Start is an absolute time on the
        /// PhantomUtil.PhantomGetTimeMS clock, not an offset from when the action was queued, and
        /// duration is in the same milliseconds.
        /// </summary>
        private class QueuedAction
        {
            public PhantomSpriteQueuedActionTypes type;
            public float start;
            public float duration;
            /// <summary>
            /// NaN: taken from the sprite when the action starts.
            /// </summary>
            public float from;
            /// <summary>
            /// The target value. For a skewed parabola it holds the skew, and for a tile map
            /// animation it holds the tile the animation ends on.
            /// </summary>
            public float to;
            /// <summary>
            /// Start point of a move or parabola. When from is NaN, Apply overwrites it with the
            /// sprite's position on the action's first step.
            /// </summary>
            public PhantomPoint fromPoint;
            public PhantomPoint toPoint;
            /// <summary>
            /// Holds the visibility for SET_VISIBLE, looping for PLAY_SOUND and FADE_IN_SOUND, and
            /// stop-at-end for FADE_OUT_SOUND.
            /// </summary>
            public bool flag;
            public PhantomSpriteInterpolationCurveTypes curve;
            public float curveExponent;
            public float curveWeight;
            /// <summary>
            /// Becomes true after the first Apply, so a sound fade-in sets its opening volume and
            /// starts its sample only once.
            /// </summary>
            public bool started;
            public PhantomTexture texture;
            public PhantomSample sample;
            public string text;
            public PhantomColor fromColor;
            public PhantomColor toColor;
        }

        private PhantomTexture texture;
        private PhantomTileMap tileMap;
        /// <summary>
        /// Read only when a plain tile map is drawn. It is written by SetCurrentTile and by
        /// TILE_MAP_ANIMATION actions.
        /// </summary>
        private int currentTile;
        private AnimatingTileMap animatingTileMap;
        private PhantomText text;
        private PhantomParticleSystem particleSystem;

        private PhantomPoint midPosition = new PhantomPoint(0.5f, 0.5f);
        private PhantomColor color = new PhantomColor(1f, 1f, 1f, 1f);
        /// <summary>
        /// Multiplies the colour's alpha at Draw. At zero or below, Draw skips the sprite entirely.
        /// </summary>
        private float fade = 1f;
        /// <summary>
        /// Goes into the RenderTransform's constructor. xScale and yScale are set per axis beside
        /// it, and no queued action changes them.
        /// </summary>
        private float scale = 1f;
        private float xScale = 1f;
        private float yScale = 1f;
        private float rotation;
        private bool visible = true;
        private bool additive;
        private RenderTransform modifier;
        /// <summary>
        /// Kept in the order actions were queued. Update walks it from the front, so when two
        /// running actions write the same property in one pass, the one queued later is written
        /// last and wins.
        /// </summary>
        private List<QueuedAction> actions = new List<QueuedAction>();

        /// <summary>
        /// Every sprite, held weakly, so the slot steps their queues each frame (those no one holds
        /// are let go).
        /// </summary>
        private static List<WeakReference<PhantomSprite>> allSprites = new List<WeakReference<PhantomSprite>>();

        /// <summary>
        /// Draws nothing; used as a timer for its action queue.
        /// </summary>
        public PhantomSprite()
        {
            // Every constructor chains to this one, so each sprite is registered exactly once.
            allSprites.Add(new WeakReference<PhantomSprite>(this));
        }

        /// <summary>
        /// Steps the action queue of every sprite once.
        /// </summary>
        public static void UpdateAllObjects()
        {
            // Prunes references whose sprite has been collected before stepping, so the list
            // doesn't grow without bound.
            allSprites.RemoveAll(r => !r.TryGetTarget(out PhantomSprite s));
            // Iterates over a snapshot copy, so a sprite constructed during some sprite's Update
            // can add itself to allSprites without breaking the foreach.
            foreach (WeakReference<PhantomSprite> reference in allSprites.ToArray())
            {
                if (reference.TryGetTarget(out PhantomSprite sprite))
                {
                    sprite.Update();
                }
            }
        }

        public PhantomSprite(PhantomTexture texture)
            : this()
        {
            this.texture = texture;
        }

        public PhantomSprite(PhantomTileMap tileMap)
            : this()
        {
            this.tileMap = tileMap;
        }

        public PhantomSprite(AnimatingTileMap animatingTileMap)
            : this()
        {
            this.animatingTileMap = animatingTileMap;
        }

        public PhantomSprite(PhantomParticleSystem particleSystem)
            : this()
        {
            this.particleSystem = particleSystem;
        }

        public PhantomSprite(string text, PhantomFont font)
            : this()
        {
            // The PhantomText created here registers itself in PhantomText's own list, which lays
            // out its characters each frame.
            CreateFromText(text, font);
        }

        /// <summary>
        /// The sprite draws this from now on instead of what it drew before.
        /// </summary>
        private void SetDrawable(PhantomTexture newTexture, PhantomTileMap newTileMap, AnimatingTileMap newAnimatingTileMap, PhantomText newText)
        {
            texture = newTexture;
            tileMap = newTileMap;
            animatingTileMap = newAnimatingTileMap;
            text = newText;
            // Clears the particle system on every call. SetParticleSystem sets it again right
            // after this call.
            particleSystem = null;
        }

        public void CreateFromPhantomTexture(PhantomTexture newTexture)
        {
            SetDrawable(newTexture, null, null, null);
        }

        public void CreateFromTileMap(PhantomTileMap newTileMap)
        {
            SetDrawable(null, newTileMap, null, null);
        }

        public void CreateFromAnimatingTileMap(AnimatingTileMap newAnimatingTileMap)
        {
            SetDrawable(null, null, newAnimatingTileMap, null);
        }

        public void CreateFromText(string newText, PhantomFont font)
        {
            // Builds a new PhantomText each time, so alignment, maximum width and
            // keep-between-scenes settings made on the old text object are lost and reset to its
            // defaults (centre and middle aligned).
            SetDrawable(null, null, null, new PhantomText(font));
            text.SetText(newText);
        }

        /// <summary>
        /// This and the other Set methods below are plain aliases of the matching CreateFrom
        /// method. Each replaces the whole drawable.
        /// </summary>
        public void SetPhantomTexture(PhantomTexture newTexture)
        {
            CreateFromPhantomTexture(newTexture);
        }

        public void SetPhantomTileMap(PhantomTileMap newTileMap)
        {
            CreateFromTileMap(newTileMap);
        }

        public void SetAnimatingTileMap(AnimatingTileMap newAnimatingTileMap)
        {
            CreateFromAnimatingTileMap(newAnimatingTileMap);
        }

        public void SetParticleSystem(PhantomParticleSystem newParticleSystem)
        {
            // Drops texture, tile maps and text first, so the particle system is the only drawable
            // left.
            SetDrawable(null, null, null, null);
            particleSystem = newParticleSystem;
        }

        public void Update()
        {
            // Time is read once, so every action stepped in this pass sees the same now.
            float now = PhantomUtil.PhantomGetTimeMS();
            for (int i = 0; i < actions.Count; )
            {
                QueuedAction action = actions[i];
                // An action that is not yet due stays queued untouched. Later actions are still
                // checked, because the queue isn't sorted by start.
                if (now < action.start)
                {
                    i++;
                    continue;
                }
                // A duration of zero or less gives progress 1, so an instant action applies once
                // and is dropped. An Update that runs late clamps to 1 and leaves the end value.
                // Example: start 1000, duration 400, now 1100 gives progress 0.25.
                float progress = action.duration <= 0f ? 1f : Mathf.Clamp01((now - action.start) / action.duration);
                Apply(action, progress);
                if (progress >= 1f)
                {
                    // i is not advanced, because RemoveAt shifts the next action into slot i.
                    actions.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            // Runs after the actions, so a START_ANIMATION or STOP_ANIMATION applied in this pass
            // already holds when the animating map advances.
            if (animatingTileMap != null)
            {
                animatingTileMap.Update();
            }
        }

        private void Apply(QueuedAction action, float progress)
        {
            switch (action.type)
            {
                case PhantomSpriteQueuedActionTypes.FADE:
                    // Captures the fade level on the first step and stores it in from, so later
                    // steps keep interpolating from the same starting value.
                    if (float.IsNaN(action.from))
                    {
                        action.from = fade;
                    }
                    fade = Mathf.Lerp(action.from, action.to, progress);
                    break;
                case PhantomSpriteQueuedActionTypes.MOVE:
                case PhantomSpriteQueuedActionTypes.SKEWED_PARABOLA:
                    if (float.IsNaN(action.from))
                    {
                        // Captures the position once. Setting from to 0 clears the NaN, so later
                        // steps keep this start point instead of chasing the moving sprite.
                        action.fromPoint = midPosition;
                        action.from = 0f;
                    }
                    // A parabola's to is its skew: the arc's height off the straight path at its
                    // middle (a move's is 0).
                    midPosition = new PhantomPoint(Mathf.Lerp(action.fromPoint.x, action.toPoint.x, progress), Mathf.Lerp(action.fromPoint.y, action.toPoint.y, progress) + action.to * 4f * progress * (1f - progress));
                    break;
                case PhantomSpriteQueuedActionTypes.SCALE:
                    // Unlike fade and moves, scale has no NaN capture. Its from value is always
                    // given when the action is queued.
                    scale = Mathf.Lerp(action.from, action.to, progress);
                    break;
                case PhantomSpriteQueuedActionTypes.ROTATE:
                    // The only action here that is shaped by Curve. Example: 0 to 90 degrees with
                    // EXPONENTIAL, exponent 2 and weight 1, at p = 0.5, gives 90 × 0.25 = 22.5
                    // degrees.
                    rotation = action.from + (action.to - action.from) * Curve(action, progress);
                    break;
                case PhantomSpriteQueuedActionTypes.SET_VISIBLE:
                    // Queued with no duration, so it applies once and is dropped in the same pass.
                    visible = action.flag;
                    break;
                case PhantomSpriteQueuedActionTypes.START_ANIMATION:
                    // Starts whichever of the two is present. A sprite with neither is left
                    // unchanged.
                    if (animatingTileMap != null)
                    {
                        animatingTileMap.StartAnimating();
                    }
                    if (particleSystem != null)
                    {
                        particleSystem.Start();
                    }
                    break;
                case PhantomSpriteQueuedActionTypes.STOP_ANIMATION:
                    if (animatingTileMap != null)
                    {
                        animatingTileMap.StopAnimating();
                    }
                    if (particleSystem != null)
                    {
                        particleSystem.Stop();
                    }
                    break;
                case PhantomSpriteQueuedActionTypes.KILL_PARTICLES:
                    if (particleSystem != null)
                    {
                        particleSystem.KillAll();
                    }
                    break;
                case PhantomSpriteQueuedActionTypes.TILE_MAP_ANIMATION:
                    int steps = (int)Mathf.Abs(action.to - action.from);
                    // Each tile gets an equal 1/(steps + 1) share of the duration, and Min holds
                    // the last tile at p = 1. Example: from 3 to 6 gives steps 3. At p = 0.5,
                    // (int)(0.5 × 4) = 2, so the tile is 5. At p = 1 it is min(3, 4) = 3, so the
                    // tile is 6. When to is below from, the direction is −1.
                    currentTile = (int)action.from + (action.to < action.from ? -1 : 1) * Mathf.Min(steps, (int)(progress * (steps + 1)));
                    break;
                case PhantomSpriteQueuedActionTypes.CHANGE_TEXT:
                    // Needs the sprite to be drawing text, because SetText goes straight to the
                    // text object.
                    SetText(action.text);
                    break;
                case PhantomSpriteQueuedActionTypes.CHANGE_TEXTURE:
                    // Replaces the whole drawable, so a tile map, text or particle system the
                    // sprite had stops being drawn.
                    CreateFromPhantomTexture(action.texture);
                    break;
                case PhantomSpriteQueuedActionTypes.COLOR_SHIFT:
                    color = new PhantomColor(Mathf.Lerp(action.fromColor.r, action.toColor.r, progress), Mathf.Lerp(action.fromColor.g, action.toColor.g, progress), Mathf.Lerp(action.fromColor.b, action.toColor.b, progress), Mathf.Lerp(action.fromColor.a, action.toColor.a, progress));
                    break;
                case PhantomSpriteQueuedActionTypes.PLAY_SOUND:
                    // The flag carries loop. With no duration this runs on one pass only.
                    action.sample.Play(action.flag);
                    break;
                case PhantomSpriteQueuedActionTypes.STOP_SOUND:
                    action.sample.Stop();
                    break;
                case PhantomSpriteQueuedActionTypes.FADE_IN_SOUND:
                case PhantomSpriteQueuedActionTypes.FADE_OUT_SOUND:
                    bool fadeIn = action.type == PhantomSpriteQueuedActionTypes.FADE_IN_SOUND;
                    // Only a fade-in starts playback, at its opening volume on its first step. A
                    // fade-out assumes the sample is already playing.
                    if (!action.started && fadeIn)
                    {
                        action.sample.SetVolume(action.from);
                        action.sample.Play(action.flag);
                    }
                    // Example: a fade-in from 0.25 to 1 at p = 0.5 sets the volume to 0.625.
                    action.sample.SetVolume(Mathf.Lerp(action.from, action.to, progress));
                    // The sample is stopped only at the end of a fade-out, and only when the queue
                    // call asked for it.
                    if (progress >= 1f && !fadeIn && action.flag)
                    {
                        action.sample.Stop();
                    }
                    break;
            }
            // Set for every action type, not just sound fades.
            action.started = true;
        }

        /// <summary>
        /// EXPONENTIAL starts slow (progress to the power of the exponent), SWAPPED_EXPONENTIAL
        /// ends slow (the mirror of it); the weight blends the curve with a straight line.
        /// </summary>
        private static float Curve(QueuedAction action, float progress)
        {
            float curved;
            switch (action.curve)
            {
                case PhantomSpriteInterpolationCurveTypes.EXPONENTIAL:
                    curved = Mathf.Pow(progress, action.curveExponent);
                    break;
                case PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL:
                    curved = 1f - Mathf.Pow(1f - progress, action.curveExponent);
                    break;
                default:
                    // NONE and any other value give plain linear progress, and the exponent and
                    // weight are ignored.
                    return progress;
            }
            // Weight 1 gives the pure curve and weight 0 gives a straight line. Example:
            // EXPONENTIAL with exponent 2 at p = 0.5 gives curved = 0.25. With weight 0.5 the
            // result is 0.5 + (0.25 − 0.5) × 0.5 = 0.375.
            return progress + (curved - progress) * action.curveWeight;
        }

        private void Queue(PhantomSpriteQueuedActionTypes type, float start, float duration, float from, float to)
        {
            actions.Add(new QueuedAction { type = type, start = start, duration = duration, from = from, to = to });
        }

        public bool ActionsComplete()
        {
            // Actions not yet due count as pending, so this stays false until the last queued
            // action has finished.
            return actions.Count == 0;
        }

        public bool ActionsQueueEmpty()
        {
            return ActionsComplete();
        }

        public void ClearActionsQueue()
        {
            // Drops both running and pending actions. Every property stays where it was last
            // applied, so a half-finished fade or sound fade is left at its partial value.
            actions.Clear();
        }

        /// <summary>
        /// Does nothing but keep the queue busy until start + duration.
        /// </summary>
        public void QueueDummyAction(float start, float duration)
        {
            // DUMMY_ACTION has no case in Apply. It changes nothing and only counts in
            // ActionsComplete until it ends.
            Queue(PhantomSpriteQueuedActionTypes.DUMMY_ACTION, start, duration, 0f, 0f);
        }

        public void QueueFade(float when, float startFade, float endFade, float duration)
        {
            Queue(PhantomSpriteQueuedActionTypes.FADE, when, duration, startFade, endFade);
        }

        /// <summary>
        /// Fades from whatever the fade level is when the action starts.
        /// </summary>
        public void QueueFade(float when, float endFade, float duration)
        {
            // NaN tells Apply to take the start value from the sprite's fade level when the action
            // begins.
            Queue(PhantomSpriteQueuedActionTypes.FADE, when, duration, float.NaN, endFade);
        }

        public void QueueFadeFromCurrent(float when, float endFade, float duration)
        {
            QueueFade(when, endFade, duration);
        }

        /// <summary>
        /// Moves from wherever the sprite is when the move starts.
        /// </summary>
        public void QueueMoveFromCurrentPosition(float when, PhantomPoint end, float duration)
        {
            // The NaN in from tells Apply to fill fromPoint with the sprite's position on the
            // first step.
            actions.Add(new QueuedAction { type = PhantomSpriteQueuedActionTypes.MOVE, start = when, duration = duration, from = float.NaN, toPoint = end });
        }

        public void QueueMove(float when, PhantomPoint end, float duration)
        {
            QueueMoveFromCurrentPosition(when, end, duration);
        }

        public void QueueMove(float when, PhantomPoint start, PhantomPoint end, float duration)
        {
            QueueMove(when, start, end, duration, PhantomSpriteInterpolationCurveTypes.NONE, 1f, 1f);
        }

        public void QueueMove(float when, PhantomPoint start, PhantomPoint end, float duration, PhantomSpriteInterpolationCurveTypes curve, float curveExponent, float curveWeight)
        {
            actions.Add(new QueuedAction { type = PhantomSpriteQueuedActionTypes.MOVE, start = when, duration = duration, fromPoint = start, toPoint = end, curve = curve, curveExponent = curveExponent, curveWeight = curveWeight });
        }

        /// <summary>
        /// Moves from start to end on an arc skew off the straight path at its middle (y down, so
        /// a negative skew arcs up).
        /// </summary>
        public void QueueSkewedParabola(float when, PhantomPoint start, PhantomPoint end, float skew, float duration)
        {
            // The skew is carried in the action's to field, which Apply adds as the arc offset.
            actions.Add(new QueuedAction { type = PhantomSpriteQueuedActionTypes.SKEWED_PARABOLA, start = when, duration = duration, fromPoint = start, toPoint = end, to = skew });
        }

        public void QueueSkewedParabola(float when, PhantomPoint end, float skew, float duration)
        {
            actions.Add(new QueuedAction { type = PhantomSpriteQueuedActionTypes.SKEWED_PARABOLA, start = when, duration = duration, from = float.NaN, toPoint = end, to = skew });
        }

        /// <summary>
        /// speed is in screen units per second; returns the move's duration in milliseconds.
        /// </summary>
        public float QueueMoveAtSpeed(float when, PhantomPoint start, PhantomPoint end, float speed)
        {
            float dx = end.x - start.x;
            float dy = end.y - start.y;
            // Duration is distance / speed × 1000. Example: from (0, 0) to (0.3, 0.4) is a
            // distance of 0.5, so a speed of 0.25 gives 2000 ms. Speed must be above zero. Zero
            // gives an infinite duration, and the move never progresses or leaves the queue.
            float duration = Mathf.Sqrt(dx * dx + dy * dy) / speed * 1000f;
            QueueMove(when, start, end, duration);
            return duration;
        }

        /// <summary>
        /// From the sprite's position as it stands when the move is queued.
        /// </summary>
        public float QueueMoveAtSpeed(float when, PhantomPoint end, float speed)
        {
            // A move still pending in the queue is not accounted for, so this move's start and
            // duration come from where the sprite stands right now.
            return QueueMoveAtSpeed(when, GetMidPosition(), end, speed);
        }

        public void QueueScale(float when, float startScale, float endScale, float duration)
        {
            Queue(PhantomSpriteQueuedActionTypes.SCALE, when, duration, startScale, endScale);
        }

        /// <summary>
        /// Grows from startScale to peakScale by firstPeak, then bounces on endScale, each
        /// overshoot half the one before, to rest on endScale at end.
        /// </summary>
        public void QueueScaleBounce(float start, float end, float firstPeak, float startScale, float endScale, float peakScale, int bounces)
        {
            QueueScale(start, startScale, peakScale, firstPeak - start);
            // The time after the first peak is split into 2 × bounces − 1 equal legs: one fall per
            // bounce, plus a rise between falls. Example: start 0, firstPeak 200, end 1000, scales
            // 0 → 1.5 → 1, bounces 3 gives step = 800 / 5 = 160. That produces 1.5→1 at 200,
            // 1→1.25 at 360, 1.25→1 at 520, 1→1.125 at 680, and 1.125→1 at 840, ending at 1000.
            float step = (end - firstPeak) / (2 * bounces - 1);
            float when = firstPeak;
            // The loop's increment halves the overshoot above endScale after each fall. With
            // bounces 0 the body never runs, and only the first grow is queued.
            for (int i = 0; i < bounces; i++, peakScale = endScale + (peakScale - endScale) * 0.5f)
            {
                QueueScale(when, peakScale, endScale, step);
                when += step;
                if (i < bounces - 1)
                {
                    QueueScale(when, endScale, endScale + (peakScale - endScale) * 0.5f, step);
                    when += step;
                }
            }
        }

        public void QueueVisible(float when, bool bVisible)
        {
            // With no duration, the change happens once on the first pass at or after when.
            actions.Add(new QueuedAction { type = PhantomSpriteQueuedActionTypes.SET_VISIBLE, start = when, flag = bVisible });
        }

        public void QueueRotation(float when, float duration, float startDegrees, float endDegrees)
        {
            QueueRotation(when, duration, startDegrees, endDegrees, PhantomSpriteInterpolationCurveTypes.NONE, 1f, 1f);
        }

        public void QueueRotation(float when, float duration, float startDegrees, float endDegrees, PhantomSpriteInterpolationCurveTypes curve, float curveExponent, float curveWeight)
        {
            actions.Add(new QueuedAction { type = PhantomSpriteQueuedActionTypes.ROTATE, start = when, duration = duration, from = startDegrees, to = endDegrees, curve = curve, curveExponent = curveExponent, curveWeight = curveWeight });
        }

        public void QueueStartAnimation(float when)
        {
            // Applies to whichever animating tile map or particle system the sprite holds at the
            // time the action runs.
            Queue(PhantomSpriteQueuedActionTypes.START_ANIMATION, when, 0f, 0f, 0f);
        }

        public void QueueStopAnimation(float when)
        {
            Queue(PhantomSpriteQueuedActionTypes.STOP_ANIMATION, when, 0f, 0f, 0f);
        }

        public void QueueKillParticles(float when)
        {
            Queue(PhantomSpriteQueuedActionTypes.KILL_PARTICLES, when, 0f, 0f, 0f);
        }

        /// <summary>
        /// Steps the tile map's tiles first to last at fps, leaving the last one shown.
        /// </summary>
        public void QueueTileMapAnimation(float when, int firstTile, int lastTile, float fps)
        {
            // Duration gives each tile one frame at fps. Example: tiles 0 to 11 at 24 fps makes 12
            // / 24 × 1000 = 500 ms. lastTile is expected to be at least firstTile.
            Queue(PhantomSpriteQueuedActionTypes.TILE_MAP_ANIMATION, when, (lastTile - firstTile + 1) / fps * 1000f, firstTile, lastTile);
        }

        /// <summary>
        /// Steps the tiles first to loopEndTile, then loopBackToTile to loopEndTile loops more
        /// times, then on to lastTile (the curve shapes nothing in a stepped animation).
        /// </summary>
        public void QueueTileMapAnimation(float when, int firstTile, int lastTile, float fps, int loops, int loopEndTile, int loopBackToTile, PhantomSpriteInterpolationCurveTypes curve, float curveExponent, float curveWeight)
        {
            QueueTileMapAnimation(when, firstTile, loopEndTile, fps);
            // Every segment starts exactly where the previous one ends. Example: first 0, loopEnd
            // 5, loopBack 2, loops 2, last 8 at 10 fps queues 0–5 at +0 (600 ms), 2–5 at +600 and
            // again at +1000 (400 ms each), then 6–8 at +1400 (300 ms).
            when += (loopEndTile - firstTile + 1) / fps * 1000f;
            for (int i = 0; i < loops; i++, when += (loopEndTile - loopBackToTile + 1) / fps * 1000f)
            {
                QueueTileMapAnimation(when, loopBackToTile, loopEndTile, fps);
            }
            QueueTileMapAnimation(when, loopEndTile + 1, lastTile, fps);
        }

        public void QueueChangeText(float when, string newText)
        {
            actions.Add(new QueuedAction { type = PhantomSpriteQueuedActionTypes.CHANGE_TEXT, start = when, text = newText });
        }

        /// <summary>
        /// Steps the tile map's tiles last to first at fps, leaving the first one shown.
        /// </summary>
        public void QueueBackwardsTileMapAnimation(float when, int firstTile, int lastTile, float fps)
        {
            // Swapping from and to makes to fall below from, so Apply steps downward. The duration
            // matches the forward version.
            Queue(PhantomSpriteQueuedActionTypes.TILE_MAP_ANIMATION, when, (lastTile - firstTile + 1) / fps * 1000f, lastTile, firstTile);
        }

        public void QueueChangeTexture(float when, PhantomTexture newTexture)
        {
            actions.Add(new QueuedAction { type = PhantomSpriteQueuedActionTypes.CHANGE_TEXTURE, start = when, texture = newTexture });
        }

        public void QueueColorShift(float when, PhantomColor startColor, PhantomColor endColor, float duration)
        {
            actions.Add(new QueuedAction { type = PhantomSpriteQueuedActionTypes.COLOR_SHIFT, start = when, duration = duration, fromColor = startColor, toColor = endColor });
        }

        public void QueuePlaySound(float when, PhantomSample sample)
        {
            QueuePlaySound(when, sample, false);
        }

        public void QueuePlaySound(float when, PhantomSample sample, bool loop)
        {
            actions.Add(new QueuedAction { type = PhantomSpriteQueuedActionTypes.PLAY_SOUND, start = when, sample = sample, flag = loop });
        }

        public void QueueStopSound(float when, PhantomSample sample)
        {
            actions.Add(new QueuedAction { type = PhantomSpriteQueuedActionTypes.STOP_SOUND, start = when, sample = sample });
        }

        /// <summary>
        /// Starts the sample at startVolumePercent of full volume and raises it to full.
        /// </summary>
        public void QueueFadeInSound(float when, float duration, PhantomSample sample, bool loop, int startVolumePercent)
        {
            // The percentage becomes a fraction of full volume. Example: 25 gives a starting
            // volume of 0.25, rising to 1.
            actions.Add(new QueuedAction { type = PhantomSpriteQueuedActionTypes.FADE_IN_SOUND, start = when, duration = duration, sample = sample, flag = loop, from = startVolumePercent / 100f, to = 1f });
        }

        /// <summary>
        /// Lowers the sample to silence, then stops it when bStop.
        /// </summary>
        public void QueueFadeOutSound(float when, float duration, PhantomSample sample, bool bStop)
        {
            // Always fades from full volume, whatever the sample's current level is.
            actions.Add(new QueuedAction { type = PhantomSpriteQueuedActionTypes.FADE_OUT_SOUND, start = when, duration = duration, sample = sample, flag = bStop, from = 1f, to = 0f });
        }

        public void SetCurrentTile(int tile)
        {
            currentTile = tile;
        }

        public int GetCurrentTile()
        {
            return currentTile;
        }

        public int GetNumberOfTiles()
        {
            // Counts frames only for a plain tile map. An animating tile map or any other drawable
            // gives 0.
            return tileMap != null ? tileMap.GetNumFrames() : 0;
        }

        public void SetAdditive(bool bAdditive)
        {
            additive = bAdditive;
        }

        public AnimatingTileMap GetAnimatingTileMap()
        {
            return animatingTileMap;
        }

        public void SetMidPosition(PhantomPoint p)
        {
            midPosition = p;
        }

        public void SetMidPosition(float x, float y)
        {
            midPosition = new PhantomPoint(x, y);
        }

        public PhantomPoint GetMidPosition()
        {
            return midPosition;
        }

        public void SetColor(PhantomColor newColor)
        {
            color = newColor;
        }

        public void SetFadeLevel(float newFade)
        {
            fade = newFade;
        }

        public float GetFadeLevel()
        {
            return fade;
        }

        public void SetScale(float newScale)
        {
            scale = newScale;
        }

        public float GetScale()
        {
            return scale;
        }

        public void SetXScale(float newScale)
        {
            xScale = newScale;
        }

        public void SetYScale(float newScale)
        {
            yScale = newScale;
        }

        public void SetRotation(float degrees)
        {
            rotation = degrees;
        }

        public float GetRotation()
        {
            return rotation;
        }

        public bool GetVisible()
        {
            return visible;
        }

        public void SetVisible(bool bVisible)
        {
            visible = bVisible;
        }

        public void SetText(string newText)
        {
            // Requires a text drawable, set up by the string constructor or CreateFromText.
            text.SetText(newText);
        }

        public void SetTextOrientation(int flags)
        {
            // This and the following text setters do nothing when the sprite isn't drawing text.
            if (text != null)
            {
                text.SetOrientation(flags);
            }
        }

        public void SetDrawWithinWidth(float maxWidth)
        {
            if (text != null)
            {
                text.SetDrawWithinWidth(maxWidth);
            }
        }

        public void SetFont(PhantomFont font)
        {
            if (text != null)
            {
                text.SetFont(font);
            }
        }

        public void KeepTextObjectBetweenScenes()
        {
            if (text != null)
            {
                text.KeepBetweenScenes();
            }
        }

        /// <summary>
        /// Combined with the sprite's own transform at every Draw; kept by reference.
        /// </summary>
        public void SetModifierRenderTransform(RenderTransform transform)
        {
            modifier = transform;
        }

        /// <summary>
        /// Lets go of the drawable and the queue.
        /// </summary>
        public void nullPointers()
        {
            // The sprite stays in the registry until it is collected. Until then Update finds
            // nothing to step and Draw finds nothing to draw.
            SetDrawable(null, null, null, null);
            modifier = null;
            actions.Clear();
        }

        public void Draw()
        {
            // An invisible or fully faded sprite builds no transform and draws nothing, particles
            // included.
            if (!visible || fade <= 0f)
            {
                return;
            }
            RenderTransform rt = new RenderTransform(rotation, color, scale);
            // Fade scales the colour's own alpha. Example: colour alpha 1 and fade 0.5 give 0.5,
            // and a modifier alpha of 0.5 then brings it to 0.25.
            rt.color.a *= fade;
            rt.xScale = xScale;
            rt.yScale = yScale;
            rt.bAdditive = additive;
            if (modifier != null)
            {
                // Rotation adds, while colour and scales multiply. Example: a sprite at 30 degrees
                // under a modifier rotating 15 degrees is drawn at 45 degrees.
                rt.rotate += modifier.rotate;
                rt.color.r *= modifier.color.r;
                rt.color.g *= modifier.color.g;
                rt.color.b *= modifier.color.b;
                rt.color.a *= modifier.color.a;
                rt.globalScale *= modifier.globalScale;
                rt.xScale *= modifier.xScale;
                rt.yScale *= modifier.yScale;
                // Flips and additive blending are replaced by the modifier's values rather than
                // combined, so the sprite's own additive setting is lost while a modifier is set.
                rt.horizFlip = modifier.horizFlip;
                rt.vertFlip = modifier.vertFlip;
                rt.bAdditive = modifier.bAdditive;
            }
            // Only the first drawable that is set is drawn, in this order. SetDrawable keeps at
            // most one of them set.
            if (texture != null)
            {
                texture.DrawMid(midPosition, rt);
            }
            else if (tileMap != null)
            {
                tileMap.DrawMid(midPosition.x, midPosition.y, currentTile, rt);
            }
            else if (animatingTileMap != null)
            {
                animatingTileMap.DrawMid(midPosition.x, midPosition.y, animatingTileMap.GetCurrentFrame(), new PhantomRect(), rt);
            }
            else if (text != null)
            {
                // The text is re-anchored at the sprite's position on every draw, so moves carry
                // the text along.
                text.SetAnchorPosition(midPosition.x, midPosition.y);
                text.Draw(rt);
            }
            else if (particleSystem != null)
            {
                // The particle system draws without the transform, so the sprite's position,
                // scale, colour, fade and modifier don't reach it.
                particleSystem.Draw();
            }
        }
    }
}
