/*
 * Packs a flat list of sanction tuples into rows of three slots, each slot holding a sanction ID,
 * an abnormal-item ID, a name and a nullable count, and unpacks rows back into tuples that carry
 * the count. Init leaves every count null, so counts must be set on the rows before ReInit yields
 * anything. HouseSplitEntity separately groups string pairs by the first character of their second
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QualityAndOrder
{
    /// <summary>
    /// 处罚记录聚合对象
    /// </summary>
    class SanctionSplit3Part
    {
        public long Sanction_ID1 { get; set; }
        public long AbnormalItem_ID1 { get; set; }
        public string AbnormalItem_Name1 { get; set; }
        public int? Number1 { get; set; }

        public long Sanction_ID2 { get; set; }
        public long AbnormalItem_ID2 { get; set; }
        public string AbnormalItem_Name2 { get; set; }
        public int? Number2 { get; set; }

        public long Sanction_ID3 { get; set; }
        public long AbnormalItem_ID3 { get; set; }
        public string AbnormalItem_Name3 { get; set; }
        public int? Number3 { get; set; }

        public static List<SanctionSplit3Part> Init(List<Tuple<long, long, string>> list)
        {
            List<SanctionSplit3Part> result = new List<SanctionSplit3Part>();
            // Row count is the ceiling of Count/3: for 7 items, 7/3 = 2, plus 1 for the remainder,
            // gives 3 rows. An empty list gives no rows and an empty result.
            int rowCount = list.Count / 3;
            if (list.Count % 3 != 0)
            {
                rowCount++;
            }
            for (int i = 0; i < rowCount; i++)
            {
                SanctionSplit3Part model = new SanctionSplit3Part();
                result.Add(model);
                int j = i * 3;
                var item = list[j];
                model.Sanction_ID1 = item.Item1;
                model.AbnormalItem_ID1 = item.Item2;
                model.AbnormalItem_Name1 = item.Item3;
                j++;
                // On the last, partly filled row the index reaches Count and the loop stops,
                // leaving the later slots at zero and null. With 7 items, row three fills only
                // slot one.
                if (j == list.Count) break;
                item = list[j];
                model.Sanction_ID2 = item.Item1;
                model.AbnormalItem_ID2 = item.Item2;
                model.AbnormalItem_Name2 = item.Item3;
                j++;
                if (j == list.Count) break;
                item = list[j];
                model.Sanction_ID3 = item.Item1;
                model.AbnormalItem_ID3 = item.Item2;
                model.AbnormalItem_Name3 = item.Item3;
            }
            return result;
        }

        public static List<Tuple<long, long, string, int>> ReInit(List<SanctionSplit3Part> list)
        {
            List<Tuple<long, long, string, int>> result = new List<Tuple<long, long, string, int>>();
            foreach (var i in list)
            {
                // A slot is emitted only when its count is set and non-zero; a null or zero count
                // drops that slot.
                if (i.Number1 != null && i.Number1 != 0) result.Add(new Tuple<long, long, string, int>(i.Sanction_ID1, i.AbnormalItem_ID1, i.AbnormalItem_Name1, i.Number1.Value));
                if (i.Sanction_ID2 == 0) break;
                if (i.Number2 != null && i.Number2 != 0) result.Add(new Tuple<long, long, string, int>(i.Sanction_ID2, i.AbnormalItem_ID2, i.AbnormalItem_Name2, i.Number2.Value));
                if (i.Sanction_ID3 == 0) break;
                if (i.Number3 != null && i.Number3 != 0) result.Add(new Tuple<long, long, string, int>(i.Sanction_ID3, i.AbnormalItem_ID3, i.AbnormalItem_Name3, i.Number3.Value));
            }
            return result;
        }
    }
    class HouseSplitEntity
    {
        public string Part { get; set; }
        List<Tuple<string, string>> details = new List<Tuple<string, string>>();
        public List<Tuple<string, string>> Details
        {
            get { return details; }
        }

        public static List<HouseSplitEntity> Init(List<Tuple<string, string>> list)
        {
            List<HouseSplitEntity> result = new List<HouseSplitEntity>();

            foreach (var i in list)
            {
                // Groups key on the first character, so an empty Item2 throws
                // IndexOutOfRangeException.
                string part = i.Item2[0].ToString();
                // The linear search keeps one entity per key, and pairs keep their input order
                // within it.
                var model = result.FirstOrDefault(x => x.Part == part);
                if (model == null)
                {
                    model = new HouseSplitEntity { Part = part };
                    result.Add(model);
                }
                model.Details.Add(new Tuple<string, string>(i.Item1, i.Item2));
            }
            // Groups come back in reverse order of each key's first appearance. For keys seen as A
            // then B, the result is B, A.
            result.Reverse();
            return result;
        }
    }
}
