using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BO.BO.Bill;
using Forks.EnterpriseServices.DomainObjects2;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using Forks.EnterpriseServices.SqlDoms;
using Forks.JsonRpc.Client;

namespace BO.Utils.BillRpc
{
    /// <summary>
    /// The grading stations' records in the offline database; Sync uploads them to the server's
    /// GradeAndWeightRpc.
    /// </summary>
    public static class LocalGradeAndWeightBL
    {
        private const string Url = "/MainSystem/B3ClientService/Rpcs/BillRpc/GradeAndWeightRpc/";

        private class Uploader : SyncToServerBase<GradeAndWeight_Detail>
        {
            protected override string InsertRpcUrl { get { return Url + "Insert"; } }

            protected override string UpdateRpcUrl { get { return Url + "Update"; } }

            /// <summary>
            /// A record is deleted by its IsDeleted flag, which Update uploads; none is marked
            /// WillBeDeleted.
            /// </summary>
            protected override string DeleteRpcUrl { get { throw new NotSupportedException(); } }
        }

        private static readonly Uploader _uploader = new Uploader();

        private static DmoQuery DayQuery(Type type, DateTime date)
        {
            var query = new DmoQuery(type);
            query.Where.Conditions.Add(DQCondition.GreaterThanOrEqual("Date", date.Date));
            query.Where.Conditions.Add(DQCondition.LessThan("Date", date.Date.AddDays(1)));
            return query;
        }

        /// <summary>
        /// Stores a new record; its SID is set.
        /// </summary>
        public static void Insert(GradeAndWeight_Detail detail)
        {
            LocalDmoSession.Insert(detail);
        }

        public static void Update(GradeAndWeight_Detail detail, params string[] columns)
        {
            LocalDmoSession.Update(detail, columns);
        }

        /// <summary>
        /// The newest records of the date (at most top), newest first, without the deleted ones.
        /// </summary>
        public static BindingList<GradeAndWeight_Detail> GetDetails(DateTime date, int top)
        {
            var query = DayQuery(typeof(GradeAndWeight_Detail), date);
            query.Where.Conditions.Add(DQCondition.EQ("IsDeleted", false));
            query.OrderBy.Expressions.Add(DQOrderByExpression.Create("ID", true));
            query.Range = SelectRange.Top(top);
            using (var session = LocalDmoSession.NewSession())
            {
                return new BindingList<GradeAndWeight_Detail>(session.ExecuteList(query).Cast<GradeAndWeight_Detail>().ToList());
            }
        }

        /// <summary>
        /// Marks the order row finished (完毕) for the technics; Sync takes it to the server.
        /// </summary>
        public static void SetGradeFinish(int order, DateTime date, short technics)
        {
            using (var session = LocalDmoSession.NewSession())
            {
                session.Insert(new GradeAndWeight { Order = order, Date = date.Date, Technics = technics, Finish = true });
                session.Commit();
            }
        }

        /// <summary>
        /// The carcasses of the date graded so far (each has had its label), deleted ones too.
        /// </summary>
        public static int GetTodayTotalCount(DateTime date)
        {
            var query = DayQuery(typeof(GradeAndWeight_Detail), date);
            using (var session = LocalDmoSession.NewSession())
            {
                return session.ExecuteList(query).Cast<GradeAndWeight_Detail>().Count(x => x.Technics.HasValue);
            }
        }

        /// <summary>
        /// Uploads the new and changed records, then the finishes.
        /// </summary>
        public static void Sync()
        {
            _uploader.SyncToServer();
            IList finishes;
            using (var session = LocalDmoSession.NewSession())
            {
                finishes = session.ExecuteList(new DmoQuery(typeof(GradeAndWeight)));
            }
            foreach (GradeAndWeight finish in finishes)
            {
                RpcFacade.Call<int>(Url + "SetGradeFinish", finish.Order, finish.Date, finish.Technics);
                var delete = new DQDeleteDom(typeof(GradeAndWeight));
                delete.Where.Conditions.Add(DQCondition.EQ("Order", finish.Order));
                delete.Where.Conditions.Add(DQCondition.EQ("Date", finish.Date));
                delete.Where.Conditions.Add(DQCondition.EQ("Technics", finish.Technics));
                using (var session = LocalDmoSession.NewSession())
                {
                    session.ExecuteNonQuery(delete);
                    session.Commit();
                }
            }
        }
    }
}
