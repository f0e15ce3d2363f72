/*
 * Gives indexed access to a list of UI buttons assigned in the Inspector, either as the Button
 * itself or as another component on that button. Start ensures the list is never null after
 * startup.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using System.Collections.Generic;

using RENNOTIA;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;

namespace RENNOTIA.Client.JP
{
	public class JPButtonPanel : JPMonoBehaviour 
	{
        #region Serialized Fields

        [SerializeField]
        private List<Button> buttons = null;

        #endregion
        #region Properties
        public List<Button> Buttons
		{ 
			get { return buttons; } 
			set { buttons = value; }
		}
        #endregion

        #region Overrides
        // Use this for initialization
		protected override void Awake () 
		{
            base.Awake ();
		}

        protected void Start()
        {   
            // Keeps the buttons assigned in the Inspector; a panel without any gets an empty list.
            Buttons = Buttons ?? new List<Button>();
        }
        #endregion
        #region Public Methods
        public Button ButtonAtIndex(int index)
		{
			// Only the upper bound is checked, so an index past the end returns null while a
			// negative index reaches the list indexer.
			if(index < Buttons.Count)
			{
				return Buttons[index];
			}

			return null;
		}

        public T ButtonComponentAtIndex<T>(int index) where T : Component
        {
            // Out-of-range indices return default(T), which is null for a component type;
            // GetComponent can also return null when the button lacks T.
            if (ValidIndex(index))
            {
                return Buttons[index].GetComponent<T>();
            }

			return default(T);
        }
        #endregion

        #region Private Methods
        private bool ValidIndex(int index)
        {
            // Accepts 0 through Count-1; with three buttons, index 3 and index -1 both fail.
            if (index >= 0 && index < Buttons.Count)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
