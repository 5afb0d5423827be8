/*
 * Wraps a COM object that sets and reads two int flags, the 2ch48k and 2ch44_1k Osc priorities,
 * each as a set/get pair with DispIds 1 to 4.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    [Guid("D609F84C-6C6D-4847-B937-5F9102FB106B")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class OscClass : IOsc, Osc
    {
        /// <summary>
        /// The setter takes the flag by ref even though it is marked In, so the caller must pass an
        /// assigned int variable rather than a literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void set2ch48kOscPriority([In][ComAliasName("VelsaRio.bool")] ref int pFlag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void get2ch48kOscPriority([ComAliasName("VelsaRio.bool")] out int pFlag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void set2ch44_1kOscPriority([In][ComAliasName("VelsaRio.bool")] ref int pFlag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void get2ch44_1kOscPriority([ComAliasName("VelsaRio.bool")] out int pFlag);
    }
}
