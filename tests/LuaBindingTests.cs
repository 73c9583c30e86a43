/*
 * Runs Lua scripts on the same setup the game host uses, a new LuaState with every binding from
 * LuaBinder. Most of the checks live inside the scripts as Lua assert and pcall calls. The first
 * test also reads the native log to confirm that each Lua call reached the AdsManager with the
 * expected arguments.
 */
using System.IO;
using LuaInterface;
using Xunit;

public class LuaBindingTests
{
    /// <summary>
    /// Runs a script as the game's host does: a new LuaState, every binding, then the file.
    /// </summary>
    static void Run(string script)
    {
        // DoFile takes a path, so the script goes through a temporary file. The finally block
        // disposes the state and deletes the file even when the script fails.
        string file = Path.GetTempFileName();
        File.WriteAllText(file, script);
        LuaState state = new LuaState();
        try
        {
            LuaBinder.Bind(state);
            state.DoFile(file);
        }
        finally
        {
            state.Dispose();
            File.Delete(file);
        }
    }

    [Fact]
    public void AdsManagerScriptReachesTheNativeAdsManager()
    {
        // ShowAd(2.9) must reach the native side as 2, so the fraction is dropped. The pcall cases
        // check three errors: a wrong argument count to New must name AdsManagerScript.New, a
        // missing argument must mention arguments, and a number where a string belongs must say
        // string expected.
        string log = NativeLog.Capture(() => Run(@"
            local ads = AdsManagerScript.New()
            ads:SetGameObjectName('AdsListener')
            assert(ads:ShowAd(2.9) == true)
            ads:RemoveAd(1)
            ads:SetPosition(10, 20)
            local size = ads:GetBannerSize()
            assert(size.x == 320 and size.y == 50)
            ads:UnityIsReady()
            local ok, message = pcall(AdsManagerScript.New, 1)
            assert(not ok and message:find('AdsManagerScript.New', 1, true), message)
            ok, message = pcall(ads.ShowAd, ads)
            assert(not ok and message:find('arguments'), message)
            ok, message = pcall(ads.SetGameObjectName, ads, 5)
            assert(not ok and message:find('string expected'), message)"));

        Assert.Contains("AdsManager.setGameObjectName(AdsListener)", log);
        // The trailing newline keeps showAd(2) from matching a longer number such as showAd(29).
        Assert.Contains("AdsManager.showAd(2)\n", log);
        Assert.Contains("AdsManager.removeAd(1)", log);
        Assert.Contains("AdsManager.setPosition(10, 20)", log);
        Assert.Contains("AdsManager.getBannerSize()", log);
        Assert.Contains("AdsManager.unityIsReady()", log);
    }

    [Fact]
    public void RenderTextureEnumsAreReadOnlyNamedValues()
    {
        // IntToEnum maps a number to its named value and truncates 3.9 to 3, which is Shadowmap.
        // Assigning to a member must raise a read-only error and leave the value as it was.
        Run(@"
            local Format = UnityEngine.RenderTextureFormat
            assert(Format.IntToEnum(20) == Format.BGRA32 and Format.IntToEnum(23) == Format.RG32)
            assert(Format.IntToEnum(3.9) == Format.Shadowmap and Format.ARGB32 ~= Format.Depth)
            assert(tostring(Format.RGB111110Float) == 'RGB111110Float')
            local ok, message = pcall(function() Format.ARGB32 = Format.Depth end)
            assert(not ok and message:find('read-only', 1, true), message)
            assert(Format.ARGB32 == Format.IntToEnum(0))
            local ReadWrite = UnityEngine.RenderTextureReadWrite
            assert(ReadWrite.IntToEnum(2) == ReadWrite.sRGB and tostring(ReadWrite.Linear) == 'Linear')
            assert(not pcall(function() ReadWrite.Default = 1 end))");
    }

    [Fact]
    public void UiEventsAreCreatedWithoutArguments()
    {
        // tostring of a new event gives the nested type's full name, with + between the outer and
        // inner class. Any argument to New must make the call fail.
        Run(@"
            local ScrollRectEvent = UnityEngine.UI.ScrollRect.ScrollRectEvent
            local SliderEvent = UnityEngine.UI.Slider.SliderEvent
            assert(tostring(ScrollRectEvent.New()) == 'UnityEngine.UI.ScrollRect+ScrollRectEvent')
            assert(tostring(SliderEvent.New()) == 'UnityEngine.UI.Slider+SliderEvent')
            assert(not pcall(ScrollRectEvent.New, {}) and not pcall(SliderEvent.New, 0.5))");
    }
}
