/*
 * Describes a stored row that pairs a scanned barcode with the error text raised for it, keyed by
 * a database identity ID and stamped with a creation time. ToString joins the barcode and the
 * error with four spaces between them.
 */
using Forks.EnterpriseServices.DataForm;
using Forks.EnterpriseServices.DomainObjects2;
using System;

namespace SegmentationInStore.Rpc.Dto
{
    [Serializable]
    [MapToTable("SegmentationInStoreExceptionRecord")]
    [DFClass]
    [KeyField("ID", KeyGenType = KeyGenType.Identity)]
    public class SegmentationInStoreExceptionRecord
    {
        /// <summary>
        /// Set to local time when the object is built, so a record carries a timestamp even if
        /// CreateTime is never assigned.
        /// </summary>
        protected DateTime mCreateTime = DateTime.Now;

        public SegmentationInStoreExceptionRecord(string barcode, string error)
        {
            BarCode = barcode;
            ExceptionStr = error;

        }

        public long ID { get; set; }

        public DateTime CreateTime
        {
            get { return mCreateTime; }
            set { mCreateTime = value; }
        }

        [DbColumn(Length = 1000)]
        public string BarCode
        {
            get;
            set;
        }

        [DbColumn(Length = 4000)]
        public string ExceptionStr
        {
            get;
            set;
        }

        public override string ToString()
        {
            return BarCode + "    " + ExceptionStr;
        }

    }
}
