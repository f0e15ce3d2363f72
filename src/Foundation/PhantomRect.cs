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
    }
}
