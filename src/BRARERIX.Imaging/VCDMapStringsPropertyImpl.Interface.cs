/*
 * Wraps a native map-strings property. Strings lists the available choices, and String reads or
 * selects the current one. Each goes through a NativeModule call that returns a success flag.
 */
namespace BRARERIX.Imaging
{
    internal partial class VCDMapStringsPropertyImpl
    {
        internal unsafe VCDMapStringsPropertyImpl(ElementHandle* pItf, VCDPropertyElement parent)
            : base(pItf, parent)
        {
            m_ppItf = NativeModule.CreateMapStringsPropertyPtr(pItf);
        }

        public unsafe string[] Strings
        {
            get
            {
                string[] strings;
                if (!NativeModule.GetMapStrings(m_ppItf, out strings))
                    throw createGetException();
                return strings;
            }
        }

        public unsafe string String
        {
            get
            {
                string value;
                if (!NativeModule.GetMapString(m_ppItf, out value))
                    throw createGetException();
                return value;
            }
            // The string is passed to native code as is, and a false result for any reason throws
            // the set exception.
            set
            {
                if (!NativeModule.SetMapString(m_ppItf, value))
                    throw createSetException();
            }
        }
    }
}
