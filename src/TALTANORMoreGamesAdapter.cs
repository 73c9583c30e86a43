/*
 * Reads "more games" image paths from the Java more-games manager and triggers its show and
 * refresh actions. All calls go through AndroidHelper.getMoregamesManagerAndroidObject.
 * getIconsPath is the only method with C# logic: it turns one comma-separated string into a list.
 */
using UnityEngine;
using System.Collections.Generic;

public class TALTANORMoreGamesAdapter {

    private static string _methodSetGameObjectName = "setGameObjName";

    private static string _methodGetButtonImagePath = "getButtonImagePath";
    private static string _methodGetDefaultAppIconPath = "getDefaultAppIconPath";
    private static string _methodGetFirstAppIconPath = "getFirstAppIconPath";
    private static string _methodGetSmallButtonImagePath = "getSmallButtonImagePath";

    private static string _methodShow = "show";
    /// <summary>
    /// The Java method name must match this string exactly as written.
    /// </summary>
    private static string _methodGetIconsPath = "getIconsPathForUntiy3D";
    private static string _methodRefresh = "init";

    private static TALTANORMoreGamesAdapter _instance;

    public TALTANORMoreGamesAdapter() {            

    }

    public static TALTANORMoreGamesAdapter getInstance() {
        if(_instance == null) {
            _instance = new TALTANORMoreGamesAdapter();
        }

        return _instance;
    }

    public void setGameObjectName(string name) {
        AndroidHelper.getMoregamesManagerAndroidObject().Call(_methodSetGameObjectName, name);
    }

    /// <summary>
    /// Splits the Java string on commas and drops empty pieces. For example, "a.png,,b.png,"
    /// becomes ["a.png", "b.png"]. A null or empty string returns null, while ",," returns an empty
    /// list. Callers must check for both cases.
    /// </summary>
    public List<string> getIconsPath() {
        string path = AndroidHelper.getMoregamesManagerAndroidObject().Call<string>(_methodGetIconsPath);

        if(path != null && path.Length > 0) {
            string[] tmp = path.Split(new char[]{','});
            List<string> result = new List<string>();
            foreach(string str in tmp) {
                if(str.Length > 0) {
                    result.Add(str);                    
                }
            }
            
            return result;
        } else {
            return null;
        }
    }

    public string getButtonImagePath() {
        return AndroidHelper.getMoregamesManagerAndroidObject().Call<string>(_methodGetButtonImagePath);
    }

    public string getDefaultAppIconPath() {
        return AndroidHelper.getMoregamesManagerAndroidObject().Call<string>(_methodGetDefaultAppIconPath);
    }

    public string getFirstAppIconPath() {
        return AndroidHelper.getMoregamesManagerAndroidObject().Call<string>(_methodGetFirstAppIconPath);
    }

    public string getSmallButtonImagePath() {
        return AndroidHelper.getMoregamesManagerAndroidObject().Call<string>(_methodGetSmallButtonImagePath);
    }

    /// <summary>
    /// refresh invokes the Java method named init.
    /// </summary>
    public void refresh() {
        AndroidHelper.getMoregamesManagerAndroidObject().Call(_methodRefresh);
    }

    /// <summary>
    /// animation is passed unchanged as a Java int, and it defaults to 2 when omitted.
    /// </summary>
    public void show(int animation = 2) {
        AndroidHelper.getMoregamesManagerAndroidObject().Call(_methodShow, animation);
    }
}
