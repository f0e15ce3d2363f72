using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A point in normalized screen space, y down. A struct, so every assignment copies it.
    /// </summary>
    public struct PhantomPoint
    {
        public float x;
        public float y;

        public PhantomPoint(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public void Init(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public PhantomPoint Clone()
        {
            return this;
        }

        public PhantomPoint Add(PhantomPoint p)
        {
            return new PhantomPoint(x + p.x, y + p.y);
        }

        /// <summary>
        /// The point turned about center by radians, clockwise on the y-down screen.
        /// </summary>
        public PhantomPoint RotateAroundPoint(PhantomPoint center, float radians)
        {
            return RotateAroundPointWithAspectRatio(center, radians, 1f);
        }

        /// <summary>
        /// As RotateAroundPoint, with x measured in units of the screen height (aspect is width
        /// over height), so a turn keeps its shape on a screen that is not square.
        /// </summary>
        public PhantomPoint RotateAroundPointWithAspectRatio(PhantomPoint center, float radians, float aspect)
        {
            float dx = (x - center.x) * aspect;
            float dy = y - center.y;
            float cos = Mathf.Cos(radians);
            float sin = Mathf.Sin(radians);
            return new PhantomPoint(center.x + (dx * cos - dy * sin) / aspect, center.y + dx * sin + dy * cos);
        }
    }
}
