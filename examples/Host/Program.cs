// The host: plays Unity's part. It builds the object that the startup scene would hold, runs
// frames, and passes a person's input read from standard input, one command a line:
//   frames N      run N frames
//   click NAME    click the object named NAME: its button (or toggle), or its nearest parent's; a
//                 button that is not interactable takes no click, as in Unity
//   drag NAME DX N  press on the object named NAME, move DX pixels across N frames, release
//                 (a few frames: a swipe; many: a drag)
//   hold NAME N   press on the object named NAME for N frames, release (the release clicks it too)
//   slide NAME V  set the slider on the object named NAME to V, then release it
//   key CODE      press a key (UnityEngine.KeyCode) for one frame
//   screen W H    the device's screen is W by H pixels
//   tap [X Y]     press and release the mouse button (a tap) at X Y, pixels from the bottom-left
//   touches N     N fingers on the screen for one frame
//   pause, resume the application goes to the background and comes back
//   quit          stop
// At the end of the input it runs 300 frames more, then stops; the program's own Quit stops it too.
using System;
using System.Reflection;
using RENNOTIA;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length > 0)
            EngineLoop.DataPath = args[0];
        EngineLoop.RealTime = true;

        StartScene(Resources.Load<TextAsset>("Configuration"), StartRequests);
        EngineLoop.Frame();

        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null) {
            var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            switch (words[0]) {
            case "frames":
                EngineLoop.Run(int.Parse(words[1]));
                break;
            case "click":
                var target = GameObject.Find(words[1]);
                var button = target == null ? null : target.GetComponentInParent<Button>();
                var toggle = target == null ? null : target.GetComponentInParent<Toggle>();
                if (button != null) {
                    if (button.interactable)
                        button.onClick.Invoke();
                }
                else if (toggle != null)
                    toggle.isOn = !toggle.isOn;
                else
                    Console.Error.WriteLine("No button named " + words[1]);
                EngineLoop.Frame();
                break;
            case "drag":
                var drag = words[1].Split(' ');
                Drag(GameObject.Find(drag[0]), float.Parse(drag[1]), int.Parse(drag[2]));
                break;
            case "hold":
                var hold = words[1].Split(' ');
                Hold(GameObject.Find(hold[0]), int.Parse(hold[1]));
                break;
            case "slide":
                var slide = words[1].Split(' ');
                var slider = GameObject.Find(slide[0]);
                if (slider == null || slider.GetComponent<Slider>() == null) {
                    Console.Error.WriteLine("No slider named " + slide[0]);
                    break;
                }
                slider.GetComponent<Slider>().value = float.Parse(slide[1]);
                foreach (var handler in slider.GetComponents<IPointerUpHandler>())
                    handler.OnPointerUp(new PointerEventData(EventSystem.current));
                EngineLoop.Frame();
                break;
            case "screen":
                var size = words[1].Split(' ');
                Screen.width = int.Parse(size[0]);
                Screen.height = int.Parse(size[1]);
                break;
            case "key":
                Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]), true);
                EngineLoop.Frame();
                Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]), false);
                break;
            case "tap":
                if (words.Length > 1) {
                    var at = words[1].Split(' ');
                    Input.mousePosition = new Vector3(float.Parse(at[0]), float.Parse(at[1]), 0f);
                }
                Input.SetMouseButton(0, true);
                EngineLoop.Frame();
                Input.SetMouseButton(0, false);
                EngineLoop.Frame();
                break;
            case "touches":
                Input.SetTouches(int.Parse(words[1]));
                EngineLoop.Frame();
                Input.SetTouches(0);
                break;
            case "pause":
            case "resume":
                EngineLoop.ApplicationPause(words[0] == "pause");
                EngineLoop.Frame();
                break;
            case "quit":
                Report();
                return 0;
            }
        }
        EngineLoop.RunUntil(() => Application.quitRequested, 300);
        Report();
        return 0;
    }

    /// <summary>
    /// The startup scene's requests: the device's configuration, whose reply carries the asset
    /// catalogue; then the canvases and the login screen, from the catalogue's bundle.
    /// </summary>
    public static ISGAsyncRequest[] StartRequests()
    {
        var views = ScriptableObject.CreateInstance<JPAssetServiceLoadRequest>();
        foreach (var name in new[] { "UIParentCanvas", "PopupCanvas", "LobbyLaunchLoader" })
            views.AddAsset(name, true, false, 1);
        return new ISGAsyncRequest[] { new JPUUIDConfigServerRequest(), views };
    }

    /// <summary>
    /// The startup scene's object: the start controller with its Configuration TextAsset, set
    /// before Awake as Unity's scene loading does, and the requests it runs from its Start, made
    /// once its Awake has made the client.
    /// </summary>
    public static SGStartClientController StartScene(TextAsset configuration, Func<ISGAsyncRequest[]> requests = null)
    {
        var start = new GameObject("StartClient");
        start.SetActive(false);
        var controller = start.AddComponent<JPClientStartupLoadingController>();
        Set(controller, "Configuration", configuration);
        Set(controller, "TrigerOnStart", requests != null);
        start.SetActive(true);
        if (requests != null)
            controller.AddRequestRange(requests());
        return controller;
    }

    /// <summary>
    /// A finger pressed on the object, moved dx pixels across the frames and lifted, as the event
    /// system sends it to the object's pointer and drag handlers.
    /// </summary>
    public static void Drag(GameObject target, float dx, int frames)
    {
        if (target == null) {
            Console.Error.WriteLine("No object to drag");
            return;
        }
        var pointer = new PointerEventData(EventSystem.current);
        foreach (var handler in target.GetComponents<IPointerDownHandler>())
            handler.OnPointerDown(pointer);
        for (int i = 0; i < frames; i++) {
            EngineLoop.Frame();
            pointer.delta = new Vector2(dx / frames, 0);
            pointer.position += pointer.delta;
            foreach (var handler in target.GetComponents<IDragHandler>())
                handler.OnDrag(pointer);
        }
        foreach (var handler in target.GetComponents<IPointerUpHandler>())
            handler.OnPointerUp(pointer);
        EngineLoop.Frame();
    }

    /// <summary>
    /// A finger held on the object for the frames and lifted, as the event system sends it: down and up to the
    /// object's pointer handlers, then the release's click to its button (or its nearest parent's).
    /// </summary>
    public static void Hold(GameObject target, int frames)
    {
        if (target == null) {
            Console.Error.WriteLine("No object to hold");
            return;
        }
        var pointer = new PointerEventData(EventSystem.current);
        foreach (var handler in target.GetComponents<IPointerDownHandler>())
            handler.OnPointerDown(pointer);
        EngineLoop.Run(frames);
        foreach (var handler in target.GetComponents<IPointerUpHandler>())
            handler.OnPointerUp(pointer);
        var button = target.GetComponentInParent<Button>();
        if (button != null && button.interactable)
            button.onClick.Invoke();
        EngineLoop.Frame();
    }

    /// <summary>
    /// What the player would read on the screen's top bar: the player's record as the server sent it.
    /// </summary>
    private static void Report()
    {
        var client = SGSingleton<SGGlobals>.Instance.GetClient<JPClient>();
        if (client != null && client.Records != null)
            Console.WriteLine("Player " + client.Records.Player.ID + ": credits " + client.Records.Player.Credits + ", level " + client.Records.Player.Level.Value);
    }

    /// <summary>
    /// Sets a serialized field, as Unity does when it loads a scene.
    /// </summary>
    public static void Set(object target, string field, object value)
    {
        for (var type = target.GetType(); type != null; type = type.BaseType) {
            var info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (info != null) {
                info.SetValue(target, value);
                return;
            }
        }
        throw new MissingFieldException(target.GetType().Name, field);
    }
}
