using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace VelsaRio
{
    /// <summary>
    /// Dual interface: DispIds must stay as declared because scripting clients call these members
    /// by dispatch id, while early-bound calls still use slot order.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("30011A9F-F467-427E-8F0B-E2CA94136990")]
    [ComImport]
    public interface IGpioSet
    {
        /// <summary>
        /// pdwGpioIds is the caller's array of identifiers, one for each pin in the count reported.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void EnumerateGpios([In][Out][MarshalAs(UnmanagedType.LPArray)] uint[] pdwGpioIds, ref uint pdwGpiosCount);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetGpoState(int index, GPO_EV_REF_STATE eGpoEvRefState, GPO_AMP_TYPE eGpoAmpType);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void GetGpiState(ref uint state);
    }
}
