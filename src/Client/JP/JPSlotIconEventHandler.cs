/*
 * At Start, stores the name of the sprite on this object's Image in iconName.
 */
namespace RENNOTIA.Client.JP
{
    using System.Runtime.CompilerServices;
    using UnityEngine;
    using UnityEngine.UI;

    public class JPSlotIconEventHandler : JPMonoBehaviour
    {
        private string iconName = string.Empty;

        public JPSlotIconEventHandler() { }

        private void Start()
        {
            // Needs an Image with a sprite on this object; otherwise reading the name throws.
            this.iconName = (base.gameObject.GetComponent<Image>() as Image).sprite.name;
        }
    }
}
