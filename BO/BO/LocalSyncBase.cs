using System;
using Forks.EnterpriseServices.DomainObjects2;

namespace BO.BO
{
    /// <summary>
    /// A row of the station's offline database that SyncToServerBase sends to the server:
    /// Service_ID is null until it is inserted there, WillBeUpdated marks a local change and
    /// WillBeDeleted a local delete still to be sent.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    public abstract class LocalSyncBase
    {
        public long ID { get; set; }

        public long? Service_ID { get; set; }

        public bool WillBeUpdated { get; set; }

        public bool WillBeDeleted { get; set; }

        /// <summary>
        /// The JSON the server's Insert and Update take.
        /// </summary>
        public abstract string GetDtoJson();
    }
}
