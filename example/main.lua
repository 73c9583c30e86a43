-- Uses each binding that the game's scripts have, and prints what comes back.
local ads = AdsManagerScript.New()
ads:SetGameObjectName("AdsListener")
ads:UnityIsReady()
print("ShowAd(1) gives", ads:ShowAd(1))
ads:SetPosition(0, 100)
local size = ads:GetBannerSize()
print("banner size", size.x, size.y)
ads:RemoveAd(1)
print("an ads manager prints as", tostring(ads))

local Format = UnityEngine.RenderTextureFormat
print("RenderTextureFormat.ARGBHalf is", tostring(Format.ARGBHalf))
print("IntToEnum(20) == BGRA32 is", Format.IntToEnum(20) == Format.BGRA32)
print("assigning to Format.Depth fails:", pcall(function() Format.Depth = 5 end))
print("RenderTextureReadWrite.IntToEnum(2) is", tostring(UnityEngine.RenderTextureReadWrite.IntToEnum(2)))

print("ScrollRectEvent.New() gives", tostring(UnityEngine.UI.ScrollRect.ScrollRectEvent.New()))
print("SliderEvent.New() gives", tostring(UnityEngine.UI.Slider.SliderEvent.New()))
print("SliderEvent.New(1) fails:", pcall(UnityEngine.UI.Slider.SliderEvent.New, 1))
