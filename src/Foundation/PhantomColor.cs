namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A colour as float RGBA from 0 to 1. A struct, so every assignment copies it.
    /// </summary>
    public struct PhantomColor
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public PhantomColor(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public PhantomColor Clone()
        {
            return this;
        }

        public override bool Equals(object obj)
        {
            return obj is PhantomColor c && c.r == r && c.g == g && c.b == b && c.a == a;
        }

        public override int GetHashCode()
        {
            return (r, g, b, a).GetHashCode();
        }
    }
}
