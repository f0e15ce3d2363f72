using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// One row of the gifts popup: who sent the gift and its collect button.
    /// </summary>
    public class GiftEntry : MonoBehaviour
    {
        public Text nameLabel;
        public Image profileImage;
        public Button collectButton;

        [HideInInspector]
        public string facebookID;
        [HideInInspector]
        public int giftIndex;
    }
}
