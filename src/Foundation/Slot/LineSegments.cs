/*
 * Two structs with the same fields for a line segment: start and end points, a quad and a UV
 * rectangle.
 */
namespace RENNOTIA.Foundation.Slot {
    public struct CompLineSeg {
        public PhantomPoint pStart;
        public PhantomPoint pEnd;
        public Quad pPaylineQuad;
        public PhantomRect uvRect;
    }

    /// <summary>
    /// Same layout as CompLineSeg but a separate type, so a value of one does not convert to the
    /// other without copying each field.
    /// </summary>
    public struct CompositeLineSeg {
        public PhantomPoint pStart;
        public PhantomPoint pEnd;
        public Quad pPaylineQuad;
        public PhantomRect uvRect;
    }
}
