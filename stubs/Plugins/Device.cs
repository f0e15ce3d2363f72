// Stand-in for the native device plugin: this machine has no install tag and no advertising id.
using UnityEngine;

public static class Device
{
    /// <summary>The tag the store installed the app with; none here.</summary>
    public static string GetAndroidSUTag()
    {
        return null;
    }

    /// <summary>The native side answers the named object with the advertising id; none here, so no answer comes.</summary>
    public static void GetAdvertisingID(string gameObjectName)
    {
        Debug.Log("Device.GetAdvertisingID(" + gameObjectName + "): no advertising id on this device");
    }
}
