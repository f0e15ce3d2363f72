/*
 * Plain holder of five guide floats: left, right, their auto-move drag variants, and center.
 */
namespace RENNOTIA.Client.JP
{
    public class PanelData {
        public float leftGuide;
        public float leftAutoMoveDragGuide;

        public float rightGuide;
        public float rightAutoMoveDragGuide;

        public float centerGuide;
    }
}
