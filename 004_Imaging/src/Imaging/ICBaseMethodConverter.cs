using System.ComponentModel;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// The converter class for the IC methods.
    /// </summary>
    public class ICBaseMethodConverter : StringConverter
    {
        // Sets the StandardValuesSupported property to true, to indicate that the
        // GetStandardValues method should be called to retrieve the collection of
        // valid values.
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        // Sets the StandardValuesExclusive property to true, to indicate that the
        // collection returned from GetStandardValues represents the one and only
        // collection of valid values.
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

    }
}
