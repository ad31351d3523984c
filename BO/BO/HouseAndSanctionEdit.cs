/*
 * Carries one weigh bill's inspection between the 验质员 station and the server's HouseAndSanctionRpc
 * as JSON: the grade, the head count, and the bill's pen and sanction rows.
 */
using System;
using System.Collections.Generic;

namespace BO.BO
{
    /// <summary>
    /// The inspection of a weigh bill: grade, head count, pens and sanctions.
    /// </summary>
    [Serializable]
    public class HouseAndSanctionEdit
    {
        /// <summary>
        /// Both lists start empty, so a new edit can take rows at once; the setters replace a list
        /// whole.
        /// </summary>
        private List<WeightBill_HouseDetail> _houseDetails = new List<WeightBill_HouseDetail>();
        private List<WeightBill_SanctionDetail> _sanctionDetails = new List<WeightBill_SanctionDetail>();

        public long ID { get; set; }

        public long? HogGrade_ID { get; set; }

        public string HogGrade_Name { get; set; }

        public int? Number { get; set; }

        public List<WeightBill_HouseDetail> HouseDetails
        {
            get { return _houseDetails; }
            set { _houseDetails = value; }
        }

        public List<WeightBill_SanctionDetail> SanctionDetails
        {
            get { return _sanctionDetails; }
            set { _sanctionDetails = value; }
        }
    }
}
