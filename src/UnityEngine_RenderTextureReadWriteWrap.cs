/// <summary>
/// Exposes UnityEngine.RenderTextureReadWrite to Lua in the same pattern: Register fills an enum
/// table with read-only getters for its three constants and an IntToEnum converter, then installs
/// the check and push routines used by generic binding code.
/// </summary>
public class UnityEngine_RenderTextureReadWriteWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.RenderTextureReadWrite));
		L.RegVar("Default", get_Default, null);
		L.RegVar("Linear", get_Linear, null);
		L.RegVar("sRGB", get_sRGB, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.RenderTextureReadWrite>.Check = CheckType;

		LuaInterface.StackTraits<UnityEngine.RenderTextureReadWrite>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.RenderTextureReadWrite arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.RenderTextureReadWrite), L, pos);
	}

	/// <summary>
	/// Each getter pushes one constant and returns 1, the count of values handed back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Default(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureReadWrite.Default);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Linear(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureReadWrite.Linear);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_sRGB(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureReadWrite.sRGB);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// As in the format wrapper, the number is truncated toward zero, so 1.7 becomes 1, and
		// non-numeric input reads as 0.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// The cast does not validate, so a number outside the named constants still produces an
		// enum value that is pushed back to Lua.
		UnityEngine.RenderTextureReadWrite o = (UnityEngine.RenderTextureReadWrite)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}

}
