/*
 * Bundles the per-draw settings (rotation, pivot, colour, scale, flips and additive blending) with
 * defaults, copying and comparison. A shared Default instance serves callers that have no settings
 * of their own.
 */
namespace RENNOTIA.Foundation
{
	public class RenderTransform
	{
		/// <summary>
		/// One instance shared by every caller of Default, so changing its fields changes it for
		/// all of them.
		/// </summary>
		private static RenderTransform _Default = new RenderTransform();

		public float rotate;

		public PhantomPoint pivot;

		public bool usePivot;

		public PhantomColor color;

		public float globalScale;

		public bool horizFlip;

		public bool vertFlip;

		public bool bAdditive;

		public float xScale;

		public float yScale;

		public static RenderTransform Default
		{
			get
			{
				return RenderTransform._Default;
			}
		}

		public RenderTransform()
		{
			this.Reset();
		}

		public RenderTransform(float rot, PhantomColor col, float scale)
		{
			// Rotation, colour and global scale are set on top of the defaults.
			this.Reset();
			this.rotate = rot;
			this.color = col;
			this.globalScale = scale;
		}

		public RenderTransform(RenderTransform copyFrom)
		{
			// A null source leaves the defaults from Reset.
			this.Reset();
			if (copyFrom != null)
			{
				copyFrom.CopyTo(this);
			}
		}

		/// <summary>
		/// Defaults are no rotation, an unused pivot at the origin, opaque white, unit scale on
		/// every axis, no flips and normal blending.
		/// </summary>
		public void Reset()
		{
			this.rotate = 0f;
			this.pivot = new PhantomPoint(0f, 0f);
			this.usePivot = false;
			this.color = new PhantomColor(1f, 1f, 1f, 1f);
			this.globalScale = 1f;
			this.horizFlip = false;
			this.vertFlip = false;
			this.bAdditive = false;
			this.xScale = 1f;
			this.yScale = 1f;
		}

		public void CopyTo(RenderTransform copyTo)
		{
			// Overwrites every field of the target.
			copyTo.rotate = this.rotate;
			copyTo.pivot = this.pivot;
			copyTo.usePivot = this.usePivot;
			copyTo.color = this.color;
			copyTo.globalScale = this.globalScale;
			copyTo.horizFlip = this.horizFlip;
			copyTo.vertFlip = this.vertFlip;
			copyTo.bAdditive = this.bAdditive;
			copyTo.xScale = this.xScale;
			copyTo.yScale = this.yScale;
		}

		public bool isSame(RenderTransform other)
		{
			// Compares the settings one at a time with exact float equality and returns false at
			// the first difference; colour is compared channel by channel.
			if (this.rotate != other.rotate)
			{
				return false;
			}
			if (this.pivot.x != other.pivot.x || this.pivot.y != other.pivot.y)
			{
				return false;
			}
			if (this.globalScale != other.globalScale)
			{
				return false;
			}
			if (this.horizFlip != other.horizFlip)
			{
				return false;
			}
			if (this.vertFlip != other.vertFlip)
			{
				return false;
			}
			if (this.bAdditive != other.bAdditive)
			{
				return false;
			}
			if (this.xScale != other.xScale)
			{
				return false;
			}
			if (this.yScale != other.yScale)
			{
				return false;
			}
			if (this.color.r != other.color.r)
			{
				return false;
			}
			if (this.color.g != other.color.g)
			{
				return false;
			}
			if (this.color.b != other.color.b)
			{
				return false;
			}
			if (this.color.a != other.color.a)
			{
				return false;
			}
			return true;
		}
	}
}
