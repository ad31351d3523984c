/*
 * Abstract base for goods detail lines, deriving from Base. It stores goods code and name, main
 * and secondary quantities, a quoted unit and quantity, and unit ratios.
 */
using QUASALIA.B3Frameworks.BO;
using Forks.EnterpriseServices;
using Forks.EnterpriseServices.DomainObjects2;

namespace QUASALIA.B3ClientService.BO
{
    public abstract class GoodsDetail : Base
    {
        [LogicName("存货编码")]
        public string Goods_Code { get; set; }

        [LogicName("存货")]
        public string Goods_Name { get; set; }

        [LogicName("主数量")]
        public decimal? Number { get; set; }

        [LogicName("辅数量")]
        public decimal? SecondNumber { get; set; }

        [LogicName("报价单位")]
        public string Unit { get; set; }

        [LogicName("报价数量")]
        public decimal? UnitNum { get; set; }

        /// <summary>
        /// Non-nullable with a column default of 1, unlike the nullable quantities.
        /// </summary>
        [LogicName("主单位比率")]
        [DbColumn(DefaultValue = 1)]
        public decimal LeftRatio { get; set; }

        [LogicName("辅单位比率")]
        [DbColumn(DefaultValue = 1)]
        public decimal RightRatio { get; set; }

        [LogicName("主单位")]
        public string Goods_MainUnit { get; set; }

        [LogicName("辅单位")]
        public string Goods_SecondUnit { get; set; }

        /// <summary>
        /// Direction is kept as free text, not as a typed value.
        /// </summary>
        [LogicName("主辅转换方向")]
        public string Goods_UnitConvertDirection { get; set; }

        /// <summary>
        /// Nullable and separate from LeftRatio and RightRatio, so the two pairs can differ.
        /// </summary>
        [LogicName("主辅换算主单位比例")]
        public decimal? Goods_MainUnitRatio { get; set; }

        [LogicName("主辅换算辅单位比例")]
        public decimal? Goods_SecondUnitRatio { get; set; }
    }
}
