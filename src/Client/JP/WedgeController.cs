using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
    //this is the component of each wedge adn is responsible for its attributes and capablities
    public class WedgeController : JPMonoBehaviour
    {
        public Image image; //the object holding the wedge up close
        public Image wedgeBase; //wedge itself
        public GameObject selectedImage; //the image that lights up when the wedge is selected
        public long value; //the value of the wedge
        public bool selected; //determines which selection is made

        //Wedge Animations below
        public void Light(bool lighted)
        {
            // Drives the Animator "Show" bool on this wedge.
            gameObject.GetComponent<Animator>().SetBool("Show", lighted);
        }

        public void SetColor(Color newColor)
        {
            // Built from RGB only, so alpha is always 1 whatever the incoming color had.
            Color tempColor = new Color(newColor.r, newColor.g, newColor.b);
            wedgeBase.color = tempColor;
        }

        public void SetImage(Sprite newImage)
        {
            image.sprite = newImage;
        }

        public void SetValue(long amount)
        {
            value = amount;
        }

        public void Highlight(bool highlighted)
        {
            // Only alpha changes; the RGB of the selected image is kept.
            Color tempColor = selectedImage.GetComponent<Image>().color;

            if (highlighted)
            {
                selectedImage.GetComponent<Image>().color = new Color(tempColor.r, tempColor.g, tempColor.b,255);
            }
            else
            {
                selectedImage.GetComponent<Image>().color = new Color(tempColor.r, tempColor.g, tempColor.b, 0);
            }
        }

        public void CloseBonus()
        {
            Destroy(gameObject);
        }

    }
}
