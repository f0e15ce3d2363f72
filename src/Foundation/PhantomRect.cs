namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A rectangle in normalized screen space: top-left corner (x, y), y down, and size (w, h). A
    /// struct, so every assignment copies it.
    /// </summary>
    public struct PhantomRect
    {
        public float x;
        public float y;
        public float w;
        public float h;

        public PhantomRect(float x, float y, float w, float h)
        {
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
        }

        public PhantomPoint Center()
        {
            return new PhantomPoint(x + w / 2f, y + h / 2f);
        }

        public PhantomRect Clone()
        {
            return this;
        }

        /// <summary>
        /// Edges count as inside.
        /// </summary>
        public bool Contains(PhantomPoint p)
        {
            return p.x >= x && p.x <= x + w && p.y >= y && p.y <= y + h;
        }
    }
}
