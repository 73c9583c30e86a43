/*
 * Checks the Android adapters from the outside. Each test takes an adapter's singleton from
 * getInstance and makes calls inside NativeLog.Capture, which gathers what the native side printed
 * into one string. It then asserts on substrings of that log or on the values the adapter returns.
 * The saved-image test points the EXTERNAL_STORAGE environment variable at a fresh temporary
 * folder and clears it in a finally block, so later tests see it unset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class AndroidAdapterTests
{
    [Fact]
    public void AnalyticsEventsReachTheNativeManager()
    {
        TALTANORAnalyticsAdapter analytics = TALTANORAnalyticsAdapter.getInstance();
        string log = NativeLog.Capture(() =>
        {
            analytics.sendEventByMap("level", new Dictionary<string, string> { { "world", "1" }, { "stage", "3" } });
            analytics.sendEvent("tap", "play");
            // The long 2L must appear as a plain 2 in the log line asserted below.
            analytics.sendEvent("ui", "tap", "play", 2L);
            analytics.setDebugMode(true);
        });

        Assert.True(analytics.getDebugMode());
        // Expects the map's entries in the order they were added, world before stage.
        Assert.Contains("AnalyticsManager.sendEventByMap(level, {world=1, stage=3})", log);
        Assert.Contains("AnalyticsManager.sendEvent(tap, play)", log);
        Assert.Contains("AnalyticsManager.sendEvent(ui, tap, play, 2)", log);
    }

    [Fact]
    public void IapQueriesAndIsAnsweredUnpaid()
    {
        TALTANORIapAdapter iap = TALTANORIapAdapter.getInstance();
        string log = NativeLog.Capture(() =>
        {
            iap.setGameObjectName("Shop");
            iap.queryProductsInfo(new[] { "a", "b" });
            iap.query();
            iap.restore();
            iap.purchase("gems", "inapp");
            iap.subscription("vip", "subs");
        });

        Assert.Contains("IapManager.queryProductsInfo([a, b])", log);
        // Both query and restore report back through onQuery_Native, so the log must hold a true
        // call and a false call; the assertions do not fix which call gave which value.
        Assert.Contains("IapManager.onQuery_Native(true)", log);
        Assert.Contains("IapManager.onQuery_Native(false)", log);
        // Purchase and subscription must each fail, with a message to the Shop object set above
        // that names their own product id.
        Assert.Contains("UnitySendMessage(Shop, onPurchaseFailed, gems)", log);
        Assert.Contains("UnitySendMessage(Shop, onPurchaseFailed, vip)", log);
    }

    [Fact]
    public void SaveImageToAlbumWritesUnderTheSdPath()
    {
        TALTANORInternalAdapter device = TALTANORInternalAdapter.getInstance();
        string sdCard = Directory.CreateTempSubdirectory().FullName;
        // These four bytes are only compared back byte for byte after the save.
        byte[] image = { 0x89, 0x50, 0x4E, 0x47 };
        string path = null;
        try
        {
            Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", sdCard);
            string log = NativeLog.Capture(() => path = device.saveImageToAlbum("Pictures/Game", image));

            // The file must sit under sdCard/Pictures/Game with a name of exactly 14 digits plus
            // .png, joined with forward slashes.
            Assert.Matches(@"^" + System.Text.RegularExpressions.Regex.Escape(sdCard) + @"/Pictures/Game/\d{14}\.png$", path);
            Assert.Equal(image, File.ReadAllBytes(path));
            Assert.Contains("InternalManager.refreshDCIM(" + path + ")", log);
            // A null image gives null instead of a path.
            Assert.Null(device.saveImageToAlbum("Pictures", null));

            // With EXTERNAL_STORAGE unset there is no SD path, so saving must give null.
            Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", null);
            Assert.Null(device.saveImageToAlbum("Pictures", image));
        }
        finally
        {
            Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", null);
            Directory.Delete(sdCard, true);
        }
    }

    [Fact]
    public void InternalManagerKeepsWhatLaterCallsRead()
    {
        TALTANORInternalAdapter device = TALTANORInternalAdapter.getInstance();

        // The captured texture must match the stub's Screen size, which is 1280 by 720.
        Texture2D screen = device.getTexture2D();
        Assert.Equal(Screen.width, screen.width);
        Assert.Equal(Screen.height, screen.height);

        Assert.True(device.updateUserData("{\"coins\":5}"));
        Assert.Equal("{\"coins\":5}", device.getUserData());

        // The notification status read back must follow the last enable or disable call.
        device.disableNotification();
        Assert.False(device.getUserNotificationStatus());
        device.enableNotification();
        Assert.True(device.getUserNotificationStatus());
    }

    [Fact]
    public void MoreGamesIconsPathDropsEmptyEntries()
    {
        TALTANORMoreGamesAdapter moreGames = TALTANORMoreGamesAdapter.getInstance();
        com.taltanor.sdk.MoreGamesManager native = com.taltanor.sdk.MoreGamesManager.getInstance();

        // Empty entries are dropped, so "a,,b," yields a and b. An empty string gives null, while
        // a lone comma gives an empty array, so the two cases must differ.
        native.iconsPath = "a,,b,";
        Assert.Equal(new[] { "a", "b" }, moreGames.getIconsPath());
        native.iconsPath = "";
        Assert.Null(moreGames.getIconsPath());
        native.iconsPath = ",";
        Assert.Empty(moreGames.getIconsPath());
    }

    [Fact]
    public void PermissionRequestReachesTheNativeMethodAsIntAndLong()
    {
        // The 7 goes in as an int and the 4L as a long, and both must show as plain numbers in the
        // native log.
        string log = NativeLog.Capture(() => TALTANORPermissionAdapter.getInstance().requestRuntimePermissions(7, 4L));

        Assert.Contains("PermissionManager.requestRuntimePermissionsForUnity3D(7, 4)", log);
    }
}
