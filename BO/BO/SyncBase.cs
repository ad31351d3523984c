using System;

namespace BO.BO
{
    /// <summary>
    /// Base of the bills that a station keeps in step with the server.
    /// </summary>
    [Serializable]
    public class SyncBase
    {
        public SyncBase()
        {
        }

        public long ID { get; set; }

        /// <summary>
        /// The row's number in the central system, once the server has it.
        /// </summary>
        public long? B3ID { get; set; }
    }
}
