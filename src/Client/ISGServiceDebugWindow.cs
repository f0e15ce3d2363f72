/*
 * Service debug window with a string ID, a Vector2 scroll position and a draw callback.
 */
using UnityEngine;

namespace RENNOTIA.Client
{
	public interface ISGServiceDebugWindow
	{
		string DebugWindowID { get; }
		Vector2 DebugWindowScroll { get; set; }
	
		void OnDebugWindow();
	}
}
