/*
 * Serializable holder of asset reference arrays, grouped by type, so that one serialized field can
 * carry many kinds of Unity objects.
 */
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    [System.Serializable]
    public class AssetsRef
    {
        public LuaComponent[] luaComps;
        public GameObject[] gameObjects;
        public Texture[] textures;
        public Material[] materials;
        public Sprite[] sprites;
        public AudioClip[] audioClips;
        public TextAsset[] textAssets;
        [Multiline]
        public string[] values;
        public UnityEngine.Object[] uobjects;


    }
}
