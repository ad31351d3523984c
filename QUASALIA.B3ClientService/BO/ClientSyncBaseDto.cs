using System;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// Base of what a station sends: Client_ID is its local row, Service_ID the row here.
    /// </summary>
    [Serializable]
    public class ClientSyncBaseDto
    {
        public long? Client_ID { get; set; }

        public long? Service_ID { get; set; }
    }
}
