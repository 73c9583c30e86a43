using UnityEngine;

/// <summary>
/// The game's ads manager as its Lua scripts use it: each call is forwarded by name to the native
/// ads manager from AndroidHelper.
/// </summary>
public class AdsManagerScript {

    private static string _methodSetGameObjectName = "setGameObjectName";
    private static string _methodShowAd = "showAd";
    private static string _methodRemoveAd = "removeAd";
    private static string _methodSetPosition = "setPosition";
    private static string _methodGetBannerSize = "getBannerSize";
    private static string _methodUnityIsReady = "unityIsReady";

    public void SetGameObjectName(string name) {
        AndroidHelper.getAdsManagerAndroidObject().Call(_methodSetGameObjectName, name);
    }

    public bool ShowAd(int type) {
        return AndroidHelper.getAdsManagerAndroidObject().Call<bool>(_methodShowAd, type);
    }

    public void RemoveAd(int type) {
        AndroidHelper.getAdsManagerAndroidObject().Call(_methodRemoveAd, type);
    }

    public void SetPosition(int x, int y) {
        AndroidHelper.getAdsManagerAndroidObject().Call(_methodSetPosition, x, y);
    }

    /// <summary>
    /// The native side answers width then height.
    /// </summary>
    public Vector2 GetBannerSize() {
        int[] size = AndroidHelper.getAdsManagerAndroidObject().Call<int[]>(_methodGetBannerSize);
        return new Vector2(size[0], size[1]);
    }

    public void UnityIsReady() {
        AndroidHelper.getAdsManagerAndroidObject().Call(_methodUnityIsReady);
    }
}
