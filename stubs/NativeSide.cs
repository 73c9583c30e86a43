// Stand-ins for the native side of the device that the game's adapters reach through Unity's Java
// bridge: the Java classes the adapters name, and one plain stand-in for each of the game's native
// managers (ads, billing, analytics, device services). They keep what a later call reads back; the
// billing stand-in answers unpaid; the SD card is the folder that EXTERNAL_STORAGE names, as on a
// device, and there is none when it is unset.
using System;
using System.Collections.Generic;
using System.Linq;

namespace java.util
{
    public class HashMap : Dictionary<object, object>
    {
        /// <summary>
        /// A null key makes Dictionary throw ArgumentNullException, where Java's HashMap accepts
        /// one null key.
        /// </summary>
        public object put(object key, object value)
        {
            TryGetValue(key, out object previous);
            this[key] = value;
            return previous;
        }

        public override string ToString()
        {
            return "{" + string.Join(", ", this.Select(e => e.Key + "=" + e.Value)) + "}";
        }
    }
}

namespace java.lang.reflect
{
    public static class Array
    {
        public static object newInstance(Type componentType, int length)
        {
            return System.Array.CreateInstance(componentType, length);
        }

        public static void set(object array, int index, object value)
        {
            ((System.Array)array).SetValue(value, index);
        }
    }
}

namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        /// <summary>
        /// How the native side answers the game: a message to a method of a named GameObject.
        /// </summary>
        public static void UnitySendMessage(string gameObject, string methodName, string message)
        {
            Console.WriteLine("I/Unity: UnitySendMessage(" + gameObject + ", " + methodName + ", " + message + ")");
        }
    }
}

namespace com.taltanor.sdk
{
    using com.unity3d.player;

    public class AnalyticsManager
    {
        static AnalyticsManager _instance;
        bool _debugMode;

        public static AnalyticsManager getInstance() { return _instance ?? (_instance = new AnalyticsManager()); }

        public void startSession(int type) { }
        public void startAllSessions() { }
        public void endSession() { }
        public void sendEvent(string action, string label) { }
        public void sendEvent(string category, string action, string label, long value) { }
        public void setSubAppName(string name) { }
        public void sendEventByMap(string eventName, java.util.HashMap map) { }
        public void sendScreenEvent(string screenName) { }
        public void setDebugMode(bool debug) { _debugMode = debug; }
        public bool getDebugMode() { return _debugMode; }
        public void setGameObjName(string name) { }
        public void setUserProperties(string property, string name) { }
    }

    public class IapManager
    {
        static IapManager _instance;
        string _gameObjName;

        public static IapManager getInstance() { return _instance ?? (_instance = new IapManager()); }

        public void setGameObjName(string name) { _gameObjName = name; }

        /// <summary>
        /// Nothing is owned, so a query and a restore both answer with an empty list.
        /// </summary>
        public void onQuery_Native(bool query) { UnityPlayer.UnitySendMessage(_gameObjName, "onQueryFinished", ""); }
        public void onPurchase_Native(string sku, string skuType) { UnityPlayer.UnitySendMessage(_gameObjName, "onPurchaseFailed", sku); }
        public void onSbuscription_Native(string sku, string skuType) { UnityPlayer.UnitySendMessage(_gameObjName, "onPurchaseFailed", sku); }
        public void queryProductsInfo(string[] skus) { }
        public void querySubscriptionInfo(string[] skuPrefixes) { }
    }

    public class InternalManager
    {
        static InternalManager _instance;
        bool _rated;
        string _userData;
        bool _notification = true;

        public static InternalManager getInstance() { return _instance ?? (_instance = new InternalManager()); }

        public string getSdCardPath() { return Environment.GetEnvironmentVariable("EXTERNAL_STORAGE"); }
        public void refreshDCIM(string filePath) { }
        public void updateUserData(string json) { _userData = json; }
        public string getUserData() { return _userData; }
        public void enableNotification() { _notification = true; }
        public void disableNotificaton() { _notification = false; }
        public bool getUserNotificationStatus() { return _notification; }
        public void rateUs() { _rated = true; }
        public bool isRate() { return _rated; }
        public void setGameObjectName(string name) { }
        public void doNewsBlast() { }
        public void dissmissRateUs() { }
        public void openUrl(string url) { }
        public void openUrlInAPP(string url) { }
        public void selectImageFromAlbum() { }
        public void sendMailByIntent(string subject, string message) { }
        public void sendEmailAndFilePic(string subject, string message, string imageFilePath) { }
        public void showMoreGame() { }
        public void makeToast(string message) { }
        public void popAlertDialog(string message) { }
        public void showNetworkAlertDlg() { }
        public void showLoadingView() { }
        public void closeLoadingView() { }
        public void userDataSync() { }
        public void dataManualRestore(string userid) { }
        public bool isAccountLoggedin() { return false; }
        public string getUserId() { return null; }
        public void goAddAccountSetting() { }
        public void goNetworkSetting() { }
        public void goNotificationSetting() { }
        public bool isSystemNotificationAvailable() { return true; }
        public bool checkNetworkAvailable() { return true; }
        public bool isTablet() { return false; }
        public float densityScale() { return 1f; }
        public int listAssetFiles(string path) { return 0; }
        public int getFreeSpace() { return 0; }
        public bool isDebug() { return false; }
        public void endSession() { }
        public void checkAppVersion() { }
        public void go2MarketDetail() { }
        public void recordUnityException(string name, string message, string stackTrace) { }
    }

    public class MoreGamesManager
    {
        static MoreGamesManager _instance;

        /// <summary>
        /// The icon paths the stand-in holds, comma-separated as the native side hands them over.
        /// </summary>
        public string iconsPath = "";

        public static MoreGamesManager getInstance() { return _instance ?? (_instance = new MoreGamesManager()); }

        public string getIconsPathForUntiy3D() { return iconsPath; }
        public string getButtonImagePath() { return null; }
        public string getDefaultAppIconPath() { return null; }
        public string getFirstAppIconPath() { return null; }
        public string getSmallButtonImagePath() { return null; }
        public void setGameObjName(string name) { }
        public void show(int animation) { }
        public void init() { }
    }

    public class PermissionManager
    {
        static PermissionManager _instance;

        public static PermissionManager getInstance() { return _instance ?? (_instance = new PermissionManager()); }

        public void setGameObjectName(string name) { }
        public void requestRuntimePermissionsForUnity3D(int requestCode, long permission) { }
    }

    public class AdsManager
    {
        static AdsManager _instance;

        public static AdsManager getInstance() { return _instance ?? (_instance = new AdsManager()); }

        public void setGameObjectName(string name) { }
        public bool showAd(int type) { return true; }
        public void removeAd(int type) { }
        public void setPosition(int x, int y) { }
        /// <summary>
        /// A standard banner, in pixels: width then height.
        /// </summary>
        public int[] getBannerSize() { return new[] { 320, 50 }; }
        public void unityIsReady() { }
    }
}
