/// <summary>
/// Makes ScrollRect's scroll event type available to Lua through ToLua. Register declares the class
/// with UnityEvent&lt;Vector2&gt; as its base, then binds a constructor and a string conversion.
/// The constructor accepts only a call with no arguments.
/// </summary>
public class UnityEngine_UI_ScrollRect_ScrollRectEventWrap
{
	public UnityEngine_UI_ScrollRect_ScrollRectEventWrap()
    {

    }
    
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.ScrollRect.ScrollRectEvent), typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector2>), null);
        // Functions registered here attach to the class opened by BeginClass, so they must come
        // before EndClass.
        L.RegFunction("New", _CreateUnityEngine_UI_ScrollRect_ScrollRectEvent);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateUnityEngine_UI_ScrollRect_ScrollRectEvent(System.IntPtr L)
    {
        try
        {
            // The Lua stack top equals the number of arguments passed to New.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                UnityEngine.UI.ScrollRect.ScrollRectEvent obj = new UnityEngine.UI.ScrollRect.ScrollRectEvent();
                LuaInterface.ToLua.PushObject(L, obj);
                // One value, the new event, is returned to Lua.
                return 1;
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.UI.ScrollRect.ScrollRectEvent.New");
            }
        }
        catch (System.Exception e)
        {
            // Any C# exception is turned into a Lua error instead of escaping the native callback.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
