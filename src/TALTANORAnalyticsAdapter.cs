/*
 * Forwards analytics calls from C# to an Android Java object by method name through
 * AndroidJavaObject.Call. Each public method fetches that object from AndroidHelper on every call
 * and invokes the Java method whose name is held in one of the static string fields. Most calls
 * return nothing. getDebugMode reads a Java boolean back. sendEventByMap first copies its
 * dictionary into a java.util.HashMap. The class keeps a single lazily created instance and holds
 * no per-call state.
 */
using UnityEngine;
using System.Collections.Generic;

public class TALTANORAnalyticsAdapter {


    /// <summary>
    /// These strings are the Java method names handed to Call. The Java class must define a method
    /// with the same name and a matching parameter list, or the call fails at run time.
    /// </summary>
    private static string _methodStartSession = "startSession";
    private static string _methodStartAllSession = "startAllSessions";
    private static string _methodEndSession = "endSession";
    private static string _methodSendEvent = "sendEvent";
    private static string _methodSendScreen = "sendScreenEvent";
    private static string _methodSetDebugMode = "setDebugMode";
    private static string _methodGetDebugMode = "getDebugMode";
    private static string _methodSetGameObjName = "setGameObjName";

    private static string _methodSendEventByMap = "sendEventByMap";
    private static string _methodSetSubAppName = "setSubAppName";


    /// <summary>
    /// Created on the first getInstance call and reused after that. The private constructor keeps
    /// other code from making more instances.
    /// </summary>
    private static TALTANORAnalyticsAdapter _instance;
    private string _gameObjName;

    private TALTANORAnalyticsAdapter() {
    }

    public static TALTANORAnalyticsAdapter getInstance() {
        if(_instance == null) {
            _instance = new TALTANORAnalyticsAdapter();
        }

        return _instance;
    }


    public void startSession(int type) {
        AndroidHelper.getAnalyticsManagerAndroidObject().Call(_methodStartSession, type);
    }
    public void startAllSession() {
        AndroidHelper.getAnalyticsManagerAndroidObject().Call(_methodStartAllSession);
    }
    public void endSession() {
        AndroidHelper.getAnalyticsManagerAndroidObject().Call(_methodEndSession);
    }

    public void sendEvent(string action, string label) {
        AndroidHelper.getAnalyticsManagerAndroidObject().Call(_methodSendEvent, action, label);
    }
    /// <summary>
    /// This overload passes four arguments to the same Java name as the two-argument version. Unity
    /// builds the JNI signature from the argument types, so value goes over as a Java long.
    /// </summary>
    public void sendEvent(string category, string action, string label, long value) {
        AndroidHelper.getAnalyticsManagerAndroidObject().Call(_methodSendEvent, category, action, label, value);
    }
    public void sendSubAppName(string name) {
        AndroidHelper.getAnalyticsManagerAndroidObject().Call(_methodSetSubAppName, name);
    }

    public void sendEventByMap(string eventName, Dictionary<string, string> dic) {
        AndroidHelper.getAnalyticsManagerAndroidObject().Call(_methodSendEventByMap, eventName, javaMapFromDic(dic));
    }

    public void sendScreen(string screenName) {
        AndroidHelper.getAnalyticsManagerAndroidObject().Call(_methodSendScreen, screenName);
    }

    public void setDebugMode(bool debug) {
        AndroidHelper.getAnalyticsManagerAndroidObject().Call(_methodSetDebugMode, debug);
    }

    /// <summary>
    /// Call&lt;bool&gt; converts the Java boolean result into a C# bool.
    /// </summary>
    public bool getDebugMode() {
        return AndroidHelper.getAnalyticsManagerAndroidObject().Call<bool>(_methodGetDebugMode);
    }

    public void setGameObjName(string name) {
        AndroidHelper.getAnalyticsManagerAndroidObject().Call(_methodSetGameObjName, name);
    }

    /// <summary>
    /// Builds a java.util.HashMap holding copies of the dictionary's entries. A null dictionary
    /// throws when the foreach starts, and an empty one gives an empty map. The caller owns the
    /// returned wrapper.
    /// </summary>
    private AndroidJavaObject javaMapFromDic(Dictionary<string, string> dic) {

        AndroidJavaObject javaMap = new AndroidJavaObject("java.util.HashMap");

        // The method ID for put(Object,Object) is looked up once here and reused for every entry,
        // instead of being resolved again inside the loop.
        System.IntPtr putMethod = AndroidJNIHelper.GetMethodID(javaMap.GetRawClass(), "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");

        // This one args array is refilled for each entry, because the JNI argument array is
        // created from it fresh on every put call.
        object[] args = new object[2];
        foreach( KeyValuePair<string,string> kvp in dic )
        {
            using ( AndroidJavaObject k = new AndroidJavaObject( "java.lang.String", kvp.Key ) )
            {
                // Each key and value is wrapped as a java.lang.String, and the wrapper is disposed
                // right after put. The map holds its own references to the strings.
                using( AndroidJavaObject v = new AndroidJavaObject( "java.lang.String", kvp.Value ) )
                {
                    args[0] = k;
                    args[1] = v;
                    // Whatever put returns, the previous value for that key, is ignored.
                    AndroidJNI.CallObjectMethod(javaMap.GetRawObject(),
                                                putMethod, AndroidJNIHelper.CreateJNIArgArray(args));
                }
            }
        }

        return javaMap;
    }



    public void setUserProperty(string property, string name)
    {
        AndroidHelper.getAnalyticsManagerAndroidObject().Call(_methodSetUserPropery, property, name);
    }

    /// <summary>
    /// This field is declared below setUserProperty but is still set before any instance method
    /// runs, because static field initializers finish before the class is first used.
    /// </summary>
    private static string _methodSetUserPropery = "setUserProperties";


}
