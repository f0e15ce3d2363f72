/*
 * Adds an argument-less OnClose callback to the popup delegate contract.
 */
using RENNOTIA;
using UnityEngine;

namespace RENNOTIA.Client.JP { 
	public interface IJPOnClosePopupDelegate : IJPPopupDelegate
	{
        void OnClose();
    }
}
