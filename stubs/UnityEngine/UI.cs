// Stand-in for the Unity engine: uGUI components (UnityEngine.UI), canvases and the event system; they hold their values.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine {
    public sealed class Canvas : Behaviour {
    }

    public sealed class CanvasGroup : Behaviour {
        [field: SerializeField] public float alpha { get; set; } = 1f;
        [field: SerializeField] public bool interactable { get; set; } = true;
    }

    public class Collider2D : Behaviour { }

}

namespace UnityEngine.EventSystems {
    public class UIBehaviour : MonoBehaviour { }

    /// The current event system is the last one enabled.
    public class EventSystem : UIBehaviour {
        public static EventSystem current { get; set; }
        void OnEnable() { current = this; }
        /// <summary>
        /// When the current event system is disabled, current becomes null in this stub, unlike
        /// Unity, which keeps a list of enabled event systems and falls back to the next one that
        /// is still enabled.
        /// </summary>
        void OnDisable() { if (current == this) current = null; }
    }

    public class BaseEventData {
        /// <summary>
        /// The event system argument is dropped in this stub, unlike Unity, whose BaseEventData
        /// keeps it to answer currentInputModule and selectedObject.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData {
        public enum InputButton { Left, Right, Middle }
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public InputButton button { get; set; }
        public Camera pressEventCamera { get; set; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
}

namespace UnityEngine.UI {
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour {
        [field: SerializeField] public Color color { get; set; } = Color.white;
        public Material material { get; set; }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic {
        [field: SerializeField] public string text { get; set; } = "";
        [field: SerializeField] public int fontSize { get; set; } = 14;
    }

    public class Image : MaskableGraphic {
        public enum Type { Simple, Sliced, Tiled, Filled }
        [field: SerializeField] public Sprite sprite { get; set; }
        [field: SerializeField] public Type type { get; set; }
        [field: SerializeField] public bool preserveAspect { get; set; }
        [field: SerializeField] public float fillAmount { get; set; } = 1f;
        Sprite m_override;
        public Sprite overrideSprite { get { return m_override ? m_override : sprite; } set { m_override = value; } }

        /// Sizes the rectangle to the sprite.
        public void SetNativeSize() {
            var s = overrideSprite;
            if (s && rectTransform != null) rectTransform.sizeDelta = new Vector2(s.rect.width, s.rect.height);
        }
    }

    [Serializable]
    public struct ColorBlock {
        public Color normalColor { get; set; }
        public Color pressedColor { get; set; }
        public float fadeDuration { get; set; }
        public static ColorBlock defaultColorBlock {
            get {
                return new ColorBlock { normalColor = Color.white, pressedColor = new Color(0.78f, 0.78f, 0.78f), fadeDuration = 0.1f };
            }
        }
    }

    [Serializable]
    public struct SpriteState {
        public Sprite pressedSprite { get; set; }
    }

    public class Selectable : UIBehaviour {
        [field: SerializeField] public bool interactable { get; set; } = true;
        [field: SerializeField] public ColorBlock colors { get; set; } = ColorBlock.defaultColorBlock;
        [field: SerializeField] public SpriteState spriteState { get; set; }
        [field: SerializeField] public Image image { get; set; }
    }

    /// A click is onClick.Invoke().
    public class Button : Selectable {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }
    }

    public class ToggleGroup : UIBehaviour {
        [field: SerializeField] public bool allowSwitchOff { get; set; }
        internal readonly List<Toggle> m_toggles = new List<Toggle>();
    }

    /// Setting isOn to a new value invokes onValueChanged; turning on switches the rest of its group off.
    public class Toggle : Selectable {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        [SerializeField] bool m_IsOn;
        [SerializeField] ToggleGroup m_Group;
        public ToggleEvent onValueChanged = new ToggleEvent();
        public ToggleGroup group {
            get { return m_Group; }
            set { m_Group?.m_toggles.Remove(this); m_Group = value; value?.m_toggles.Add(this); }
        }
        public bool isOn {
            get { return m_IsOn; }
            set {
                if (m_IsOn == value) return;
                if (!value && m_Group != null && !m_Group.allowSwitchOff && !m_Group.m_toggles.Exists(t => t != this && t.isOn)) return;
                m_IsOn = value;
                if (value && m_Group != null) foreach (var t in m_Group.m_toggles.ToArray()) if (t != this) t.isOn = false;
                onValueChanged.Invoke(value);
            }
        }
        void Awake() { if (m_Group != null && !m_Group.m_toggles.Contains(this)) m_Group.m_toggles.Add(this); }
    }

    /// Setting value clamps it to [minValue, maxValue] and invokes onValueChanged when it changed.
    public class Slider : Selectable {
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        [SerializeField] float m_Value;
        [field: SerializeField] public float minValue { get; set; }
        [field: SerializeField] public float maxValue { get; set; } = 1f;
        public SliderEvent onValueChanged = new SliderEvent();
        public float value {
            get { return m_Value; }
            set {
                var v = Mathf.Clamp(value, minValue, maxValue);
                if (v == m_Value) return;
                m_Value = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public abstract class LayoutGroup : UIBehaviour { }
    public class GridLayoutGroup : LayoutGroup {
        [field: SerializeField] public Vector2 cellSize { get; set; } = new Vector2(100, 100);
    }

    public class LayoutElement : UIBehaviour {
        [field: SerializeField] public bool ignoreLayout { get; set; }
    }

    public class GraphicRaycaster : UIBehaviour { }
}
