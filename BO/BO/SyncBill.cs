/*
 * Serializable record that extends SyncBase with a creator string and a creation-finished flag.
 */
using System;
namespace BO.BO
{
    [Serializable]
    public class SyncBill : SyncBase
    {
        public SyncBill() : base() { }

        public string Creator { get; set; }

        public bool FinishCreate { get; set; }
    }
}
