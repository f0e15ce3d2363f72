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
    }
}
