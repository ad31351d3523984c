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
    }
}
