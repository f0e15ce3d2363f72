using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
    //this daily bonus controller is the main script for the daily bonus feature

    public class DailyBonusController : JPPopup
    {
        //wedge prefab to be used for disbursing daily bonus credits
        [SerializeField]
        private WedgeController WedgePrefab;

        //wedge text prefab to be used for disbursing daily bonus credits
        [SerializeField]
        private WedgeTextController WedgeTextPrefab;

        //daily bonus coin screen to show at end of spin - created by dailybonuscontroller
        [SerializeField]
        private DailyBonusCollector CollectorPrefab;

        [SerializeField]
        private AudioSource wheelSpinSound;

        [SerializeField]
        private AudioSource spinClickSound;

        //the wheel rect transform, gives info about the position and size of the wheel
        public RectTransform wheelBase;

        //the logo rect transform
        public RectTransform dailyBonusLogo;

        //background rect transform for otpion2view
        public RectTransform buttonBackground;

        //the spinner game object that rotates during the feature
        public GameObject spinner;

        public GameObject textSpinner;

        //the button start game object - located in the center of the wheel
        public GameObject button;

        //the text wedges placed on the wheel (16 wedges)
        public List<RectTransform> wheelPieces;

        //index of the wedge holding the spin result
        protected int resultIndex;

        //set once the wheel starts spinning
        protected bool active;

        //use this to check if the player has pressed the wheel - the game cannot start until button has been pressed
        protected bool buttonPressed;

        //these can be locally set amounts
        protected List<long> amounts;
        [SerializeField]
        protected List<Color> wedgeColors;

        //spin until the wedge overlaps the arrow in the center
        //spin stops
        //wedge is removed and new background color appears
        //ddisplay spun credit
        protected float degreesPerSlice;
        /// <summary>
        /// Wedge i sits at -22.5*i degrees, so a final spinner angle of -720 + 22.5*i brings it
        /// back to 0 after two full backward turns. Example: resultIndex 3 gives -652.5.
        /// </summary>
        protected float finalAngle = -720;
        protected DailyBonusCollector dbCollect;
        /// <summary>
        /// Every object this popup instantiates is added here and destroyed in OnDestroy.
        /// </summary>
        protected List<GameObject> CleanupGameObject;
        protected float currentAngle;
        protected int spinningWheelIndex;
        protected Animator buttonAnimator;
        protected Animator wheelAnimator;

       
        /// <summary>
        /// Reads the feature on every access, so it always reflects the current record.
        /// </summary>
        public JPDailyBonusFeature dailyBonus { get { return Client.Records.DailyBonusFeature.Value; } }

        protected override void Awake()
        {
            base.Awake();

            // The collector is instantiated without a parent and stays inactive until
            // CalculateBonus, so it must be destroyed through CleanupGameObject.
            dbCollect = (Instantiate(CollectorPrefab.gameObject) as GameObject).GetComponent<DailyBonusCollector>();
            dbCollect.transform.SetAsLastSibling();
            dbCollect.SetDBController(this);

            CleanupGameObject = new List<GameObject>();
            CleanupGameObject.Add(dbCollect.gameObject);

            dbCollect.gameObject.SetActive(false);
        }
        protected virtual void Start()
        {
            buttonAnimator = buttonBackground.GetComponent<Animator>();
            wheelAnimator = gameObject.GetComponent<Animator>();

            buttonAnimator.SetBool("Scaling", true);

            //initialize all members
            active = false;
            buttonPressed = false;

            //spin the wheel - currently set to 22.5 degress each wedge
            degreesPerSlice = 22.5f;
            //diamond - 16 pieces
            wheelPieces = new List<RectTransform>();

            //test amounts list created from feature
            amounts = dailyBonus.SpinAmounts;

            //Randomize which wedge is displayed
            amounts.Shuffle<long>();

            //places the wedges with credits on the wheel
            if(dailyBonus != null && amounts.Count > 0)
            {
                // amounts is the feature's own list, not a copy. One wedge is built per amount. At
                // 22.5 degrees each, 16 amounts fill the wheel, and DoHighlight assumes 16.
                for(int i=0; i<(amounts.Count); i++)
                {
                    GenerateWedges(i);
                }
            }

            // Sent once per popup, after the wedges are placed.
            Client.Broadcast(new DailyBonusAnalyticsEvent(AnalyticsDailyBonusEventType.Loaded));
        }

        protected virtual void OnDestroy()
        {
            if(CleanupGameObject != null)
            {
                for (int i = 0; i < CleanupGameObject.Count; i++)
                {
                    // This also removes the collector and result wedges, which are not children of
                    // this popup.
                    Destroy(CleanupGameObject[i]);
                }
            }
            CleanupGameObject = null;
            dbCollect = null;
        }

        //wedge generator takes in the preset list of wedges and instantiates them on the wheel
        public void GenerateWedges(int i)
        {
            WedgeTextController thisTextController = (Instantiate(WedgeTextPrefab.gameObject) as GameObject).GetComponent<WedgeTextController>();

            //this localEuler places the wedge on the proper part of the wheel
            thisTextController.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -(degreesPerSlice * i)));
            // With worldPositionStays false the rotation set above becomes the rotation relative
            // to textSpinner.
            thisTextController.transform.SetParent(textSpinner.transform, false);

            CleanupGameObject.Add(thisTextController.gameObject);

            int colorIndex = i % wedgeColors.Count;

            // Integer division: 12345 shows as 123.
            thisTextController.SetValue(amounts[i] / 100);

            //used to keep the last wedge generated in to compare to the final result
            if(dailyBonus.SpinResult == amounts[i])
            {
                // If several amounts equal SpinResult, resultIndex and finalAngle keep the
                // last match. With no match, resultIndex stays 0 and
                // finalAngle stays -720.
                resultIndex = i;
                //an angle value must be added to compare to the finalangle result
                finalAngle = -720 + degreesPerSlice * resultIndex;
            }

            // wheelPieces index matches amounts index, which DoHighlight relies on.
            wheelPieces.Add(thisTextController.transform as RectTransform);
        }

        //currently a boyilerplate rotate that should eventually evolve into a true spin that transfers energy from the player to the wheel
        public void Rotate()
        {
            //halts the spin wheel animations 
            wheelAnimator.StopPlayback();

            StartCoroutine(RotateWheel());
        }

        //coroutine for letting the wheel rotate faster and fast
        public IEnumerator RotateWheel()
        {
            // Wind-up phase: ease forward toward 100 and stop once past 30. spinner and
            // textSpinner always get the same angle so the labels stay on their wedges.
            while(currentAngle < 30)
            {
                currentAngle = Mathf.Lerp(currentAngle, 100, Time.deltaTime * 0.6f);
                spinner.transform.rotation = Quaternion.Euler(gameObject.transform.rotation.x,
                    gameObject.transform.rotation.y, currentAngle);

                /* This formula is needed for the numbers to remain on the wedge */
                textSpinner.transform.rotation = Quaternion.Euler(gameObject.transform.rotation.x,
                    gameObject.transform.rotation.y, currentAngle);
                yield return null;
            }

            // Main phase: ease backward to finalAngle, a little faster once within one slice of
            // it.
            while(currentAngle > finalAngle)
            {
                if(Mathf.Abs(finalAngle) - Mathf.Abs(currentAngle) < 22.5)
                {
                    currentAngle = Mathf.Lerp(currentAngle, finalAngle, Time.deltaTime * 1.5f);
                }
                else
                {
                    currentAngle = Mathf.Lerp(currentAngle, finalAngle, Time.deltaTime * 1.2f);
                }
                spinner.transform.rotation = Quaternion.Euler(gameObject.transform.rotation.x,
                    gameObject.transform.rotation.y, currentAngle);

                /* This formula is needed for the numbers to remain on the wedge */
                textSpinner.transform.rotation = Quaternion.Euler(gameObject.transform.rotation.x,
                    gameObject.transform.rotation.y, currentAngle);

                // Lerp never reaches the target exactly, so the loop stops within 0.1 degrees
                // above it. No highlight runs on that last frame.
                if(currentAngle > finalAngle && currentAngle < finalAngle + 0.1)
                    {
                        break;
                    }
                    DoHighlight();

                yield return null;
            }

            // The collector screen opens only after the wheel has stopped.
            CalculateBonus();
        }

        public void SpinTheWheel()
        {
            //make sure the wheel pieces are populated before executing code
            if(wheelPieces.Count != dailyBonus.SpinAmounts.Count)
                return;

            // buttonPressed allows only one spin per popup.
            if(!buttonPressed)
            {
                active = true;
                buttonPressed = true;
                buttonAnimator.SetBool("Closing", true);

                Rotate();
            }
        }

        public void CalculateBonus()
        {
            //open next screen with a coin wedge and coin credit amounts

            dbCollect.gameObject.SetActive(true);

            // The result wedge and text are created without a parent; OnSendWedge moves them under
            // the collector's wedgeSpot.
            WedgeController thisWedge = (Instantiate(WedgePrefab.gameObject) as GameObject).GetComponent<WedgeController>();
            // The index is taken modulo 8, so wedgeColors needs at least 8 entries.
            thisWedge.SetColor(wedgeColors[resultIndex%8]);
            thisWedge.SetValue(dailyBonus.SpinResult/100);
            CleanupGameObject.Add(thisWedge.gameObject);

            WedgeTextController newTextWedge = (Instantiate(WedgeTextPrefab.gameObject) as GameObject).GetComponent<WedgeTextController>();
            newTextWedge.SetValue(dailyBonus.SpinResult/100);
            CleanupGameObject.Add(newTextWedge.gameObject);

            //send the result to the coin controller to show it expand
            dbCollect.OnSendWedge(thisWedge.transform as RectTransform, newTextWedge.transform as RectTransform);
        }

        public void DoHighlight()
        {
            float z = spinner.transform.localEulerAngles.z;
            // Adding half a slice rounds to the nearest wedge. Example: z = 350 gives 16.05, so
            // 16, which wraps to 0. z = 10 gives 0.94, so 0.
            int wedgeIndex = (int)((spinner.transform.localEulerAngles.z + degreesPerSlice / 2) / degreesPerSlice);

            if(wedgeIndex == 16) wedgeIndex = 0;

            // spinningWheelIndex starts at 0. Only a change of wedge plays a tick and moves the
            // highlight.
            if(wedgeIndex != spinningWheelIndex)
            {
                wheelSpinSound.Play();
                wheelPieces[wedgeIndex].GetComponent<WedgeTextController>().Highlight(true);
                wheelPieces[wedgeIndex].GetComponent<WedgeTextController>().Light(true);

                wheelPieces[spinningWheelIndex].GetComponent<WedgeTextController>().Highlight(false);
                wheelPieces[spinningWheelIndex].GetComponent<WedgeTextController>().Light(false);

                spinningWheelIndex = wedgeIndex;
            }
        }

        public void PlaySpinButtonClick()
        {
            wheelSpinSound.Play();
        }
    }
}
