/// <summary>
/// Exposes Slider.SliderEvent to Lua through ToLua: Register declares it as a subclass of
/// UnityEvent&lt;float&gt; with a "New" constructor and string conversion. The constructor callback
/// builds an event only when Lua passes no arguments.
/// </summary>
public class UnityEngine_UI_Slider_SliderEventWrap
{
	public UnityEngine_UI_Slider_SliderEventWrap ()
	{
	}
	public static void Register (LuaInterface.LuaState L)
	{
		L.BeginClass (typeof(UnityEngine.UI.Slider.SliderEvent), typeof(UnityEngine.Events.UnityEvent<float>), null);
		L.RegFunction ("New", _CreateUnityEngine_UI_Slider_SliderEvent);
		L.RegFunction ("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass ();
	}
	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUnityEngine_UI_Slider_SliderEvent (System.IntPtr L)
	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop (L);
			// Any nonzero argument count raises a Lua error instead of constructing.
			if (count == 0) {
				UnityEngine.UI.Slider.SliderEvent obj = new UnityEngine.UI.Slider.SliderEvent ();
				LuaInterface.ToLua.PushObject (L, obj);
				// The return value tells Lua how many results were pushed.
				return 1;
			} else {
				return LuaInterface.LuaDLL.luaL_throw (L, "invalid arguments to ctor method: UnityEngine.UI.Slider.SliderEvent.New");
			}

		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception (L, e);
		}
	}
}
