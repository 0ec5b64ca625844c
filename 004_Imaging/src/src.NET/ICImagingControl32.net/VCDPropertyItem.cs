using System;
using System.Runtime.InteropServices;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// <para>
    /// Class representing one property item and its elements.
    /// An item can contain multiple elements.
    /// Every element can contain multiple interfaces.
    /// </para>
    /// </summary>    

    public partial class VCDPropertyItem:IDisposable
    {
        #region Members

        /// <summary>
        /// Pointer to the native property item.
        /// </summary>
        protected unsafe NativeElement* m_ppElement;

        /// <summary>
        /// Elements of the property item.
        /// </summary>
        protected VCDPropertyElements m_pElements;

        #endregion

        #region IDisposable Members

        private unsafe void perform_dispose(bool disposing)
        {
            // Release the elements:
            m_pElements = null;

            NativeElement* pVPI = m_ppElement;
            if (pVPI != null)
            {
                Module1.tr(pVPI);
                Module1.delete(pVPI);
            }
            m_ppElement = null;
        }
        private unsafe void perform_pure_dispose(bool disposing)
        {
            NativeElement* pVPI = m_ppElement;
            if (pVPI != null)
            {
                Module1.tr(pVPI);
                Module1.delete(pVPI);
            }
            m_ppElement = null;
        }
        #endregion

        #region Properties
        /// <summary>
        /// <para>
        /// Elements of the property. The type returned is a VCDPropertyElements.
        /// See documentation of VCDPropertyElements for more information.
        /// </para>
        /// <para>This property is readonly.</para>        
        /// </summary>       
        public VCDPropertyElements Elements
        {
            get { return m_pElements; }
        }

        #endregion 

        #region Public Methods

        /// <summary>
        /// Find an element interface.
        /// </summary>
        /// <param name="ElementID">Element ID.</param>
        /// <param name="InterfaceID">Interface ID.</param>
        /// <returns>A VCDPropertyInterface instance. The function returns null if the property element is not found or not available.</returns>
        public VCDPropertyInterface Find(Guid ElementID, Guid InterfaceID)
        {
            return FindInterface(ElementID, InterfaceID);
        }

        /// <summary>
        /// Find an element.
        /// </summary>
        /// <param name="ElementID">Element ID.</param>
        /// <returns>A VCDPropertyElement instance. The function returns null if the element could not be found.</returns>
        public VCDPropertyElement Find(Guid ElementID)
        {
            return FindElement(ElementID);
        }

        /// <summary>
        /// Search for an element and its type.
        /// </summary>
        /// <param name="id">Name of the element.</param>
        /// <returns>VCDPropertyElement instance if successful, else null.</returns>
        public VCDPropertyElement FindElement(string id)
        {
            return m_pElements.FindElement(id);
        }

        /// <summary>
        /// Search for an element and its type.
        /// </summary>
        /// <param name="id">GUID of the element.</param>
        /// <returns>VCDPropertyElement instance if successful, else null.</returns>
        public VCDPropertyElement FindElement(Guid id)
        {
            return m_pElements.FindElement(id);
        }

        /// <summary>
        /// Search for the default element of the item.
        /// </summary> 
        /// <returns>VCDPropertyElement instance if successful, else null.</returns>
        public VCDPropertyElement FindElement()
        {
            return m_pElements.FindElement();
        }

        /// <summary>
        /// Search for an element with the given name and an interface with the given name. The element
        /// and the interface name doe not have to name a full path like "Zoom.Zoom.Range". It is possible
        /// to use "Zoom.Range".
        /// </summary>
        /// <param name="Path">The search path.</param>
        /// <returns>VCDPropertyInterface instance of successful, else null.</returns>
        public VCDPropertyInterface FindInterface(string Path)
        {
            return m_pElements.FindInterface(Path);
        }

		/// <summary>
		/// Seach for an element by element_id and an interface by interface_id.
		/// </summary>
		/// <param name="element_id">Element ID.</param>
		/// <param name="interface_id">Interface ID.</param>
		/// <returns>VCDPropertyInterface instance if successful, else null</returns>
        public VCDPropertyInterface FindInterface(Guid element_id, Guid interface_id)
        {
            return m_pElements.FindInterface(element_id, interface_id);
        }

		/// <summary>
		/// This function is only defined to support extended names for audio and video compression.
		/// </summary>
		/// <param name="id">Interface GUID of a VCDPropertyInterface of the FrameGrabber.Codec element.</param>
		/// <returns>VCDPropertyInterface instance if successful, else null.</returns>
        public VCDPropertyInterface FindInterface(Guid id)
        {
            return m_pElements.FindInterface(id);
        }

		/// <summary>
		/// Retrieve the "default" interface of the item. This function selects the first element of the item and
		/// the first interface of the element, if available.
		/// </summary>
		/// <returns>Interface that is the first interface of the first element. Returns null, if no elements or no
		/// interfaces were found.</returns>
        public VCDPropertyInterface FindInterface()
        {
            return m_pElements.FindInterface();
        }
        #endregion

    }
}
