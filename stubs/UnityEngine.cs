// Stand-in for the Unity engine, the host these game scripts run in: only the types and members
// that src/ calls, each doing the plain work its caller needs. The renderer is a screen of a fixed
// size; nothing is drawn.
using System;
using System.Collections;
using System.Diagnostics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class Object { }
    public class GameObject : Object { }
    public class MonoBehaviour : Object { }
    public class Texture : Object { }
    public class Material : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class TextAsset : Object { }

    [AttributeUsage(AttributeTargets.Field)]
    public class MultilineAttribute : Attribute { }

    public enum RenderTextureFormat
    {
        ARGB32 = 0, Depth, ARGBHalf, Shadowmap, RGB565, ARGB4444, ARGB1555, Default, ARGB2101010, DefaultHDR,
        ARGB64, ARGBFloat, RGFloat, RGHalf, RFloat, RHalf, R8, ARGBInt, RGInt, RInt, BGRA32 = 20,
        RGB111110Float = 22, RG32 = 23,
    }

    public enum RenderTextureReadWrite { Default = 0, Linear = 1, sRGB = 2 }

    public enum TextureFormat { RGB24 = 3 }

    /// <summary>
    /// A coroutine runner calls MoveNext once a frame and resumes the coroutine once it is false.
    /// </summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current { get { return null; } }

        public bool MoveNext() { return keepWaiting; }

        public void Reset() { }
    }

    public static class Time
    {
        static readonly DateTime started = Process.GetCurrentProcess().StartTime.ToUniversalTime();

        public static float realtimeSinceStartup
        {
            get { return (float)(DateTime.UtcNow - started).TotalSeconds; }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Gives a fixed 1280 by 720 in this stub, where Unity reports the size of the current
        /// screen or window.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public class Texture2D : Texture
    {
        public int width { get; private set; }
        public int height { get; private set; }
        public TextureFormat format { get; private set; }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            this.format = format;
        }

        /// <summary>
        /// Copies nothing in this stub; Unity's ReadPixels reads pixels from the active render
        /// target into the texture.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }

        public void Compress(bool highQuality) { }

        /// <summary>
        /// Uploads nothing in this stub, where Unity sends the texture's pixel changes to the GPU.
        /// </summary>
        public void Apply() { }
    }
}

namespace UnityEngine.Events
{
    public abstract class UnityEvent<T0> { }
}

namespace UnityEngine.UI
{
    public class ScrollRect : MonoBehaviour
    {
        public class ScrollRectEvent : UnityEngine.Events.UnityEvent<Vector2> { }
    }

    public class Slider : MonoBehaviour
    {
        public class SliderEvent : UnityEngine.Events.UnityEvent<float> { }
    }
}
