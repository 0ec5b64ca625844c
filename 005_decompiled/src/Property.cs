using System;

using System.Runtime.InteropServices;

using SWF = System.Windows.Forms;


using b;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Device property interface descriptions can be retrieved from VCDPropertyItems objects.
    /// <para>Use VCDPropertyItems.Find to get a valid interface object.</para>
    /// </summary>
    public interface VCDPropertyInterface : IDisposable
    {

        string InterfaceID
        {
            get;
        }

        System.Guid InterfaceGUID
        {
            get;
        }

        VCDPropertyElement Parent
        {
            get;
        }

        bool Available
        {
            [return: MarshalAs(UnmanagedType.U1)] 
            get;
        }

        bool ReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }



        /// <summary>
        /// <para>If your application has changed a Property value, call this function if 
        /// you want to check the property state in the driver.</para>
        /// <para>Must be used rarely, normally not neccessary. </para>
        /// </summary>
        /// <exclude/>
        void Update();
    }


    /// <summary>
    /// <para>VCDMapStringsProperty provides strings and access to a property value.</para>
    /// <para>The "string" is the value index of the near string at the index position.</para>
    /// </summary>
    public interface VCDMapStringsProperty: VCDRangeProperty
    {
        /// <summary>
        /// Returns the strings list 
        /// </summary>
        string[] Strings 
        {
            get;
        }

        /// <summary>
        /// Gets and sets the current value according to a Strings array entry
        /// </summary>
        string String
        {
            get;
            set;
        }

        
    }


    /// <summary>
    /// VCDAbsoluteValueProperty presenting an absolute value property
    /// </summary>
    public interface VCDAbsoluteValueProperty : VCDPropertyInterface
    {
        double Value
        {
            get;
            set;
            
        }

        double RangeMin
        {
            get;
        }

        double RangeMax
        {
            get;
        }

        double Default
        {
            get;
        }

        string DimType
        {
            get;
        }

        AbsDimFunction DimFunction
        {
            get;
        }


    }

    /// <summary>
    /// VCDButtonProperty
    /// </summary>
    public interface VCDButtonProperty : VCDPropertyInterface
    {


        /// <summary>
        /// Perform a button press.
        /// </summary>
        void Push();
    }
}
