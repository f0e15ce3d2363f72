namespace RENNOTIA.Foundation
{
    /// <summary>
    /// One frame of an After Effects layer: its position and transform.
    /// </summary>
    public class PhantomAfterEffectsFrameInfo
    {
        private PhantomPoint position;
        private RenderTransform transform;

        /// <summary>
        /// The transform is copied, so the caller may reuse its own.
        /// </summary>
        public PhantomAfterEffectsFrameInfo(PhantomPoint position, RenderTransform transform)
        {
            this.position = position;
            this.transform = new RenderTransform(transform);
        }

        public PhantomAfterEffectsFrameInfo Clone()
        {
            return new PhantomAfterEffectsFrameInfo(position, transform);
        }

        public PhantomPoint GetPosition()
        {
            return position;
        }

        public RenderTransform GetTransform()
        {
            return transform;
        }

        /// <summary>
        /// A tile-map layer starts playing at the first frame where it can be seen.
        /// </summary>
        public bool ShouldBeAnimating()
        {
            return transform.color.a > 0f;
        }
    }
}
