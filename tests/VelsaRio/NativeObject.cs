using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tests.VelsaRio
{
    /// <summary>
    /// A native COM object for the tests, in the service's place: QueryInterface answers every
    /// interface with the object, AddRef and Release keep it, and each vtable slot given a method
    /// runs it with the call's pointer-sized arguments; the other slots return S_OK. Objects live
    /// as long as the test run, since their runtime wrappers release them late.
    /// </summary>
    static class NativeObject
    {
        public delegate int Method(IntPtr self, IntPtr first, IntPtr second, IntPtr third, IntPtr fourth);

        static readonly List<Method> methods = new List<Method>();

        public static T Create<T>(IDictionary<int, Method> slots)
        {
            IntPtr vtable = Marshal.AllocHGlobal(IntPtr.Size * 64);
            for (int slot = 0; slot < 64; slot++)
            {
                Method method = slot == 0 ? QueryInterface : slot < 3 ? (self, a, b, c, d) => 1 : slots.TryGetValue(slot, out Method given) ? given : (self, a, b, c, d) => 0;
                methods.Add(method);
                Marshal.WriteIntPtr(vtable, slot * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(method));
            }
            IntPtr instance = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(instance, vtable);
            return (T)Marshal.GetObjectForIUnknown(instance);
        }

        static int QueryInterface(IntPtr self, IntPtr interfaceId, IntPtr result, IntPtr unused, IntPtr unused2)
        {
            Marshal.WriteIntPtr(result, self);
            return 0;
        }
    }
}
