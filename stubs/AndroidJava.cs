// Stand-in for Unity's Java bridge on a device: a Java class name resolves to the stand-in class
// of that full name in stubs/ (java.lang.String is the .NET string), and each call finds its
// method by name and argument types when it runs, as JNI does. Each call that reaches the native
// side is printed, as a device's log shows it.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message) { }
    }

    /// <summary>
    /// Holds only the object field l, where Unity's jvalue also has a field for each primitive type
    /// (z, b, c, s, i, j, f, d).
    /// </summary>
    public struct jvalue
    {
        public IntPtr l;
    }

    public class AndroidJavaObject : IDisposable
    {
        internal object _object;
        internal Type _class;
        GCHandle _rawObject;
        GCHandle _rawClass;

        internal AndroidJavaObject(Type type, object obj)
        {
            _object = obj;
            _class = type;
        }

        public AndroidJavaObject(string className, params object[] args) : this(FindClass(className), null)
        {
            object[] values = Unwrap(args);
            if (_class == typeof(string))
            {
                _object = values.Length == 1 ? values[0] as string : throw NoSuchMethod(className, "<init>", args, typeof(void));
                return;
            }
            ConstructorInfo ctor = _class.GetConstructors().FirstOrDefault(c => Fits(c.GetParameters(), args))
                ?? throw NoSuchMethod(className, "<init>", args, typeof(void));
            _object = ctor.Invoke(values);
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(methodName, args, typeof(void), false);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(methodName, args, typeof(T), false));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(methodName, args, typeof(void), true);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(methodName, args, typeof(T), true));
        }

        /// <summary>
        /// Gives a GCHandle pointer to the wrapped .NET object, which AndroidJNI here resolves
        /// back, where Unity gives the Java object's JNI reference.
        /// </summary>
        public IntPtr GetRawObject()
        {
            if (!_rawObject.IsAllocated) _rawObject = GCHandle.Alloc(_object);
            return GCHandle.ToIntPtr(_rawObject);
        }

        /// <summary>
        /// Gives a GCHandle to the class's Type in place of Unity's JNI class reference;
        /// AndroidJNIHelper.GetMethodID here casts its target back to Type.
        /// </summary>
        public IntPtr GetRawClass()
        {
            if (!_rawClass.IsAllocated) _rawClass = GCHandle.Alloc(_class);
            return GCHandle.ToIntPtr(_rawClass);
        }

        public void Dispose()
        {
            if (_rawObject.IsAllocated) _rawObject.Free();
            if (_rawClass.IsAllocated) _rawClass.Free();
        }

        object Invoke(string name, object[] args, Type returns, bool isStatic)
        {
            BindingFlags flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            MethodInfo method = _class.GetMethods(flags).FirstOrDefault(m => m.Name == name
                && Fits(m.GetParameters(), args) && Returns(m.ReturnType, returns))
                ?? throw NoSuchMethod(ClassName(_class), name, args, returns);
            return Run(method, isStatic ? null : _object, Unwrap(args));
        }

        internal static object Run(MethodInfo method, object target, object[] values)
        {
            string shown = string.Join(", ", values.Select(Show));
            Console.WriteLine("I/JNI: " + ClassName(method.DeclaringType) + "." + method.Name + "(" + shown + ")");
            try
            {
                return method.Invoke(target, values);
            }
            catch (TargetInvocationException e)
            {
                throw new AndroidJavaException(e.InnerException.GetType().FullName + ": " + e.InnerException.Message);
            }
        }

        static T Result<T>(object value)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return value == null ? default(T) : (T)(object)new AndroidJavaObject(value.GetType(), value);
            }
            return (T)value;
        }

        static bool Returns(Type declared, Type wanted)
        {
            if (wanted == typeof(AndroidJavaObject))
            {
                return !declared.IsValueType && declared != typeof(void);
            }
            return declared == wanted;
        }

        static bool Fits(ParameterInfo[] parameters, object[] args)
        {
            if (parameters.Length != args.Length) return false;
            for (int i = 0; i < args.Length; i++)
            {
                Type type = parameters[i].ParameterType;
                bool fits = args[i] == null ? !type.IsValueType
                    : args[i] is AndroidJavaObject wrapped ? wrapped._object == null || type.IsInstanceOfType(wrapped._object)
                    : type == args[i].GetType();
                if (!fits) return false;
            }
            return true;
        }

        static object[] Unwrap(object[] args)
        {
            return args.Select(a => a is AndroidJavaObject wrapped ? wrapped._object : a).ToArray();
        }

        internal static Type FindClass(string className)
        {
            if (className == "java.lang.String") return typeof(string);
            return typeof(AndroidJavaObject).Assembly.GetType(className)
                ?? throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
        }

        internal static string ClassName(Type type)
        {
            return type == typeof(string) ? "java.lang.String" : type == typeof(object) ? "java.lang.Object"
                : type == typeof(Type) ? "java.lang.Class" : type.FullName;
        }

        internal static string Signature(Type type)
        {
            if (type.IsArray) return "[" + Signature(type.GetElementType());
            if (type == typeof(void)) return "V";
            if (type == typeof(bool)) return "Z";
            if (type == typeof(int)) return "I";
            if (type == typeof(long)) return "J";
            if (type == typeof(float)) return "F";
            if (type == typeof(double)) return "D";
            return "L" + ClassName(type).Replace('.', '/') + ";";
        }

        /// <summary>
        /// A method's JNI descriptor, such as "(Ljava/lang/Object;)Ljava/lang/Object;".
        /// </summary>
        internal static string Signature(System.Collections.Generic.IEnumerable<Type> parameters, Type returns)
        {
            return "(" + string.Concat(parameters.Select(Signature)) + ")" + Signature(returns);
        }

        static AndroidJavaException NoSuchMethod(string className, string name, object[] args, Type returns)
        {
            return NoSuchMethod(className, name, Signature(args.Select(a => a == null ? typeof(object)
                : a is AndroidJavaObject wrapped ? wrapped._class : a.GetType()),
                returns == typeof(AndroidJavaObject) ? typeof(object) : returns));
        }

        internal static AndroidJavaException NoSuchMethod(string className, string name, string signature)
        {
            return new AndroidJavaException("java.lang.NoSuchMethodError: no method with name='" + name
                + "' signature='" + signature + "' in class " + className);
        }

        static string Show(object value)
        {
            if (value == null) return "null";
            if (value is bool b) return b ? "true" : "false";
            if (value is Array array) return "[" + string.Join(", ", array.Cast<object>().Select(Show)) + "]";
            return value.ToString();
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(FindClass(className), null)
        {
            // Passed as an argument, a class reaches the native side as its java.lang.Class.
            _object = _class;
        }
    }
}

namespace UnityEngine
{
    public static class AndroidJNIHelper
    {
        /// <summary>
        /// Finds an instance method by its name and JNI descriptor, such as
        /// "(Ljava/lang/Object;)Ljava/lang/Object;".
        /// </summary>
        public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature)
        {
            Type type = (Type)GCHandle.FromIntPtr(javaClass).Target;
            MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(m => m.Name == methodName
                && AndroidJavaObject.Signature(m.GetParameters().Select(p => p.ParameterType), m.ReturnType) == signature)
                ?? throw AndroidJavaObject.NoSuchMethod(AndroidJavaObject.ClassName(type), methodName, signature);
            return GCHandle.ToIntPtr(GCHandle.Alloc(method));
        }

        /// <summary>
        /// Every argument, numbers and booleans included, goes into l as a GCHandle to the boxed
        /// value, where Unity stores primitives in the matching jvalue field; CallObjectMethod here
        /// reads each one back through its handle.
        /// </summary>
        public static jvalue[] CreateJNIArgArray(object[] args)
        {
            return args.Select(a => new jvalue { l = a is AndroidJavaObject wrapped ? wrapped.GetRawObject()
                : a == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(a)) }).ToArray();
        }
    }

    public static class AndroidJNI
    {
        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args)
        {
            MethodInfo method = (MethodInfo)GCHandle.FromIntPtr(methodID).Target;
            object[] values = args.Select(a => a.l == IntPtr.Zero ? null : GCHandle.FromIntPtr(a.l).Target).ToArray();
            object result = AndroidJavaObject.Run(method, GCHandle.FromIntPtr(obj).Target, values);
            return result == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(result));
        }
    }
}
