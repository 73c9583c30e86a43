using System;
using UnityEngine;

/// <summary>
/// Singleton wrapper over the native IAP manager. Method names are resolved by exact spelling at
/// call time, including "onSbuscription_Native".
/// </summary>
public class TALTANORIapAdapter
{
    private static string _methodSetGameObjName = "setGameObjName";
    private static string _methodQueryNative = "onQuery_Native";
    private static string _methodPurchaseNative = "onPurchase_Native";

    private static string _methodQueryProductsInfo = "queryProductsInfo";
    private static string _methodQuerySubscriptionInfo = "querySubscriptionInfo";

    private static string _methodSubscription = "onSbuscription_Native";

    private static TALTANORIapAdapter _instance;

    public TALTANORIapAdapter()
    {

    }

    public static TALTANORIapAdapter getInstance()
    {
        if (_instance == null)
        {
            _instance = new TALTANORIapAdapter();
        }

        return _instance;
    }

    public void setGameObjectName(string name)
    {
        AndroidHelper.getIapManagerAndroidObject().Call(_methodSetGameObjName, new object[] { name });
    }

    /// <summary>
    /// restore and query share one native method. The flag selects between them: false here, true
    /// in query.
    /// </summary>
    public void restore()
    {
        AndroidHelper.getIapManagerAndroidObject().Call(_methodQueryNative, new object[] { false });
    }

    public void query()
    {
        AndroidHelper.getIapManagerAndroidObject().Call(_methodQueryNative, new object[] { true });
    }

    public void purchase(string sku, string skuType)
    {
        AndroidHelper.getIapManagerAndroidObject().Call(_methodPurchaseNative, new object[] { sku, skuType });
    }

    public void queryProductsInfo(string[] skus)
    {
        AndroidHelper.getIapManagerAndroidObject().Call(_methodQueryProductsInfo, new object[] { javaArrayFromCS(skus) });
    }

    public void subscription(string sku, string skuType)
    {
        AndroidHelper.getIapManagerAndroidObject().Call(_methodSubscription, new object[] { sku, skuType });
    }

    public void querySuscriptionInfo(string[] skuPrefixs)
    {
        AndroidHelper.getIapManagerAndroidObject().Call(_methodQuerySubscriptionInfo, new object[] { javaArrayFromCS(skuPrefixs) });
    }


    /// <summary>
    /// Converts a C# string array into a Java String[] by way of java.lang.reflect.Array. A null
    /// array throws, and an empty one gives a zero-length Java array.
    /// </summary>
    private AndroidJavaObject javaArrayFromCS(string[] values)
    {
        AndroidJavaClass arrayClass = new AndroidJavaClass("java.lang.reflect.Array");
        // The component type is the java.lang.String class, so the native side receives String[]
        // and not Object[].
        AndroidJavaObject arrayObject = arrayClass.CallStatic<AndroidJavaObject>("newInstance", new object[] { new AndroidJavaClass("java.lang.String"), values.Length });
        for (int i = 0; i < values.Length; ++i)
        {
            arrayClass.CallStatic("set", new object[] { arrayObject, i, new AndroidJavaObject("java.lang.String", values[i]) });
        }
        return arrayObject;
    }

}
