/*
 * Generic pairs and quadruples with a parameterless constructor and settable properties, which is
 * the shape XmlSerializer needs. System.Tuple has neither.
 */
using System;

namespace BO.Utils
{
    /// <summary>
    /// A tuple that XmlUtil can write and read back.
    /// </summary>
    [Serializable]
    public class CTuple<T1, T2>
    {
        /// <summary>
        /// XmlSerializer calls this to create the object, then sets Item1 and Item2 from the XML.
        /// </summary>
        public CTuple()
        {
        }

        public CTuple(T1 item1, T2 item2)
        {
            Item1 = item1;
            Item2 = item2;
        }

        public T1 Item1 { get; set; }

        public T2 Item2 { get; set; }
    }

    [Serializable]
    public class CTuple<T1, T2, T3, T4>
    {
        public CTuple()
        {
        }

        public CTuple(T1 item1, T2 item2, T3 item3, T4 item4)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
            Item4 = item4;
        }

        public T1 Item1 { get; set; }

        public T2 Item2 { get; set; }

        public T3 Item3 { get; set; }

        public T4 Item4 { get; set; }
    }
}
