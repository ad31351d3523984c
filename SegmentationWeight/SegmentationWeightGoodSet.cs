/*
 * Adds a selection flag to the client goods-set record.
 */
using BO.BO.Dtos;

namespace SegmentationWeight
{
    public class SegmentationWeightGoodSet : ClientGoodsSetDto
    {
        public bool IsSelected { get; set; }
    }
}
