/*
 * Debug overlay that measures frames per second and draws a draggable IMGUI window showing the
 * client's current state and the fps. Nothing is measured until Init supplies a client; Init also
 * keeps the object alive across scene loads.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	public class JPResourceManager : JPMonoBehaviour
	{
		private int frameCount;
		private float dt;
		private float fps;
		private float updateRate = 4.0f; // 4 updates per sec.
		private bool bDrawWindow = true;
		Rect windowRect = new Rect(20, 105, 300, 220);
		private IJPClient Client;
		private Canvas canvas;
		List<string> lines = new List<string>();
		int totalTextureMemory;

		void GetTotalTextureMemory()
		{
		}

		protected override void Awake()
		{
		}

		public void Init(IJPClient _client)
		{
			Client = _client;
			DontDestroyOnLoad(gameObject);
		}

		private void Update()
		{
			if(Client == null)
				return;

			frameCount++;
			dt += Time.deltaTime;
			// Fps is averaged over windows of 1/updateRate = 0.25 s: 15 frames in 0.26 s gives
			// about 57.7, and dt keeps the 0.01 s overshoot.
			if (dt > 1.0f / updateRate)
			{
				fps = frameCount / dt;
				frameCount = 0;
				dt -= 1.0f / updateRate;
			}
		}

		void OnGUI()
		{
			if (bDrawWindow)
			{
				windowRect = GUI.Window(0, windowRect, DoMyWindow, "Resource Manager Debug");
			}
		}

		void DoMyWindow(int windowID)
		{
			GUILayout.Label("GameState: " + Client.CurrentState.ToString());
			GUILayout.Label("fps: " + fps.ToString());
			
			GUI.DragWindow();
		}
	}
}
