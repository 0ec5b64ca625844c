namespace BRARERIX.Imaging.Utilities
{
    /// <summary>
    /// Obsolete and unused class
    /// </summary>
    [System.Obsolete("Do not use")]
    public class ChunkItem
    {
        uint id_;
        byte[] data_;
        /// <summary>
        /// Obsolete and not used class
        /// </summary>
        internal ChunkItem(uint id, byte[] data)
        {
            id_ = id;
            data_ = data;
        }
        /// <summary>
        /// Both properties return the constructor's values; Data is the same array, not a copy.
        /// </summary>
        public uint Id
        { get { return id_; } }
        public byte[] Data
        {
            get
            {
                return data_;
            }
        }
    }
}
