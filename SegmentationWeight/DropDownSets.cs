using System.Collections.Generic;

namespace SegmentationWeight
{
    /// <summary>
    /// The workshop, work-unit and batch lists, cached in SegmentationWeight_DropDownSets.xml for
    /// when the server cannot be reached.
    /// </summary>
    public class DropDownSets
    {
        public const string 车间 = "车间";

        public const string 单元 = "单元";

        public const string 批次 = "批次";

        public List<DropDownSet> Details { get; set; } = new List<DropDownSet>();
    }

    public class DropDownSet
    {
        public string Name { get; set; }

        public List<DropDownSet_Detail> Details { get; set; } = new List<DropDownSet_Detail>();
    }

    public class DropDownSet_Detail
    {
        public long ID { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }
    }
}
