/*
 * Declares an empty MonoBehaviour subclass with no fields or methods.
 */
using UnityEngine;

namespace LuaFramework
{
    public class LuaComponent : MonoBehaviour
    {
    }
}
