/*
 * Holds the four corner points of a quadrilateral and exposes them as Unity Vector2 values.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class Quad
	{
		public PhantomPoint[] points;

		public Vector2[] Verticies
		{
			get
			{
				// Builds a new array on each read, in the order of points.
				return new Vector2[]
				{
					new Vector2(this.points[0].x, this.points[0].y),
					new Vector2(this.points[1].x, this.points[1].y),
					new Vector2(this.points[2].x, this.points[2].y),
					new Vector2(this.points[3].x, this.points[3].y)
				};
			}
		}

		public Quad(PhantomPoint p1, PhantomPoint p2, PhantomPoint p3, PhantomPoint p4)
		{
			// Each corner is rebuilt from the argument's coordinates rather than storing the
			// argument itself.
			this.points = new PhantomPoint[4];
			this.points[0] = new PhantomPoint(p1.x, p1.y);
			this.points[1] = new PhantomPoint(p2.x, p2.y);
			this.points[2] = new PhantomPoint(p3.x, p3.y);
			this.points[3] = new PhantomPoint(p4.x, p4.y);
		}
	}
}
