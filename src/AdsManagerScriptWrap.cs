/*
 * Exposes AdsManagerScript to Lua so scripts can create it with New() and call its ad methods.
 * Each registered function is a static callback that reads its arguments from the Lua stack, with
 * the object at index 1 and the parameters after it. It then calls the matching C# method, pushes
 * any result and returns how many values it pushed. Any exception is turned into a Lua error
 * through toluaL_exception rather than escaping into native code.
 */
using System;
using LuaInterface;

public class AdsManagerScriptWrap
{
	public static void Register(LuaState L)
	{
		// The class is registered with System.Object as its base, and every RegFunction call must
		// sit between BeginClass and EndClass. New maps to the constructor wrapper, and __tostring
		// uses ToLua's generic formatter.
		L.BeginClass(typeof(AdsManagerScript), typeof(System.Object), null);
		L.RegFunction("SetGameObjectName", SetGameObjectName);
		L.RegFunction("ShowAd", ShowAd);
		L.RegFunction("RemoveAd", RemoveAd);
		L.RegFunction("SetPosition", SetPosition);
		L.RegFunction("GetBannerSize", GetBannerSize);
		L.RegFunction("UnityIsReady", UnityIsReady);
		L.RegFunction("New", _CreateAdsManagerScript);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// This attribute lets native Lua code call the static method on AOT platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAdsManagerScript(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an object; passing anything to New raises a Lua
			// error.
			if (count == 0)
			{
				AdsManagerScript obj = new AdsManagerScript();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AdsManagerScript.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGameObjectName(IntPtr L)
	{
		try
		{
			// The count includes the object itself, so two means the object plus the name string.
			ToLua.CheckArgsCount(L, 2);
			AdsManagerScript obj = (AdsManagerScript)ToLua.CheckObject<AdsManagerScript>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetGameObjectName(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowAd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AdsManagerScript obj = (AdsManagerScript)ToLua.CheckObject<AdsManagerScript>(L, 1);
			// The Lua number is truncated to an int, so 1.9 becomes 1.
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.ShowAd(type);
			LuaDLL.lua_pushboolean(L, o);
			// Returning 1 tells Lua that the one boolean pushed above is the result.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AdsManagerScript obj = (AdsManagerScript)ToLua.CheckObject<AdsManagerScript>(L, 1);
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveAd(type);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosition(IntPtr L)
	{
		try
		{
			// Three arguments are expected: the object, x and y.
			ToLua.CheckArgsCount(L, 3);
			AdsManagerScript obj = (AdsManagerScript)ToLua.CheckObject<AdsManagerScript>(L, 1);
			int x = (int)LuaDLL.luaL_checknumber(L, 2);
			int y = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetPosition(x, y);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBannerSize(IntPtr L)
	{
		try
		{
			// Only the object is expected, and the Vector2 result is pushed as one value.
			ToLua.CheckArgsCount(L, 1);
			AdsManagerScript obj = (AdsManagerScript)ToLua.CheckObject<AdsManagerScript>(L, 1);
			UnityEngine.Vector2 o = obj.GetBannerSize();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityIsReady(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AdsManagerScript obj = (AdsManagerScript)ToLua.CheckObject<AdsManagerScript>(L, 1);
			obj.UnityIsReady();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
