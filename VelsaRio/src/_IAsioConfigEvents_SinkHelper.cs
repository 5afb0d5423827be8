/*
 * Hidden event sink implementing _IAsioConfigEvents; only this assembly can construct it, and its
 * public cookie field starts at 0.
 */
namespace VelsaRio
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IAsioConfigEvents_SinkHelper : _IAsioConfigEvents
    {
        public int m_dwCookie;

        internal _IAsioConfigEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
