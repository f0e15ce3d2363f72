using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A button with a mouse-over rect and a draw rect, in normalized screen space. Update reads
    /// the mouse: releasing the left button over an enabled, visible button is a click, handed to
    /// buttonEventHandler with the button's event id. Its sounds play when the button is pressed,
    /// when it is released over it (the click) and when the mouse comes over it.
    /// </summary>
    public class PhantomButton
    {
        public delegate void HandleButtonEvent(ButtonEvent e);

        public HandleButtonEvent buttonEventHandler;

        protected bool bVisible = true;
        protected bool bEnabled = true;
        protected bool bUseDisabledUVRect;
        protected float m_fFadeLevel = 1f;
        protected PhantomRect m_mouseOverRect;
        protected PhantomRect m_buttonDrawRect;
        protected PhantomRect m_disabledUVRect;
        protected PhantomTexture m_Drawable;
        protected int m_iEventID;
        protected PhantomTexture m_MouseOverDrawable;
        protected PhantomTexture m_PressedDrawable;
        protected PhantomTexture m_DisabledDrawable;
        private KeyCode keybind = KeyCode.None;

        private PhantomSample pSample_Press;
        private PhantomSample pSample_Release;
        private PhantomSample pSample_MouseOver;
        private bool bMousedOver;
        private bool bClicked;
        private bool bWasClicked;

        public PhantomButton(PhantomRect moRect, PhantomRect drawRect)
        {
            m_mouseOverRect = moRect;
            m_buttonDrawRect = drawRect;
        }

        /// <summary>
        /// A button drawn from the atlas; the label rects name its label's part of the atlas.
        /// </summary>
        public PhantomButton(PhantomRect drawRect, PhantomRect disabledUVRect, PhantomTexture atlas, PhantomRect enabledLabelRect, PhantomRect disabledLabelRect)
            : this(drawRect, drawRect)
        {
            m_Drawable = atlas;
            m_disabledUVRect = disabledUVRect;
        }

        public PhantomButton(PhantomRect drawRect, PhantomRect disabledUVRect, PhantomTexture atlas, PhantomRect pressedRect, PhantomRect enabledLabelRect, PhantomRect disabledLabelRect)
            : this(drawRect, disabledUVRect, atlas, enabledLabelRect, disabledLabelRect)
        {
        }

        /// <summary>
        /// A button with a texture for each look: normal, moused over, pressed and disabled.
        /// </summary>
        public PhantomButton(PhantomRect moRect, PhantomRect drawRect, PhantomTexture normal, PhantomTexture mouseOver, PhantomTexture pressed, PhantomTexture disabled)
            : this(moRect, drawRect)
        {
            m_Drawable = normal;
            m_MouseOverDrawable = mouseOver;
            m_PressedDrawable = pressed;
            m_DisabledDrawable = disabled;
        }

        /// <summary>
        /// Releasing the key clicks the button as the mouse would.
        /// </summary>
        public void SetKeybind(KeyCode key)
        {
            keybind = key;
        }

        public bool GetEnabled()
        {
            return bEnabled;
        }

        public virtual void Update()
        {
            bWasClicked = false;
            if (!bEnabled || !bVisible)
            {
                bMousedOver = false;
                bClicked = false;
                return;
            }
            PhantomPoint mouse = PhantomUtil.GetCurrentMouseCoord();
            bool wasOver = bMousedOver;
            bool wasPressed = bClicked;
            bMousedOver = PhantomUtil.IsPointInRect(mouse, m_mouseOverRect);
            bClicked = bMousedOver && Input.GetMouseButton(0);
            Play(!wasOver && bMousedOver ? pSample_MouseOver : !wasPressed && bClicked ? pSample_Press : null);
            if (bMousedOver && PhantomUtil.IsMouseButtonUp() || keybind != KeyCode.None && Input.GetKeyUp(keybind))
            {
                bWasClicked = true;
                Play(pSample_Release);
                if (buttonEventHandler != null)
                {
                    buttonEventHandler(new ButtonEvent { eventID = m_iEventID, p = mouse });
                }
            }
        }

        private static void Play(PhantomSample sample)
        {
            if (sample != null)
            {
                sample.Play();
            }
        }

        /// <summary>
        /// Any of the three may be null for silence.
        /// </summary>
        public void SetEventSounds(PhantomSample press, PhantomSample release, PhantomSample mouseOver)
        {
            pSample_Press = press;
            pSample_Release = release;
            pSample_MouseOver = mouseOver;
        }

        public virtual void SetEnabled(bool bEnable)
        {
            bEnabled = bEnable;
        }

        public void SetVisible(bool bVisibility)
        {
            bVisible = bVisibility;
        }

        public void SetEventID(int id)
        {
            m_iEventID = id;
        }

        /// <summary>
        /// Moves both rects so the draw rect is centred on p.
        /// </summary>
        public void SetMidPosition(PhantomPoint p)
        {
            PhantomPoint centre = m_buttonDrawRect.Center();
            m_mouseOverRect.x += p.x - centre.x;
            m_mouseOverRect.y += p.y - centre.y;
            m_buttonDrawRect.x += p.x - centre.x;
            m_buttonDrawRect.y += p.y - centre.y;
        }

        public PhantomRect GetDrawRect()
        {
            return m_buttonDrawRect;
        }

        public bool IsBeingMousedOver()
        {
            return bMousedOver;
        }

        public bool IsBeingClicked()
        {
            return bClicked;
        }

        /// <summary>
        /// True in the Update where the button was clicked.
        /// </summary>
        public bool WasClicked()
        {
            return bWasClicked;
        }

        public virtual void DrawFaded(float fFadeLevel)
        {
            RenderTransform renderTransform = new RenderTransform();
            renderTransform.color.a = fFadeLevel;
            Draw(renderTransform);
        }

        /// <summary>
        /// Draws the look of the button's state (its own texture for it, when it has one).
        /// </summary>
        public void Draw(RenderTransform renderTransform)
        {
            PhantomTexture drawable = !bEnabled && m_DisabledDrawable != null ? m_DisabledDrawable : bClicked && m_PressedDrawable != null ? m_PressedDrawable
                : bMousedOver && m_MouseOverDrawable != null ? m_MouseOverDrawable : m_Drawable;
            if (bVisible && drawable != null)
            {
                drawable.Draw(m_buttonDrawRect, bEnabled || !bUseDisabledUVRect ? new PhantomRect(0f, 0f, 1f, 1f) : m_disabledUVRect, renderTransform);
            }
        }

        public virtual void Draw()
        {
            DrawFaded(m_fFadeLevel);
        }
    }
}
