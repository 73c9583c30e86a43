/*
 * Forwards in-app purchase requests to the Java IAP manager object returned by AndroidHelper.
 * query and restore call one shared Java method and differ only in the boolean they pass. Product
 * and subscription lookups take a C# string array, convert it to a Java String[] with
 * javaArrayFromCS, and dispose that wrapper once the call returns. Every Call passes its arguments
 * as an explicit object array.
 */
using System;
using UnityEngine;

public class TALTANORIapAdapter
{
    private static string _methodSetGameObjName = "setGameObjName";
    private static string _methodQueryNative = "onQuery_Native";
    private static string _methodPurchaseNative = "onPurchase_Native";

    private static string _methodQueryProductsInfo = "queryProductsInfo";
    private static string _methodQuerySubscriptionInfo = "querySubscriptionInfo";

    /// <summary>
    /// The Java method name must match this string exactly as it is spelled here.
    /// </summary>
    private static string _methodSubscription = "onSbuscription_Native";

    private static TALTANORIapAdapter _instance;

    /// <summary>
    /// This constructor is public, so instances besides the singleton can be made. The class keeps
    /// no instance state, so every instance behaves the same way.
    /// </summary>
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

    public void restore()
    {
        // false selects the restore behaviour of the shared Java method, and query passes true.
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
        // The using block releases the Java array wrapper as soon as Call returns, so the array is
        // only guaranteed alive during the call.
        using (AndroidJavaObject skuArray = javaArrayFromCS(skus))
        {
            AndroidHelper.getIapManagerAndroidObject().Call(_methodQueryProductsInfo, new object[] { skuArray });
        }
    }

    public void subscription(string sku, string skuType)
    {
        AndroidHelper.getIapManagerAndroidObject().Call(_methodSubscription, new object[] { sku, skuType });
    }

    /// <summary>
    /// skuPrefixs is passed to Java as a String[]. A null array throws in javaArrayFromCS before
    /// any Java call is made.
    /// </summary>
    public void querySuscriptionInfo(string[] skuPrefixs)
    {
        using (AndroidJavaObject prefixArray = javaArrayFromCS(skuPrefixs))
        {
            AndroidHelper.getIapManagerAndroidObject().Call(_methodQuerySubscriptionInfo, new object[] { prefixArray });
        }
    }


    /// <summary>
    /// Converts a C# string array into a Java String[] by way of java.lang.reflect.Array. A null
    /// array throws, and an empty one gives a zero-length Java array. The caller disposes the result.
    /// </summary>
    private AndroidJavaObject javaArrayFromCS(string[] values)
    {
        using (AndroidJavaClass arrayClass = new AndroidJavaClass("java.lang.reflect.Array"))
        using (AndroidJavaClass stringClass = new AndroidJavaClass("java.lang.String"))
        {
            // newInstance(String.class, n) creates a String[] of length n whose slots start as
            // null. The loop then fills them in order.
            AndroidJavaObject arrayObject = arrayClass.CallStatic<AndroidJavaObject>("newInstance", new object[] { stringClass, values.Length });
            for (int i = 0; i < values.Length; ++i)
            {
                // The array keeps its own reference to each element, so its wrapper goes right after set.
                using (AndroidJavaObject element = new AndroidJavaObject("java.lang.String", values[i]))
                {
                    arrayClass.CallStatic("set", new object[] { arrayObject, i, element });
                }
            }
            // Only the two class wrappers are disposed when the using block ends, and the array
            // object survives for the caller to dispose.
            return arrayObject;
        }
    }

}
