/*
 * Wraps a COM GPIO object with DispIds 1 to 3, so it can also be late-bound. It enumerates GPIO
 * ids, sets one GPO's state and amplifier type by index, and reads the GPI state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    [Guid("1AA5C273-1A85-4A50-BEBB-19922FDB4FB2")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class GpioSetClass : IGpioSet, GpioSet
    {
        /// <summary>
        /// The id buffer is the caller's array; the count is passed by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void EnumerateGpios([In][Out][MarshalAs(UnmanagedType.LPArray)] uint[] pdwGpioIds, ref uint pdwGpiosCount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void SetGpoState(int index, GPO_EV_REF_STATE eGpoEvRefState, GPO_AMP_TYPE eGpoAmpType);

        /// <summary>
        /// state comes back by ref, so the caller must initialize it first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void GetGpiState(ref uint state);
    }
}
