/*
 * Shows a number in a Text field and animates changes to it. Rollup stops any running animation,
 * then either sets the new value at once or starts a coroutine that moves from the current value
 * along a curve. The duration comes from the preferred step, clamped between the minimum and
 * maximum times. Every value write goes through RollupValue, which formats the shifted value into
 * the text. NoRollup writes text directly and leaves the stored value unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using RENNOTIA.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using RENNOTIA.Client.JP;
using Random = UnityEngine.Random;

namespace RENNOTIA.Client.JP
{
  [RequireComponent(typeof(Text))]
  public class JPUIRollupController : JPMonoBehaviour
  {
    [SerializeField] Text m_textField;

    [SerializeField] float m_minTime;
    [SerializeField] float m_maxTime;
    [SerializeField] double m_preferedStep;
    [SerializeField] AnimationCurve m_curve = AnimationCurve.Linear(0, 0, 1, 1);
    [SerializeField] int m_decimalShift;

    private double m_rollupValue;
    private double m_rollupStartValue;
    [SerializeField] bool m_rollupEnabled;
    
    [SerializeField] String m_formattedString = "{0}";

    private Coroutine m_rollupCoroutine;

    protected  Text TextField {
      get { return m_textField; }
      private set { m_textField = value; }
    }

    public  Color Color {
      get { return TextField.color; }
      set { TextField.color = value; }
    }

    public  float MinTime {
      get { return m_minTime; }
      private set { m_minTime = value; }
    }

    public  float MaxTime {
      get { return m_maxTime; }
      private set { m_maxTime = value; }
    }

    public double PreferedStep {
      get { return m_preferedStep; }
      private set { m_preferedStep = value; }
    }

    public AnimationCurve Curve {
      get { return m_curve; }
      private set { m_curve = value; }
    }

    public String FormattedString {
      get { return m_formattedString; }
      set { m_formattedString = value; }
    }

    public int DecimalShift {
      get { return m_decimalShift; }
      set { m_decimalShift = value; }
    }

    protected double RollupValue {
      get { return m_rollupValue; }
      set { 
        m_rollupValue = value; 
        // The value is scaled by ten to the power of DecimalShift before formatting; for example,
        // 1234 with DecimalShift -2 and "{0}" shows 12.34.
        TextField.text = String.Format(FormattedString, value * Math.Pow(10,DecimalShift));
      }
    }

    protected  double RollupStartValue {
      get { return m_rollupStartValue; }
      set { m_rollupStartValue = value; }
    }

    [SerializeField]
    public bool RollupEnabled {
      get { return m_rollupEnabled; } 
      set { m_rollupEnabled = value; } 
    }

	  public virtual void Rollup(double newValue) {

      // Stopping first lets a new target interrupt the old animation, which then restarts from
      // whatever value was last displayed.
      if (m_rollupCoroutine != null) {
        StopCoroutine(m_rollupCoroutine);
        m_rollupCoroutine = null;
      }
      if(RollupEnabled) {
        m_rollupCoroutine = StartCoroutine(RollupCoroutine(newValue));
      }
      else {
        RollupValue = newValue;
      }
	  }

    /// <summary>
    /// Don't Rollup - Just update the text field
    /// </summary>
    /// <param name="formattedCredits"></param>
    public virtual void NoRollup(string formattedCredits)
    {
      // RollupValue is not updated here, so the next Rollup animates from the previous numeric
      // value, not from this text.
      TextField.text = formattedCredits;
    }

    protected virtual IEnumerator RollupCoroutine(double newValue) {

      RollupStartValue = RollupValue;
      float deltaTime = Time.deltaTime;
      double delta = newValue - RollupStartValue;
      // Duration is the size of the change measured in preferred steps, then clamped. For example,
      // going from 100 to 600 with PreferedStep 100 gives 5; with MinTime 1 and MaxTime 3, that
      // becomes 3.
      float requiredTime = Mathf.Abs((float) (delta / PreferedStep));
      if(requiredTime < MinTime) requiredTime = MinTime;
      else if (requiredTime > MaxTime) requiredTime = MaxTime;

      // The first frame already counts one frame's deltaTime, and the loop also stops early once
      // the target is reached; the assignment after the loop always lands exactly on newValue.
      while (deltaTime < requiredTime && RollupValue != newValue) {
        float percent = deltaTime / requiredTime;
        RollupValue = RollupStartValue + delta * Curve.Evaluate(percent);
        yield return null;  
        deltaTime+= Time.deltaTime;
      }
      RollupValue = newValue;
    }
  }

}
