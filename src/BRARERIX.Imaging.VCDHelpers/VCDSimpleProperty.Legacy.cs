#if LEGACY_V32 // v3.2 copy of VCDSimpleProperty, superseded by the v3.4 class (VCDSimpleProperty.cs); not compiled
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace BRARERIX.Imaging.VCDHelpers
{
	public class VCDSimpleProperty
	{
    public VCDSimpleProperty(VCDPropertyItems Tree)
    {
      if (Tree == null)
        throw new ArgumentNullException("Tree");

      internalTree = Tree;
    }

		[return: MarshalAs(UnmanagedType.U1)]
    public bool AutoAvailable(string id)
    {
      Guid g = new Guid(id);
      return AutoAvailable(g);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool AutoAvailable(Guid id)
    {
      try {  return VCDSimpleModule.fetchCheckedAutoItf(id, internalTree).Available;  }
      catch(Exception ) {  return false;  }
    }
 
    [return: MarshalAs(UnmanagedType.U1)]
    public bool SwitchAvailable(string id)
    {
      Guid g = new Guid(id);
      return AutoAvailable(g);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool SwitchAvailable(Guid id)
    {
      return AutoAvailable(id);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Available(string id)
    {
      Guid g = new Guid(id);
      return Available(g);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Available(Guid id)
    {
      try
      {
        if(id == VCDGUIDs.VCDElement_WhiteBalanceBlue || id == VCDGUIDs.VCDElement_WhiteBalanceRed)
        {
          return internalTree.Find(VCDGUIDs.VCDID_WhiteBalance, id) != null;
        }
        else
        {
          return internalTree[id];  
        }
      }
      catch(Exception )
      {  return false;  }
    }

    public void OnePush (string id)
    {
      Guid g = new Guid(id);
      VCDSimpleModule.fetchCheckedOnePushItf(g, internalTree).Push();
    }

    public void OnePush (Guid id)
    {
      VCDSimpleModule.fetchCheckedOnePushItf(id, internalTree).Push();
    }

    
    public int RangeMin (string id)
    {
      Guid g = new Guid(id);
      VCDRangeProperty itf = VCDSimpleModule.fetchCheckedRangeItf(g, internalTree);
      return (int)itf.RangeMin / (int)itf.Delta;
    }

    public int RangeMin (Guid id)
    {
      VCDRangeProperty itf = VCDSimpleModule.fetchCheckedRangeItf(id, internalTree);
      return (int)itf.RangeMin / (int)itf.Delta;
    }

    public int RangeMax (string id)
    {
      Guid g = new Guid(id);
      VCDRangeProperty itf = VCDSimpleModule.fetchCheckedRangeItf(g, internalTree);
      return (int)itf.RangeMax / (int)itf.Delta;
    }
    
    public int RangeMax (Guid id)
    {
      VCDRangeProperty itf = VCDSimpleModule.fetchCheckedRangeItf(id, internalTree);
      return (int)itf.RangeMax / (int)itf.Delta;
    }

    public int DefaultValue (string id)
    {
      Guid g = new Guid(id);
      VCDRangeProperty itf = VCDSimpleModule.fetchCheckedRangeItf(g, internalTree);
      return (int)itf.Default / (int)itf.Delta;
    }

    public int DefaultValue (Guid id)
    {
      VCDRangeProperty itf = VCDSimpleModule.fetchCheckedRangeItf(id, internalTree);
      return (int)itf.Default / (int)itf.Delta;
    }

    public int Delta (string id)
    {
      Guid g = new Guid(id);
      return (int) VCDSimpleModule.fetchCheckedRangeItf(g, internalTree).Delta;
    }

    public int Delta (Guid id)
    {
      return (int) VCDSimpleModule.fetchCheckedRangeItf(id, internalTree).Delta;
    }

    #region Assessors
    public AutoAccess Automation
    {
      get { return new AutoAccess(this); }
    }

    public AutoAccess Switch
    {
      get { return new AutoAccess(this); }
    }

    public RangeAccess RangeValue
    {
      get { return new RangeAccess(this); }
    }

    public class RangeAccess
    {
      private VCDSimpleProperty parent;

      internal RangeAccess(VCDSimpleProperty sp)
      {
        parent = sp;
      }

      public int this[Guid id]
      {
        get
        {  
          VCDRangeProperty prop = VCDSimpleModule.fetchCheckedRangeItf(id, parent.internalTree);
          return prop.Value / prop.Delta;
        }
        set
        {
          VCDRangeProperty prop = VCDSimpleModule.fetchCheckedRangeItf(id, parent.internalTree);
          prop.Value = prop.Delta * value;
        }
      }
      
      public int this[string id]
      {
        get
        {
          VCDRangeProperty prop = VCDSimpleModule.fetchCheckedRangeItf(id, parent.internalTree);
          return prop.Value / prop.Delta;
        }
        set
        {
          VCDRangeProperty prop = VCDSimpleModule.fetchCheckedRangeItf(id, parent.internalTree);
          prop.Value = prop.Delta * value;
        }
      }
    }

    public class AutoAccess
    {
      private VCDSimpleProperty parent;

      internal AutoAccess(VCDSimpleProperty sp)
      {
        parent = sp;
      }

      public bool this[Guid id]
      {
        [return: MarshalAs(UnmanagedType.U1)] get { return VCDSimpleModule.fetchCheckedAutoItf(id, parent.internalTree).Switch; }
        [param: MarshalAs(UnmanagedType.U1)] set { VCDSimpleModule.fetchCheckedAutoItf(id, parent.internalTree).Switch = value; }
      }

      public bool this[string id]
      {
        [return: MarshalAs(UnmanagedType.U1)] get { return VCDSimpleModule.fetchCheckedAutoItf(id, parent.internalTree).Switch; }
        [param: MarshalAs(UnmanagedType.U1)] set { VCDSimpleModule.fetchCheckedAutoItf(id, parent.internalTree).Switch = value; }
      }
    }
    #endregion

    #region data
    private VCDPropertyItems internalTree;
    #endregion
	}

}
#endif
