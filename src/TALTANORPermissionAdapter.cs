/*
 * Forwards runtime-permission requests to the Java permission manager. setGameObjectName passes a
 * Unity object name to the Java side.
 */
using UnityEngine;

public class TALTANORPermissionAdapter {

    private static string _methodRequestRuntimePermission = "requestRuntimePermissionsForUnity3D";
    private static string _methodSetGameObjectName = "setGameObjectName";

    private static TALTANORPermissionAdapter _instance;

    public TALTANORPermissionAdapter() { }

    public static TALTANORPermissionAdapter getInstance()
    {
        if(_instance == null)
        {
            _instance = new TALTANORPermissionAdapter();
        }

        return _instance;
    }

    public void setGameObjectName(string name) {
        AndroidHelper.getPermissionManagerAndroidObject().Call(_methodSetGameObjectName, name);
    }

    /// <summary>
    /// requestCode goes to Java as an int and permission as a Java long, both unchanged. The Java
    /// side decides what the long value selects.
    /// </summary>
    public void requestRuntimePermissions(int requestCode, long permission)
    {
        AndroidHelper.getPermissionManagerAndroidObject().Call(_methodRequestRuntimePermission, requestCode, permission);
    }
}
