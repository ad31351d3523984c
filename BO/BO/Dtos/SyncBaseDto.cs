using System;

namespace BO.BO.Dtos
{
    /// <summary>
    /// Base of what a station sends: Client_ID is its local row, Service_ID the server's row.
    /// </summary>
    [Serializable]
    public class SyncBaseDto
    {
        public long? Client_ID { get; set; }

        public long? Service_ID { get; set; }
    }
}
