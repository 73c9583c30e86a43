// Replacement for the ToLua runtime (namespace LuaInterface), written on KeraLua's real Lua 5.4
// with only the members that the game's bindings and its host call. A C# function never raises a
// Lua error itself, as a longjmp across .NET frames ends the process: it hands back a marker with
// its message, and a small Lua wrapper around it calls error().
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr luaState);

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    public class LuaState : IDisposable
    {
        // Returns the error marker, the wrapper of C# functions, and the function that makes the
        // table of a class or enum at its namespace path. That table is also the metatable of the
        // type's objects; its own metatable reads and writes the variables registered with RegVar.
        const string Prelude = @"
local ERR = {}
local function check(...)
  if select('#', ...) > 0 and rawequal((...), ERR) then error(select(2, ...), 2) end
  return ...
end
local function wrap(f)
  return function(...) return check(f(...)) end
end
local function begin(path, gc)
  local t = _G
  for name in path:gmatch('[^.]+') do
    local sub = rawget(t, name)
    if sub == nil then sub = {}; rawset(t, name, sub) end
    t = sub
  end
  local get, set = {}, {}
  rawset(t, '__index', t)
  rawset(t, '__gc', gc)
  setmetatable(t, {
    __index = function(_, k) local g = get[k]; if g then return g() end end,
    __newindex = function(_, k, v)
      local s = set[k]
      if s then s(v) elseif get[k] then error('field ' .. tostring(k) .. ' of ' .. path .. ' is read-only', 2)
      else rawset(t, k, v) end
    end,
  })
  return t, get, set
end
return ERR, wrap, begin";

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

        readonly Lua _lua;
        readonly List<LuaFunction> _functions = new List<LuaFunction>();
        readonly Dictionary<int, object> _objects = new Dictionary<int, object>();
        readonly Dictionary<Type, int> _metatables = new Dictionary<Type, int>();
        readonly int _error, _wrap, _begin;
        int _lastObject;

        public LuaState()
        {
            _lua = new Lua();
            states[_lua.Handle] = this;
            _lua.LoadString(Prelude, "tolua");
            _lua.Call(0, 3);
            _begin = _lua.Ref(LuaRegistry.Index);
            _wrap = _lua.Ref(LuaRegistry.Index);
            _error = _lua.Ref(LuaRegistry.Index);
        }

        internal static LuaState From(IntPtr L)
        {
            return states[Lua.FromIntPtr(L).MainThread.Handle];
        }

        /// <summary>
        /// baseType and name are ignored: the table path comes from the type's full name, and no
        /// base class table is chained as ToLua does for inheritance.
        /// </summary>
        public void BeginClass(Type t, Type baseType, string name = null)
        {
            _lua.RawGetInteger(LuaRegistry.Index, _begin);
            _lua.PushString(t.FullName.Replace('+', '.'));
            PushFunction(Collect);
            _lua.Call(2, 3);
            _lua.PushCopy(-3);
            _metatables[t] = _lua.Ref(LuaRegistry.Index);
        }

        public void EndClass()
        {
            _lua.Pop(3);
        }

        /// <summary>
        /// Two values of one enum compare equal when their numbers are, and tostring gives the name.
        /// </summary>
        public void BeginEnum(Type t)
        {
            BeginClass(t, null);
            RegFunction("__eq", Equal);
            RegFunction("__tostring", ToLua.op_ToString);
        }

        public void EndEnum()
        {
            EndClass();
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            Set(-3, name, func);
        }

        /// <summary>
        /// A variable with no setter is read-only: assigning to it is a Lua error.
        /// </summary>
        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            Set(-2, name, get);
            if (set != null) Set(-1, name, set);
        }

        /// <summary>
        /// Loads the name as a file path exactly as given, where ToLua looks it up through its own
        /// file search paths.
        /// </summary>
        public void DoFile(string fileName)
        {
            if (_lua.LoadFile(fileName) != LuaStatus.OK || _lua.PCall(0, 0, 0) != LuaStatus.OK)
            {
                string message = _lua.ToString(-1, false);
                _lua.Pop(1);
                throw new LuaException(message);
            }
        }

        public void Dispose()
        {
            IntPtr handle = _lua.Handle;
            _lua.Dispose();
            states.Remove(handle);
            _functions.Clear();
        }

        void Set(int table, string name, LuaCSFunction func)
        {
            _lua.PushString(name);
            PushFunction(func);
            _lua.RawSet(table - 2);
        }

        void PushFunction(LuaCSFunction func)
        {
            LuaFunction call = L => Call(func, L);
            _functions.Add(call);
            _lua.RawGetInteger(LuaRegistry.Index, _wrap);
            _lua.PushCFunction(call);
            _lua.Call(1, 1);
        }

        int Call(LuaCSFunction func, IntPtr L)
        {
            int results;
            try
            {
                results = func(L);
            }
            catch (Exception e)
            {
                results = LuaDLL.toluaL_exception(L, e);
            }
            if (results >= 0) return results;
            Lua lua = Lua.FromIntPtr(L);
            lua.RawGetInteger(LuaRegistry.Index, _error);
            lua.Insert(-2);
            return 2;
        }

        internal void Push(Lua lua, object obj)
        {
            // Each push gets a fresh id and userdata, even for an object pushed before, so two
            // pushes of one object are two different Lua values, where ToLua's translator reuses
            // one userdata per object.
            int id = ++_lastObject;
            _objects[id] = obj;
            Marshal.WriteInt32(lua.NewUserData(sizeof(int)), id);
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                if (_metatables.TryGetValue(t, out int metatable))
                {
                    lua.RawGetInteger(LuaRegistry.Index, metatable);
                    lua.SetMetaTable(-2);
                    return;
                }
            }
        }

        internal object ToObject(Lua lua, int pos)
        {
            if (lua.Type(pos) != LuaType.UserData) return null;
            _objects.TryGetValue(Marshal.ReadInt32(lua.ToUserData(pos)), out object obj);
            return obj;
        }

        static int Collect(IntPtr L)
        {
            From(L)._objects.Remove(Marshal.ReadInt32(Lua.FromIntPtr(L).ToUserData(1)));
            return 0;
        }

        static int Equal(IntPtr L)
        {
            LuaDLL.lua_pushboolean(L, Equals(ToLua.ToObject(L, 1), ToLua.ToObject(L, 2)));
            return 1;
        }
    }

    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L)
        {
            return Lua.FromIntPtr(L).GetTop();
        }

        public static double lua_tonumber(IntPtr L, int idx)
        {
            return Lua.FromIntPtr(L).ToNumber(idx);
        }

        /// <summary>
        /// Throws a C# LuaException, which LuaState.Call turns into the error marker, where ToLua's
        /// native check raises the Lua error itself; the message also lacks the function name that
        /// Lua's own argument error gives.
        /// </summary>
        public static double luaL_checknumber(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.IsNumber(stackPos)) return lua.ToNumber(stackPos);
            throw new LuaException("bad argument #" + stackPos + " (number expected, got " + lua.TypeName(stackPos) + ")");
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            Lua.FromIntPtr(L).PushBoolean(value);
        }

        /// <summary>
        /// Pushes the message and returns the marker of a failed call, which LuaState turns into a
        /// Lua error once the C# function has returned.
        /// </summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            Lua.FromIntPtr(L).PushString(message);
            return -1;
        }

        public static int toluaL_exception(IntPtr L, Exception e)
        {
            return luaL_throw(L, e.Message);
        }
    }

    public static class ToLua
    {
        public static void PushObject(IntPtr L, object obj)
        {
            LuaState.From(L).Push(Lua.FromIntPtr(L), obj);
        }

        public static void Push(IntPtr L, Enum e)
        {
            PushObject(L, e);
        }

        /// <summary>
        /// Pushes a plain table with only x and y and no metatable, where ToLua pushes a Vector2
        /// that carries its Lua-side Vector2 methods.
        /// </summary>
        public static void Push(IntPtr L, UnityEngine.Vector2 v)
        {
            Lua lua = Lua.FromIntPtr(L);
            lua.CreateTable(0, 2);
            lua.PushNumber(v.x);
            lua.SetField(-2, "x");
            lua.PushNumber(v.y);
            lua.SetField(-2, "y");
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int top = LuaDLL.lua_gettop(L);
            if (top != count) throw new LuaException("no overload for method takes '" + top + "' arguments");
        }

        public static object CheckObject<T>(IntPtr L, int stackPos)
        {
            object obj = ToObject(L, stackPos);
            if (obj is T) return obj;
            throw new LuaException("bad argument #" + stackPos + " (" + typeof(T).FullName + " expected, got "
                + (obj == null ? Lua.FromIntPtr(L).TypeName(stackPos) : obj.GetType().FullName) + ")");
        }

        public static string CheckString(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.Type(stackPos) == LuaType.String) return lua.ToString(stackPos, false);
            throw new LuaException("bad argument #" + stackPos + " (string expected, got " + lua.TypeName(stackPos) + ")");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object obj = ToObject(L, 1);
            Lua.FromIntPtr(L).PushString(obj == null ? "nil" : obj.ToString());
            return 1;
        }

        internal static object ToObject(IntPtr L, int stackPos)
        {
            return LuaState.From(L).ToObject(Lua.FromIntPtr(L), stackPos);
        }
    }

    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check;
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push;
    }

    public static class TypeChecker
    {
        public static bool CheckEnumType(Type type, IntPtr L, int pos)
        {
            object obj = ToLua.ToObject(L, pos);
            return obj != null && obj.GetType() == type;
        }
    }
}
