/*
 * Reads and writes an on/off device property: the constructor gets a switch-property pointer from
 * NativeModule into m_ppItf, and the Switch getter and setter pass it to native calls, throwing
 * the get or set exception when they return false.
 */
using System.Runtime.InteropServices;
namespace BRARERIX.Imaging
{
    internal partial class VCDSwitchPropertyImpl
    {
        internal unsafe VCDSwitchPropertyImpl(ElementHandle* pItf, VCDPropertyElement parent)
            : base(pItf, parent)
        {
            m_ppItf = NativeModule.CreateSwitchPropertyPtr(pItf);
        }

        public unsafe bool Switch
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool value;
                if (!NativeModule.GetSwitchValue(m_ppItf, out value))
                    throw createGetException();
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (!NativeModule.SetSwitchValue(m_ppItf, value))
                    throw createSetException();
            }
        }
    }
}
