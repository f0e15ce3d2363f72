namespace RENNOTIA.Foundation
{
    public static class PhantomRenderable
    {
        /// <summary>
        /// Set while something else drives drawing: GameRenderer then skips its per-frame reset and
        /// its end-of-frame flush.
        /// </summary>
        public static bool OverrideUpdateDraw { get; set; }
    }
}
