/// <summary>
/// Exposes the UnityEngine.RenderTextureFormat enum to Lua scripts through the ToLua binding layer.
/// Register builds an enum table whose named fields are read-only getters, and each getter pushes
/// one enum constant onto the Lua stack. Register also adds an IntToEnum function that turns a
/// plain number into the enum. It then installs a type check and a push routine in the generic
/// TypeTraits and StackTraits slots, so other binding code can test for and push this enum without
/// referring to this class. Register has to run on a LuaState before Lua code can read these
/// fields.
/// </summary>
public class UnityEngine_RenderTextureFormatWrap
{
	/// <summary>
	/// Every RegVar and RegFunction call sits between BeginEnum and EndEnum, so each one lands in
	/// the table for this enum type. Exposing another constant means adding a RegVar line here and
	/// a matching getter below.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.RenderTextureFormat));
		// Each field gets a getter and a null setter, so Lua can read the constant but no setter
		// is registered for writing it.
		L.RegVar("ARGB32", get_ARGB32, null);
		L.RegVar("Depth", get_Depth, null);
		L.RegVar("ARGBHalf", get_ARGBHalf, null);
		L.RegVar("Shadowmap", get_Shadowmap, null);
		L.RegVar("RGB565", get_RGB565, null);
		L.RegVar("ARGB4444", get_ARGB4444, null);
		L.RegVar("ARGB1555", get_ARGB1555, null);
		L.RegVar("Default", get_Default, null);
		L.RegVar("ARGB2101010", get_ARGB2101010, null);
		L.RegVar("DefaultHDR", get_DefaultHDR, null);
		L.RegVar("ARGB64", get_ARGB64, null);
		L.RegVar("ARGBFloat", get_ARGBFloat, null);
		L.RegVar("RGFloat", get_RGFloat, null);
		L.RegVar("RGHalf", get_RGHalf, null);
		L.RegVar("RFloat", get_RFloat, null);
		L.RegVar("RHalf", get_RHalf, null);
		L.RegVar("R8", get_R8, null);
		L.RegVar("ARGBInt", get_ARGBInt, null);
		L.RegVar("RGInt", get_RGInt, null);
		L.RegVar("RInt", get_RInt, null);
		L.RegVar("BGRA32", get_BGRA32, null);
		L.RegVar("RGB111110Float", get_RGB111110Float, null);
		L.RegVar("RG32", get_RG32, null);
		// IntToEnum is the only function registered in the table; every other entry is a getter.
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These two assignments come after the enum table is closed and hook this type into the
		// generic checking and pushing paths used by other binding code.
		LuaInterface.TypeTraits<UnityEngine.RenderTextureFormat>.Check = CheckType;

		LuaInterface.StackTraits<UnityEngine.RenderTextureFormat>.Push = Push;
	}

	/// <summary>
	/// This thin wrapper lets the enum-specific ToLua.Push overload be assigned to the StackTraits
	/// Push slot.
	/// </summary>
	static void Push(System.IntPtr L, UnityEngine.RenderTextureFormat arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	/// <summary>
	/// Reports whether the Lua value at stack index pos is this enum type, by deferring to
	/// TypeChecker.CheckEnumType.
	/// </summary>
	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.RenderTextureFormat), L, pos);
	}

	/// <summary>
	/// The attribute marks each getter as a LuaCSFunction callback that native Lua can call; static
	/// callbacks need it under ahead-of-time compilation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ARGB32(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGB32);
		// The return value is the number of results left on the Lua stack for the caller, here the
		// single pushed constant.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Depth(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.Depth);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ARGBHalf(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGBHalf);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Shadowmap(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.Shadowmap);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RGB565(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RGB565);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ARGB4444(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGB4444);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ARGB1555(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGB1555);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Default(System.IntPtr L)
	{
		// Default is registered and pushed like any other constant; this getter does not resolve
		// it to a concrete format.
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.Default);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ARGB2101010(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGB2101010);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DefaultHDR(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.DefaultHDR);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ARGB64(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGB64);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ARGBFloat(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGBFloat);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RGFloat(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RGFloat);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RGHalf(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RGHalf);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RFloat(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RFloat);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RHalf(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RHalf);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R8(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.R8);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ARGBInt(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGBInt);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RGInt(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RGInt);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RInt(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RInt);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BGRA32(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.BGRA32);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RGB111110Float(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RGB111110Float);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RG32(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RG32);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// Argument 1 is read as a Lua number, a double, and the cast truncates toward zero, so 2.9
		// becomes 2 and -1.5 becomes -1. A value that Lua cannot convert to a number reads as 0.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// C# enum casts do not check membership, so any int, for example 999, yields a
		// RenderTextureFormat value even if no named constant matches it.
		UnityEngine.RenderTextureFormat o = (UnityEngine.RenderTextureFormat)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}

}
