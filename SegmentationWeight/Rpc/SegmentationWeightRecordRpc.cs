/*
 * Keeps the station's weighed cuts in the local database and supplies the three server paths that
 * the SyncToServerBase parent sends them to. GetInstance gives the single shared object.
 * GetTodayList and GetTodayTotalCount read one day's rows through the same DayQuery. GetTodayList
 * skips rows marked WillBeDeleted, while the count includes them.
 */
using System;
using System.ComponentModel;
using System.Linq;
using BO;
using Forks.EnterpriseServices.DomainObjects2;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using SegmentationWeight.Rpc.Dto;

namespace SegmentationWeight.Rpc
{
    /// <summary>
    /// Singleton client that keeps the station's SegmentationWeightRecord rows and sends them to
    /// the server's SegmentationWeightRecordRpc.
    /// </summary>
    public class SegmentationWeightRecordRpc : SyncToServerBase<SegmentationWeightRecord>
    {
        private static readonly object locker = new object();
        private static SegmentationWeightRecordRpc uniqueInstance;

        private SegmentationWeightRecordRpc()
        { }

        /// <summary>
        /// Double-checked creation. The outer test skips the lock once the instance exists. The
        /// inner test stops two threads that both saw null from each creating their own instance.
        /// </summary>
        public static SegmentationWeightRecordRpc GetInstance()
        {
            if (uniqueInstance == null)
            {
                lock (locker)
                {
                    if (uniqueInstance == null)
                    {
                        uniqueInstance = new SegmentationWeightRecordRpc();
                    }
                }
            }
            return uniqueInstance;
        }

        protected override string InsertRpcUrl
        {
            get { return "/MainSystem/B3ClientService/Rpcs/BillRpc/SegmentationWeightRecordRpc/Insert"; }
        }

        protected override string UpdateRpcUrl
        {
            get { return "/MainSystem/B3ClientService/Rpcs/BillRpc/SegmentationWeightRecordRpc/Update"; }
        }

        protected override string DeleteRpcUrl
        {
            get { return "/MainSystem/B3ClientService/Rpcs/BillRpc/SegmentationWeightRecordRpc/Delete"; }
        }

        /// <summary>
        /// The local rows of the day that are not deleted (or all), oldest first.
        /// </summary>
        private static DmoQuery DayQuery(DateTime day, bool deletedToo = false)
        {
            var query = new DmoQuery(typeof(SegmentationWeightRecord));
            // The range is half-open, from day inclusive up to day plus one exclusive, so a row
            // created exactly at the next midnight counts for the next day only.
            query.Where.Conditions.Add(DQCondition.GreaterThanOrEqual("CreateTime", day));
            query.Where.Conditions.Add(DQCondition.LessThan("CreateTime", day.AddDays(1)));
            if (!deletedToo)
                query.Where.Conditions.Add(DQCondition.EQ("WillBeDeleted", false));
            query.OrderBy.Expressions.Add(DQOrderByExpression.Create("ID", false));
            return query;
        }

        public BindingList<SegmentationWeightRecord> GetTodayList()
        {
            using (var session = LocalDmoSession.NewSession())
            {
                // ToList runs inside the using block, so every row is loaded before the session is
                // disposed and the BindingList does not depend on the session.
                return new BindingList<SegmentationWeightRecord>(session.ExecuteList(DayQuery(DateTime.Today)).Cast<SegmentationWeightRecord>().ToList());
            }
        }

        /// <summary>
        /// The pieces given on the day, deleted ones too (a sent delete stays in the local database).
        /// </summary>
        public static int GetTodayTotalCount(DateTime day)
        {
            using (var session = LocalDmoSession.NewSession())
            {
                // With deletedToo set, rows marked WillBeDeleted are counted too. Deleting a cut
                // therefore does not lower the day's piece count.
                return session.ExecuteList(DayQuery(day, true)).Count;
            }
        }
    }
}
