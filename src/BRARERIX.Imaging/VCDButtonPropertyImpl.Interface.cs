/*
 * Wraps a native button property. Push triggers it and throws the set exception when the native
 * call reports failure.
 */
namespace BRARERIX.Imaging
{
    internal partial class VCDButtonPropertyImpl
    {
        internal unsafe VCDButtonPropertyImpl(ElementHandle* pItf, VCDPropertyElement parent)
            : base(pItf, parent)
        {
            m_ppItf = NativeModule.CreateButtonPropertyPtr(pItf);
        }

        public unsafe void Push()
        {
            if (!NativeModule.PushButton(m_ppItf))
                throw createSetException();
        }
    }
}
