/*
 * Draws a button whose picture cycles through tile map frames on a timer, on top of the normal
 * PhantomButton behaviour. Update runs the base button logic and then advances the frame. Draw and
 * DrawFaded show that frame unless the button is disabled and a disabled UV rect is set.
 */
namespace RENNOTIA.Foundation
{
	public class PhantomAnimatingButton : PhantomButton
	{
		//Data Members
		protected PhantomTileMap m_TileMap;

		private int numFrames;

		private float fUpdateInterval;
		private float fMOUpdateInterval;

		int currentFrame;
		
		float fLastUpdateTime;
		
		public PhantomAnimatingButton(PhantomRect moRect, PhantomRect drawRect, PhantomTileMap tileMap, int numFrames, float fUpdateInterval, float fMOUpdateInterval)
			: base (moRect, drawRect)
		{
			//Button Specific
			this.m_TileMap = tileMap;
			this.numFrames = numFrames;
			this.fUpdateInterval = fUpdateInterval;
			this.fMOUpdateInterval = fMOUpdateInterval;
			
			currentFrame = 0;
			
			fLastUpdateTime = 0.0f;
		}

		/// <summary>
		/// Advances at most one frame per call, using the mouse-over interval while the button is
		/// hovered or clicked. For example, with an interval of 100, a last update at 1000 and a
		/// clock reading of 1101, it moves on one frame. The index wraps to 0 once it reaches
		/// numFrames.
		/// </summary>
		public void UpdateAnimFrame()
		{
			float updateInterval = fUpdateInterval;
			if(IsBeingMousedOver() || IsBeingClicked())
			{
				updateInterval = fMOUpdateInterval;
			}
			
			float time = PhantomUtil.PhantomGetTimeMS();
			if(time > fLastUpdateTime + updateInterval)
			{
				fLastUpdateTime = time;
				currentFrame++;
			}
			
			if(currentFrame >= numFrames)
			{
				currentFrame = 0;
			}
		}
		
		public override void Update()
		{
			base.Update();
			
			UpdateAnimFrame();
		}
		
		public override void SetEnabled(bool bEnable)
		{
			base.SetEnabled( bEnable );
		}
		
		public override void DrawFaded(float fFadeLevel)
		{
			RenderTransform renderTransform = new RenderTransform();
			renderTransform.color.a = fFadeLevel;
			
			// Nothing is drawn while the button is hidden or fully transparent.
			if(!bVisible || renderTransform.color.a == 0.0f)
			{
				return;
			}
			
			if(!bEnabled && bUseDisabledUVRect)
			{
				m_Drawable.Draw(m_buttonDrawRect, m_disabledUVRect, renderTransform);
			}
			else
			{
				m_TileMap.Draw(currentFrame, GetDrawRect(), renderTransform);
			}
		}
		
		public override void Draw()
		{
			RenderTransform renderTransform = new RenderTransform();
			renderTransform.color.a = m_fFadeLevel;
			
			if(!bVisible || renderTransform.color.a == 0.0f)
			{
				return;
			}

			if(!bEnabled && bUseDisabledUVRect)
			{
				// Draw passes a null transform on this path, so m_fFadeLevel is not applied to the
				// disabled image, whereas DrawFaded passes its transform here.
				m_Drawable.Draw(m_buttonDrawRect, m_disabledUVRect, null);
			}
			else
			{
				m_TileMap.Draw(currentFrame, GetDrawRect(), renderTransform );
			}
		}
	}
}
