using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
    //this is the component of each wedge and is responsible for its attributes and capablities
    public class WedgeTextController : JPMonoBehaviour
    {
        public Text creditsText; //value of the wedge
        public GameObject selectedImage; //the image that lights up when the wedge is selected
        public void Start()
        {
            // GenerateWedges calls SetValue right after Instantiate, before Start runs, so
            // creditsText must also be assigned on the prefab.
            creditsText = gameObject.GetComponent<Text>();
        }

        //used in Daily Bonus Controller
        public void SetValue(long amount)
        {
            creditsText.text = TrimValue(amount);
        }
        public void Light(bool lighted)
        {
            gameObject.GetComponent<Animator>().SetBool("Show", lighted);
        }

        /// <summary>
        /// Drives the same "Show" bool as Light.
        /// </summary>
        public void Highlight(bool highlighted)
        {
            Color tempColor = selectedImage.GetComponent<Image>().color;

            if (highlighted)
            {
                GetComponent<Animator>().SetBool("Show", true);
                Color tempColor2 = selectedImage.GetComponent<Image>().color;
            }
            else
            {
                GetComponent<Animator>().SetBool("Show", false);
            }

        }

        /// <summary>
        /// The K threshold here is 100000. Examples: 50000 gives "50000", 250000 gives "250K",
        /// 150000000 gives "150M".
        /// </summary>
        public string TrimValue(long amount)
		{
			string amountString = string.Empty;

			if (amount > 100000000)
			{
				amountString = amount.ToString().Remove(amount.ToString().Length - 6, 6);
				amountString += "M";

				return amountString;

			}
			else if (amount > 100000)
			{
				amountString = amount.ToString().Remove(amount.ToString().Length - 3, 3);
				amountString += "K";

				return amountString;
			}
			else if (amount <= 100000)
			{
				amountString = amount.ToString();
				return amountString;
			}

			return amountString;
		}

    }
}
