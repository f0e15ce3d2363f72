namespace RENNOTIA.Foundation
{
    /// <summary>
    /// Plays the frames startFrame to endFrame of a tile map at fps, forwards or backwards. At the
    /// end it loops back to loopBackToFrame (after loopDelay milliseconds), turns round when
    /// pingPong, or stops: then it holds holdFrame of the animation if one is set (0 or more), else
    /// shows staticFrame of the static tile map. While paused (bPaused) it does not step.
    /// </summary>
    public class AnimatingTileMap
    {
        protected int staticFrame;
        protected int startFrame;
        protected int endFrame;
        protected int holdFrame = -1;
        protected int loopBackToFrame;
        protected int currentFrame;
        protected bool bLoops;
        protected bool pingPong;
        protected bool isAnimating;
        protected bool bPaused;
        protected bool bIsAnimatingForward = true;
        protected float fps;
        protected float lastUpdateTime;
        protected float loopDelay;
        protected float pausedStartTime;
        protected PhantomTileMap staticSymbolTileMap;
        protected PhantomTileMap animationTileMap;

        public AnimatingTileMap()
        {
        }

        public AnimatingTileMap(PhantomTileMap tileMap, int start, int end, float framesPerSecond)
            : this(tileMap, tileMap, start, start, end, framesPerSecond, false, 0f, -1, start)
        {
        }

        public AnimatingTileMap(PhantomTileMap tileMap, int start, int end, float framesPerSecond, bool loops)
            : this(tileMap, tileMap, start, start, end, framesPerSecond, loops, 0f, -1, start)
        {
        }

        /// <summary>
        /// At 16 frames a second, the rate of the asset maps' other animations.
        /// </summary>
        public AnimatingTileMap(PhantomTileMap tileMap, int start, int end, bool isLooping)
            : this(tileMap, start, end, 16f, isLooping)
        {
        }

        public AnimatingTileMap(PhantomTileMap tileMap, int start, int end, float framesPerSecond, bool loops, float delayBeforeLoop, int frameToHold, int frameToLoopBackTo)
            : this(tileMap, tileMap, start, start, end, framesPerSecond, loops, delayBeforeLoop, frameToHold, frameToLoopBackTo)
        {
        }

        public AnimatingTileMap(PhantomTileMap staticTileMap, PhantomTileMap animTileMap, int frameWhenStatic, int start, int end, float framesPerSecond)
            : this(staticTileMap, animTileMap, frameWhenStatic, start, end, framesPerSecond, false, 0f, -1, start)
        {
        }

        public AnimatingTileMap(PhantomTileMap staticTileMap, PhantomTileMap animTileMap, int frameWhenStatic, int start, int end, float framesPerSecond, bool loops)
            : this(staticTileMap, animTileMap, frameWhenStatic, start, end, framesPerSecond, loops, 0f, -1, start)
        {
        }

        public AnimatingTileMap(PhantomTileMap staticTileMap, PhantomTileMap animTileMap, int frameWhenStatic, int start, int end, float framesPerSecond, bool loops, float delayBeforeLoop, int frameToHold, int frameToLoopBackTo)
        {
            staticSymbolTileMap = staticTileMap;
            animationTileMap = animTileMap;
            staticFrame = frameWhenStatic;
            currentFrame = frameWhenStatic;
            SetPlaybackInfo(start, end, framesPerSecond, loops, delayBeforeLoop, frameToHold, frameToLoopBackTo);
        }

        public void SetPlaybackInfo(int start, int end, float framesPerSecond, bool loops, float delayBeforeLoop, int frameToHold, int frameToLoopBackTo)
        {
            startFrame = start;
            endFrame = end;
            fps = framesPerSecond;
            bLoops = loops;
            loopDelay = delayBeforeLoop;
            holdFrame = frameToHold;
            loopBackToFrame = frameToLoopBackTo;
        }

        public void SetLoopFlag(bool loops)
        {
            bLoops = loops;
        }

        public virtual AnimatingTileMap Clone()
        {
            return (AnimatingTileMap)MemberwiseClone();
        }

        public virtual void StartAnimating()
        {
            isAnimating = true;
            bPaused = false;
            lastUpdateTime = PhantomUtil.PhantomGetTimeMS();
            currentFrame = bIsAnimatingForward ? startFrame : endFrame;
        }

        /// <summary>
        /// Back to the static frame.
        /// </summary>
        public void StopAnimating()
        {
            isAnimating = false;
            bPaused = false;
            currentFrame = staticFrame;
        }

        public void SetPhantomTileMap(PhantomTileMap staticTileMap, PhantomTileMap animTileMap)
        {
            staticSymbolTileMap = staticTileMap;
            animationTileMap = animTileMap;
        }

        /// <summary>
        /// One tile map for the still symbol and its animation.
        /// </summary>
        public void SetPhantomTileMap(PhantomTileMap tileMap)
        {
            SetPhantomTileMap(tileMap, tileMap);
        }

        /// <summary>
        /// Steps as many frames as have fallen due since the last step, so a slow frame rate does
        /// not slow the animation.
        /// </summary>
        public virtual void Update()
        {
            if (!isAnimating || bPaused || fps <= 0f)
            {
                return;
            }
            float now = PhantomUtil.PhantomGetTimeMS();
            float frameTime = 1000f / fps;
            while (isAnimating)
            {
                bool atEnd = bIsAnimatingForward ? currentFrame >= endFrame : currentFrame <= startFrame;
                float wait = atEnd && bLoops && !pingPong ? frameTime + loopDelay : frameTime;
                if (now - lastUpdateTime < wait)
                {
                    break;
                }
                lastUpdateTime += wait;
                if (!atEnd)
                {
                    currentFrame += bIsAnimatingForward ? 1 : -1;
                }
                else if (pingPong)
                {
                    bIsAnimatingForward = !bIsAnimatingForward;
                    currentFrame += bIsAnimatingForward ? 1 : -1;
                }
                else if (bLoops)
                {
                    currentFrame = bIsAnimatingForward ? loopBackToFrame : endFrame;
                }
                else
                {
                    isAnimating = false;
                    currentFrame = holdFrame >= 0 ? holdFrame : staticFrame;
                }
            }
        }

        public virtual void FlipPlayback()
        {
            bIsAnimatingForward = !bIsAnimatingForward;
        }

        /// <summary>
        /// Frames come from the animation while it plays or holds its hold frame, else from the
        /// static tile map. rectModifier, when it has a size, is the rect drawn into.
        /// </summary>
        public virtual void DrawMid(float xMid, float yMid, int frame, PhantomRect rectModifier, RenderTransform transform)
        {
            PhantomTileMap tileMap = isAnimating || holdFrame >= 0 ? animationTileMap : staticSymbolTileMap;
            if (rectModifier.w > 0f && rectModifier.h > 0f)
            {
                tileMap.Draw(frame, rectModifier, transform);
            }
            else
            {
                tileMap.DrawMid(xMid, yMid, frame, transform);
            }
        }

        public int GetCurrentFrame()
        {
            return currentFrame;
        }

        public int GetStartFrame()
        {
            return startFrame;
        }

        public int GetEndFrame()
        {
            return endFrame;
        }

        public bool IsAnimating()
        {
            return isAnimating;
        }
    }
}
