// Stand-in for the Delphi for .NET runtime (Borland.Delphi), which no registry serves.
// It holds only the members that the RMReportEngine library calls, written from those callers.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Borland.Delphi
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class TUnitNameAttribute : Attribute
    {
        public readonly string UnitName;
        public TUnitNameAttribute(string unitName) { UnitName = unitName; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TMethodAttribute : Attribute
    {
        public readonly uint Flags;
        public TMethodAttribute(uint flags) { Flags = flags; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class TAliasTypeAttribute : Attribute
    {
        public readonly Type AliasType;
        public TAliasTypeAttribute(Type aliasType) { AliasType = aliasType; }
    }

    /// <summary>
    /// A class reference: the factory that stands for one class. FInstanceTypeHandle is the class
    /// that it makes.
    /// </summary>
    public class __na21253d601aa31a4612b438b
    {
        public RuntimeTypeHandle FInstanceTypeHandle;
        public static __na21253d601aa31a4612b438b FClassInfo;
    }

    public static class TObjectHelper
    {
        private static readonly Dictionary<Type, __na21253d601aa31a4612b438b> References =
            new Dictionary<Type, __na21253d601aa31a4612b438b>();

        public static void Free(object obj)
        {
            IDisposable disposable = obj as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// The class reference of a type: its nested factory when it has one, else a plain
        /// reference. The same object is answered at every call.
        /// </summary>
        private static __na21253d601aa31a4612b438b ClassOf(Type type)
        {
            if (type == null)
            {
                return null;
            }
            lock (References)
            {
                __na21253d601aa31a4612b438b result;
                if (!References.TryGetValue(type, out result))
                {
                    foreach (Type nested in type.GetNestedTypes())
                    {
                        if (result == null && nested.IsSubclassOf(typeof(__na21253d601aa31a4612b438b)))
                        {
                            result = (__na21253d601aa31a4612b438b)Activator.CreateInstance(nested);
                        }
                    }
                    if (result == null)
                    {
                        result = new __na21253d601aa31a4612b438b();
                        result.FInstanceTypeHandle = type.TypeHandle;
                    }
                    References[type] = result;
                }
                return result;
            }
        }

        public static __na21253d601aa31a4612b438b ClassType(object obj)
        {
            return ClassOf(obj.GetType());
        }

        public static Type ClassInfo(__na21253d601aa31a4612b438b cls)
        {
            return Type.GetTypeFromHandle(cls.FInstanceTypeHandle);
        }

        public static string ClassName(__na21253d601aa31a4612b438b cls)
        {
            return ClassInfo(cls).Name;
        }

        public static bool ClassNameIs(__na21253d601aa31a4612b438b cls, string name)
        {
            return string.Compare(ClassName(cls), name, true) == 0;
        }

        public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b cls)
        {
            return ClassOf(ClassInfo(cls).BaseType);
        }

        public static bool InheritsFrom(__na21253d601aa31a4612b438b cls, __na21253d601aa31a4612b438b other)
        {
            return other != null && ClassInfo(other).IsAssignableFrom(ClassInfo(cls));
        }

        public static MemberInfo MethodAddress(__na21253d601aa31a4612b438b cls, string name)
        {
            MemberInfo[] methods = ClassInfo(cls).GetMember(name, MemberTypes.Method,
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            return methods.Length > 0 ? methods[0] : null;
        }

        public static string MethodName(__na21253d601aa31a4612b438b cls, MemberInfo method)
        {
            return method == null ? null : method.Name;
        }

        public static object FieldAddress(object obj, string name)
        {
            FieldInfo field = obj.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? null : field.GetValue(obj);
        }

        /// <summary>
        /// No class here declares a message handler, so the message is left as it is.
        /// </summary>
        public static void Dispatch(object obj, ref object message)
        {
        }
    }
}

namespace Borland.Delphi.Units
{
    public static class System
    {
        /// <summary>
        /// Compares two strings by their characters, case-sensitive: 0 when equal, less than 0
        /// when a sorts first, more than 0 otherwise. Null counts as the empty string.
        /// </summary>
        public static int __n5c13c701d68c16d38d30a747(string a, string b)
        {
            return string.CompareOrdinal(a ?? "", b ?? "");
        }
    }
}
