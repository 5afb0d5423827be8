/*
 * Declares a dual COM interface exposing only Initialize and Uninitialize, dispatched by DispIds
 * 34 and 35. Neither takes arguments or returns a value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio {

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("5FCE04E5-0C26-4FBB-89B8-9B357D23F96A")]
    public interface IControlApiA {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        void Initialize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        void Uninitialize();
    }
}
