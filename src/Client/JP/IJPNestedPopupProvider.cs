/*
 * A popup provider that can sit inside another, exposing both its own RectTransform and its
 * parent's.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
    public interface IJPNestedPopupProvider : IJPPopupProvider
    {
        RectTransform PopupRectTransform { get; }
        RectTransform Parent { get; }
    }
}
