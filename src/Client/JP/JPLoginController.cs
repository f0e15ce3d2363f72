/*
 * Chooses how login starts when the screen opens. It maps each configured login method to its
 * request controller. It then triggers guest login if guest auto-login was requested; otherwise it
 * triggers the preferred method if auto-login is allowed and that method is configured; otherwise
 * it switches the client to the login screen state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
  public class JPLoginController : JPMonoBehaviour {


    [SerializeField] SGAnimatorParameter animatorStateParam;
    public Animator myAnimator;

    [Serializable]
    protected class Item
    {
      [SerializeField] LoginMethod m_method;
      [SerializeField] SGAsyncRequestController m_controller;

      public LoginMethod Method { get { return m_method; } }
      public SGAsyncRequestController Controller { get { return m_controller; } }
    }

    [SerializeField] Item[] Items;
    bool _guestAutoLogin;
    public bool GuestAutoLogin
    {
      get{ return _guestAutoLogin; }
      set{ _guestAutoLogin = value; }
    }


    void Start()
    {
      Dictionary<LoginMethod, SGAsyncRequestController> controllerMap = new Dictionary<LoginMethod, SGAsyncRequestController>();
      foreach (Item item in Items)
      {
        // A later item with the same method replaces an earlier one.
        controllerMap[item.Method] = item.Controller;
      }

      if(GuestAutoLogin)
      {
        // Read without a ContainsKey check, so Items must include a Guest entry whenever
        // GuestAutoLogin is set.
        SGAsyncRequestController controller = controllerMap[LoginMethod.Guest];
        controller.Trigger();
        // Cleared after triggering so the flag applies to a single Start.
        GuestAutoLogin = false;
      }
      else if (Client.LoginService.CanAutoLogin && controllerMap.ContainsKey(Client.LoginService.PreferredLoginMethod))
      {
        SGAsyncRequestController controller = controllerMap[Client.LoginService.PreferredLoginMethod];
        controller.Trigger();
      }
      else
      {
        Client.CurrentState = GameState.LoginScreen;
      }
    }
  
  }
}
