using System;

namespace BRARERIX.Imaging
{
    #region FilterInfoAttribute

    /// <summary>
    /// Attribute class to add an additional information to a
    /// FrameFilter-derived class, that is used by ICImagingControl to
    /// display the name as selectable in the filter dialog.
    /// </summary>
    /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FilterInfoAttribute/*'/>
    /// <example>
    /// Creates an additional name for type Back10Filter:
    /// <code>
    ///	using System;
    ///	using System.Collections;
    ///	using System.Globalization;
    ///	using System.Windows.Forms;
    ///	
    ///	namespace BRARERIX.Imaging
    ///	{
    ///		[FilterInfo("Back10Filter.IntensityDecrement")]
    ///		public class Back10Filter : FrameFilter
    ///		{
    ///			protected override FrameTypeInfoArray getSupportedInputTypes()
    ///			{
    ///				FrameTypeInfoArray ret = new FrameTypeInfoArray();
    ///				
    ///				ret.push_back( new FrameTypeInfo( MediaSubtypes.RGB32 ) );
    ///				
    ///				return ret;
    ///		}
    /// </code>
    /// Thus, ICImagingControl shows you three different names:
    /// <para>- BRARERIX.Imaging.Back10Filter</para>
    /// <para>- Back10Filter.IntensityDecrement</para>
    /// <para>- Back10Filter.IntensityDecrement(BRARERIX.Imaging.Back10Filter)</para>
    /// </example>
    public class FilterInfoAttribute : System.Attribute
    {
        /// <summary>
        /// Constructs a FilterInfoAttribute.
        /// </summary>
        /// <param name="name">Additional filter description.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FilterInfoAttribute/ctor/*'/>
        public FilterInfoAttribute( string name )
        {
            // The name is stored as given. Null or empty is not rejected and is returned by Name
            // unchanged.
            m_Name = name;
        }

        /// <summary>
        /// Returns the additional name.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FilterInfoAttribute/Name/*'/>
        public string Name
        {
            get
            {
                // This is the additional name shown in the filter dialog next to the type name and
                // in a combined form.
                return m_Name;
            }
        }

        private string m_Name;
    }

    #endregion
}
