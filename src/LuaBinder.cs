using LuaInterface;

/// <summary>
/// Registers every binding with a LuaState before the game's scripts run.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		AdsManagerScriptWrap.Register(L);
		UnityEngine_RenderTextureFormatWrap.Register(L);
		UnityEngine_RenderTextureReadWriteWrap.Register(L);
		UnityEngine_UI_ScrollRect_ScrollRectEventWrap.Register(L);
		UnityEngine_UI_Slider_SliderEventWrap.Register(L);
	}
}
