/*
 * Wraps one native VCD property interface and chooses the implementation class for it. Create
 * reads the interface GUID and returns the range, switch, button, map-strings or absolute-value
 * subclass, or this general class for any other GUID. The subclass constructors pass the handle
 * here first and then build their own typed pointers. The virtual members query the native
 * interface on every access, so nothing is cached in the object.
 */
using System;



namespace BRARERIX.Imaging
{
    unsafe partial class VCDPropertyInterfaceImpl
    {
        /// <summary>
        /// Wraps a native property interface. The object takes over the native pointer
        /// and releases it in Dispose.
        /// </summary>
        internal VCDPropertyInterfaceImpl(ElementHandle* pItf, VCDPropertyElement parent)
        {
            m_ppElement = pItf;
            m_pParent = parent;
        }

        /// <summary>
        /// Creates the implementation class matching the interface type of the native interface.
        /// </summary>
        internal static VCDPropertyInterfaceImpl Create(ElementHandle* pItf, VCDPropertyElement parent)
        {
            System.Guid id = NativeModule.GetVCDInterfaceGUID(pItf);

            if (id == VCDGUIDs.VCDInterface_Range)
                return new VCDRangePropertyImpl(pItf, parent);
            if (id == VCDGUIDs.VCDInterface_Switch)
                return new VCDSwitchPropertyImpl(pItf, parent);
            if (id == VCDGUIDs.VCDInterface_Button)
                return new VCDButtonPropertyImpl(pItf, parent);
            if (id == VCDGUIDs.VCDInterface_MapStrings)
                return new VCDMapStringsPropertyImpl(pItf, parent);
            if (id == VCDGUIDs.VCDInterface_AbsoluteValue)
                return new VCDAbsoluteValuePropertyImpl(pItf, parent);

            // Interface kinds with any other GUID still get a wrapper that offers the GUID,
            // availability, read-only state and Update.
            return new VCDPropertyInterfaceImpl(pItf, parent);
        }

        public virtual System.Guid InterfaceGUID
        {
            get
            {
                return NativeModule.GetVCDInterfaceGUID(m_ppElement);
            }
        }

        public virtual bool Available
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return NativeModule.GetVCDInterfaceAvailable(m_ppElement);
            }
        }

        public virtual bool ReadOnly
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return NativeModule.GetVCDInterfaceReadOnly(m_ppElement);
            }
        }

        /// <summary>
        /// Calls the native update and, on a false result, throws the general exception rather than
        /// a get or set one.
        /// </summary>
        public virtual void Update()
        {
            if (!NativeModule.UpdateVCDInterface(m_ppElement))
            {
                throw createGeneralException();
            }
        }
    }
}
