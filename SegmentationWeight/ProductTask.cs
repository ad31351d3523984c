namespace SegmentationWeight
{
    /// <summary>
    /// A production task of the chosen batch: Number is the planned weight, SecondNumber the
    /// planned count.
    /// </summary>
    public class ProductTask
    {
        public string Goods_Name { get; set; }

        public decimal Number { get; set; }

        public decimal SecondNumber { get; set; }
    }
}
