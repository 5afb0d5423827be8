/*
 * Wraps a COM object that enumerates jack ids together with a ulong mask and returns one jack's
 * association as a VARIANT-marshaled object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    [Guid("57FDE49A-7B69-4BE6-BF08-B2DB9E3BDC16")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class JackAssocClass : IJackAssoc, JackAssoc
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void EnumerateJacksEx([Out] uint[] pJackIds, ref ulong pdwMask);

        /// <summary>
        /// The output comes first and the jack id second, the reverse of the input-then-output
        /// order used elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void GetJackAssociation([MarshalAs(UnmanagedType.Struct)] out object pDesc, uint dwJackId);
    }
}
