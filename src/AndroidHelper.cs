/*
 * Gives adapters such as AdsManagerScript one AndroidJavaObject per native manager, each named by
 * a Java class held in a private field. A getter returns its cached field or, while that field is
 * null, calls getManager and stores the result. A null answer from the Java side is not kept, so
 * the next call asks again. Nothing here clears a field once it is set.
 */
using UnityEngine;

/// <summary>
/// Hands the adapters the game's native Android managers. Each is fetched once through Unity's Java
/// bridge, by its Java class's static getInstance, and kept.
/// </summary>
public class AndroidHelper {

    private static string _classAnalyticsManager = "com.taltanor.sdk.AnalyticsManager";
    private static string _classIapManager = "com.taltanor.sdk.IapManager";
    private static string _classInternalManager = "com.taltanor.sdk.InternalManager";
    private static string _classMoreGamesManager = "com.taltanor.sdk.MoreGamesManager";
    private static string _classPermissionManager = "com.taltanor.sdk.PermissionManager";
    private static string _classAdsManager = "com.taltanor.sdk.AdsManager";

    private static string _methodGetInstance = "getInstance";

    private static AndroidJavaObject _analyticsManager;
    private static AndroidJavaObject _iapManager;
    private static AndroidJavaObject _internalManager;
    private static AndroidJavaObject _moreGamesManager;
    private static AndroidJavaObject _permissionManager;
    private static AndroidJavaObject _adsManager;

    public static AndroidJavaObject getAnalyticsManagerAndroidObject() {
        // The assignment inside ?? both stores the new object and yields it, so the first call and
        // every later call return the same reference.
        return _analyticsManager ?? (_analyticsManager = getManager(_classAnalyticsManager));
    }

    public static AndroidJavaObject getIapManagerAndroidObject() {
        return _iapManager ?? (_iapManager = getManager(_classIapManager));
    }

    public static AndroidJavaObject getInternalAndroidObject() {
        return _internalManager ?? (_internalManager = getManager(_classInternalManager));
    }

    public static AndroidJavaObject getMoregamesManagerAndroidObject() {
        return _moreGamesManager ?? (_moreGamesManager = getManager(_classMoreGamesManager));
    }

    public static AndroidJavaObject getPermissionManagerAndroidObject() {
        return _permissionManager ?? (_permissionManager = getManager(_classPermissionManager));
    }

    public static AndroidJavaObject getAdsManagerAndroidObject() {
        return _adsManager ?? (_adsManager = getManager(_classAdsManager));
    }

    /// <summary>
    /// The AndroidJavaClass is needed only for the static call, and using disposes it once
    /// getInstance returns; the instance it hands back lives on in the caller's static field.
    /// </summary>
    private static AndroidJavaObject getManager(string className) {
        using (AndroidJavaClass managerClass = new AndroidJavaClass(className)) {
            return managerClass.CallStatic<AndroidJavaObject>(_methodGetInstance);
        }
    }
}
