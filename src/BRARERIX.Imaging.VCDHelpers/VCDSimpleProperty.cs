using System;
using BRARERIX.Imaging.VCDHelpers;
namespace BRARERIX.Imaging.VCDHelpers
{
    /// <summary>
    /// Access a simple group of VCD properties. 
    /// </summary>
    public class VCDSimpleProperty
    {
        
        /// <summary>
        /// Never null after construction. The accessor classes read it through their parent on
        /// every call.
        /// </summary>
        VCDPropertyItems internalTree;
        public VCDSimpleProperty(VCDPropertyItems Tree)
        {
            if (null == Tree)
            {
                throw new System.ArgumentNullException("Tree");
            }

            internalTree = Tree;
        }


        /// <summary>
        /// Helper struct 
        /// </summary>
        public class RangeAccess
        {   
            /// <summary>
            /// Holds no cached property. Each index operation fetches and checks the range
            /// interface again.
            /// </summary>
            VCDSimpleProperty parent;
            internal RangeAccess(VCDSimpleProperty sp)
            {
                parent = sp;
            }

            public int this[Guid id]
            {
                get
                {
                    VCDRangeProperty pr = VCDSimpleModule.fetchCheckedRangeItf(id, parent.internalTree);

                    // Values are exposed in Delta steps, so this truncates toward zero: Value 255
                    // with Delta 10 reads as 25. A Delta of 0 throws DivideByZeroException.
                    return pr.Value / pr.Delta;
                }

                set
                {
                    VCDRangeProperty pr = VCDSimpleModule.fetchCheckedRangeItf(id, parent.internalTree);

                    // The inverse of the getter: writing 25 with Delta 10 stores 250. The int
                    // product wraps on overflow unless compiled checked.
                    pr.Value = pr.Delta * value;
                }
            }
            public int this[string id]
            {
                get
                {
                    VCDRangeProperty pr = VCDSimpleModule.fetchCheckedRangeItf(id, parent.internalTree);

                    // Same Delta scaling and truncation as the Guid indexer.
                    return pr.Value / pr.Delta;
                }

                set
                {
                    VCDRangeProperty pr = VCDSimpleModule.fetchCheckedRangeItf(id, parent.internalTree);

                    // Same Delta scaling as the Guid setter.
                    pr.Value = pr.Delta * value;
                }
            }
        }
        /// <summary>
        /// Helper struct 
        /// </summary>
        public class AutoAccess
        {
            /// <summary>
            /// Holds no cached switch. Each index operation fetches and checks it again.
            /// </summary>
            VCDSimpleProperty parent;
            internal AutoAccess(VCDSimpleProperty sp)
            {
                parent = sp;
            }

            public bool this[Guid id]
            {
                // Marshals the bool as a single byte.
                [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
                get
                {
                    VCDSwitchProperty pr = VCDSimpleModule.fetchCheckedAutoItf(id, parent.internalTree);

                    return pr.Switch;
                }

                [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
                set
                {
                    VCDSwitchProperty pr = VCDSimpleModule.fetchCheckedAutoItf(id, parent.internalTree);

                    pr.Switch = value;
                }
            }
            public bool this[string id]
            {
                [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
                get
                {
                    VCDSwitchProperty pr = VCDSimpleModule.fetchCheckedAutoItf(id, parent.internalTree);

                    return pr.Switch;
                }

                [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
                set
                {
                    VCDSwitchProperty pr = VCDSimpleModule.fetchCheckedAutoItf(id, parent.internalTree);

                    pr.Switch = value;
                }
            }
        }

        /// <summary>
        /// Return true if the the Automation is available.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool AutoAvailable(System.Guid id)
        {
            // Any failure to fetch the switch interface is reported as unavailable rather than
            // thrown.
            try
            {
                VCDSwitchProperty pr = VCDSimpleModule.fetchCheckedAutoItf(id, this.internalTree);

                return pr.Available;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Return true if the the Automation is available.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool AutoAvailable(string id)
        {
            // The Guid parse sits outside the try in the overload, so a malformed or null id
            // throws here instead of returning false.
            System.Guid g = new System.Guid(id);
            return AutoAvailable(g);
        }

        /// <summary>
        /// Return true if the the Switch is available.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool SwitchAvailable(string id)
        {
            // Switches use the same switch interface lookup as automation, so this shares
            // AutoAvailable's result.
            System.Guid g = new System.Guid(id);
            return AutoAvailable(g);
        }

        /// <summary>
        /// Return true if the the Switch is available.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool SwitchAvailable(System.Guid id)
        {
            return AutoAvailable(id);
        }


        /// <summary>
        /// Return true if the feature associacted with ths id is available.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Available(string id)
        {
            // A malformed or null id throws from the Guid parse before Available's catch applies.
            System.Guid g = new System.Guid(id);
            return Available(g);
        }
        /// <summary>
        /// Return true if the feature associacted with ths id is available.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Available(System.Guid id)
        {
            try
            {
                if (id == VCDGUIDs.VCDElement_WhiteBalanceBlue ||
                    id == VCDGUIDs.VCDElement_WhiteBalanceRed ||
                    id == VCDGUIDs.VCDElement_WhiteBalanceGreen)
                {
                    // The three white balance channels are looked up as elements under the white
                    // balance item, not through the tree indexer. Any hit counts as available.
                    if (null == this.internalTree.Find(VCDGUIDs.VCDID_WhiteBalance, id))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    // Every other id goes through the tree's own indexer. Any exception it throws
                    // is reported as false below.
                    return this.internalTree[id];
                }
            }
            catch (System.Exception)
            {
                return false;
            }



        }
        /// <summary>
        /// Perform a "one push" 
        /// </summary>
        public void OnePush(string id)
        {
            System.Guid g = new System.Guid(id);
            // Unlike the availability checks, lookup failures here propagate to the caller.
            VCDButtonProperty button = VCDSimpleModule.fetchCheckedOnePushItf(g, this.internalTree);
            button.Push();
        }
        /// <summary>
        /// Perform a "one push" 
        /// </summary>
        public void OnePush(Guid id)
        {
            VCDButtonProperty button = VCDSimpleModule.fetchCheckedOnePushItf(id, this.internalTree);
            button.Push();
        }

        /// <summary>
        /// Return the range minimum.
        /// </summary>
        public int RangeMin(string id)
        {
            System.Guid g = new System.Guid(id);
            return RangeMin(g);
        }
        public int RangeMin(System.Guid id)
        {
            VCDRangeProperty pr = VCDSimpleModule.fetchCheckedRangeItf(id, this.internalTree);

            // Reported in Delta steps, like RangeValue, so min, max, default and value compare
            // directly: RangeMin 0 and Delta 5 gives 0.
            return pr.RangeMin / pr.Delta;
        }

        /// <summary>
        /// Helper 
        /// </summary>
        public RangeAccess RangeValue
        {
            get
            {
                // A new lightweight accessor each time; it keeps no state beyond this instance.
                return new RangeAccess(this);
            }
        }

        /// <summary>
        /// Get the max part of the given property range.
        /// </summary>
        public int RangeMax(string id)
        {
            System.Guid g = new System.Guid(id);
            return RangeMax(g);
        }
        /// <summary>
        /// Get the max part of the given property range.
        /// </summary>
        public int RangeMax(System.Guid id)
        {
            VCDRangeProperty pr = VCDSimpleModule.fetchCheckedRangeItf(id, this.internalTree);

            // Truncated to whole Delta steps: RangeMax 1023 with Delta 10 gives 102.
            return pr.RangeMax / pr.Delta;
        }

        /// <summary>
        /// Get the default part of the given property range.
        /// </summary>
        public int DefaultValue(string id)
        {
            System.Guid g = new System.Guid(id);
            return DefaultValue(g);
        }
        /// <summary>
        /// Get the default part of the given property range.
        /// </summary>
        public int DefaultValue(System.Guid id)
        {
            VCDRangeProperty pr = VCDSimpleModule.fetchCheckedRangeItf(id, this.internalTree);

            // Default in Delta steps, truncated like the other range reads.
            return pr.Default / pr.Delta;
        }

        /// <summary>
        /// Get the delta part of the given property range.
        /// </summary>
        public int Delta(string id)
        {
            System.Guid g = new System.Guid(id);
            VCDRangeProperty pr = VCDSimpleModule.fetchCheckedRangeItf(g, this.internalTree);

            // The raw, unscaled step size. Multiplying a scaled value by it gives the device
            // value.
            return pr.Delta;
        }
        /// <summary>
        /// Get the delta part of the given property range.
        /// </summary>
        public int Delta(System.Guid id)
        {
            VCDRangeProperty pr = VCDSimpleModule.fetchCheckedRangeItf(id, this.internalTree);
            return pr.Delta;

        }

        /// <summary>
        /// Helper class.
        /// </summary>
        public AutoAccess Automation
        {
            get
            {
                return new AutoAccess(this);
            }
        }
        /// <summary>
        /// Helper class.
        /// </summary>
        public AutoAccess Switch
        {
            get
            {
                // Identical to Automation: the same accessor type over the same switch lookup.
                return new AutoAccess(this);
            }
        }


    }
}
