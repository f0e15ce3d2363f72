/*
 * Popup request that also records a parent RectTransform, letting a nested-popup provider say
 * where the popup is placed and read back its transform.
 */
using UnityEngine;
using UnityEngine.Events;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    public class JPNestedPopupRequest : JPPopupRequest, IJPNestedPopupProvider
    {
        public JPNestedPopupRequest(string popupName, PopupPriority priority, JPPopupType popupType, RectTransform parent,
                                    bool unique = true) : base(popupName, priority, popupType, unique)
        {
            Parent = parent;
        }

        public RectTransform Parent { get; protected set; }

        /// <summary>
        /// Redeclared with new to expose the base value through this type, and a caller holding the
        /// base type still reaches the base member.
        /// </summary>
        public new RectTransform PopupRectTransform
        {
            get { return (base.PopupRectTransform); }
        }
    }
}
