/*
 * Wraps a native absolute-value property interface. The constructor creates a typed native pointer
 * from the element handle, and each property reads or writes through it with a NativeModule call
 * that reports success as a bool. A false result becomes the get or set exception from the base
 * class, so callers get an exception instead of a default value.
 */
namespace BRARERIX.Imaging
{
    internal partial class VCDAbsoluteValuePropertyImpl
    {
        internal unsafe VCDAbsoluteValuePropertyImpl(ElementHandle* pItf, VCDPropertyElement parent)
            : base(pItf, parent)
        {
            // The base constructor stores the raw handle in m_ppElement. Every member below uses
            // only this typed pointer.
            m_ppItf = NativeModule.CreateAbsoluteValuePropertyPtr(pItf);
        }

        public unsafe double Value
        {
            get
            {
                double value;
                if (!NativeModule.GetAbsoluteValue(m_ppItf, out value))
                    throw createGetException();
                return value;
            }
            // The value is not checked here against RangeMin or RangeMax; only a false return from
            // the native call throws.
            set
            {
                if (!NativeModule.SetAbsoluteValue(m_ppItf, value))
                    throw createSetException();
            }
        }

        public unsafe double RangeMin
        {
            get
            {
                double value;
                if (!NativeModule.GetAbsoluteRangeMin(m_ppItf, out value))
                    throw createGetException();
                return value;
            }
        }

        public unsafe double RangeMax
        {
            get
            {
                double value;
                if (!NativeModule.GetAbsoluteRangeMax(m_ppItf, out value))
                    throw createGetException();
                return value;
            }
        }

        public unsafe double Default
        {
            get
            {
                double value;
                if (!NativeModule.GetAbsoluteDefault(m_ppItf, out value))
                    throw createGetException();
                return value;
            }
        }

        public unsafe string DimType
        {
            get
            {
                string value;
                if (!NativeModule.GetAbsoluteDimType(m_ppItf, out value))
                    throw createGetException();
                return value;
            }
        }

        public unsafe AbsDimFunction DimFunction
        {
            get
            {
                AbsDimFunction value;
                if (!NativeModule.GetAbsoluteDimFunction(m_ppItf, out value))
                    throw createGetException();
                return value;
            }
        }
    }
}
