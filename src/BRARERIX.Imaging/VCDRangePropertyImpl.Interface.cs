/*
 * Reads and writes an integer device property that has a range, through native calls. The
 * constructor passes the element handle to the base class and asks NativeModule for a
 * range-property pointer, which it keeps in m_ppItf. Every getter and the setter pass that pointer
 * to a NativeModule call that returns false on failure, and a false becomes the exception from
 * createGetException or createSetException. Value is the only writable member; RangeMin, RangeMax,
 * Default and Delta are read-only.
 */
namespace BRARERIX.Imaging
{
    internal partial class VCDRangePropertyImpl
    {
        internal unsafe VCDRangePropertyImpl(ElementHandle* pItf, VCDPropertyElement parent)
            : base(pItf, parent)
        {
            m_ppItf = NativeModule.CreateRangePropertyPtr(pItf);
        }

        public unsafe int Value
        {
            get
            {
                int value;
                if (!NativeModule.GetRangeValue(m_ppItf, out value))
                    throw createGetException();
                return value;
            }
            set
            {
                // The setter does no range check of its own, so anything the native call rejects
                // surfaces only as the exception from createSetException.
                if (!NativeModule.SetRangeValue(m_ppItf, value))
                    throw createSetException();
            }
        }

        public unsafe int RangeMin
        {
            get
            {
                int value;
                if (!NativeModule.GetRangeMin(m_ppItf, out value))
                    throw createGetException();
                return value;
            }
        }

        public unsafe int RangeMax
        {
            get
            {
                int value;
                if (!NativeModule.GetRangeMax(m_ppItf, out value))
                    throw createGetException();
                return value;
            }
        }

        public unsafe int Default
        {
            get
            {
                int value;
                if (!NativeModule.GetRangeDefault(m_ppItf, out value))
                    throw createGetException();
                return value;
            }
        }

        public unsafe int Delta
        {
            get
            {
                int value;
                if (!NativeModule.GetRangeDelta(m_ppItf, out value))
                    throw createGetException();
                return value;
            }
        }
    }
}
