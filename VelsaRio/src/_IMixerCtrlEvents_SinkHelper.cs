/*
 * Hidden event sink implementing _IMixerCtrlEvents; only this assembly can construct it, and its
 * public cookie field starts at 0.
 */
namespace VelsaRio
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IMixerCtrlEvents_SinkHelper : _IMixerCtrlEvents
    {
        public int m_dwCookie;

        internal _IMixerCtrlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
