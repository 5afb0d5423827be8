/*
 * Hidden event sink implementing _IFentetiaDLCtrlsEvents; only this assembly can construct it, and
 * its public cookie field starts at 0.
 */
namespace VelsaRio
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFentetiaDLCtrlsEvents_SinkHelper : _IFentetiaDLCtrlsEvents
    {
        public int m_dwCookie;

        internal _IFentetiaDLCtrlsEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
