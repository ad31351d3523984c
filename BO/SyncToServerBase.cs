/*
 * Pushes the pending rows of one offline table to the server. The query picks rows never inserted,
 * changed or marked deleted, leaving out rows already settled with Service_ID 0. SyncToServer
 * walks them in ascending ID order, calls the delete, update or insert RPC for each, and writes
 * the outcome back to the local row. A lock keeps two syncs on the same instance from sending the
 * same rows twice.
 */
using System.Linq;
using Forks.EnterpriseServices.DomainObjects2;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using Forks.JsonRpc.Client;
using BO.BO;

namespace BO
{
    /// <summary>
    /// Sends the local rows of T to the server: new rows to Insert (keeping the server's ID),
    /// changed rows to Update and deleted rows to Delete. A deleted row stays here once its delete
    /// is sent, with Service_ID 0, so what was given on a day can still be counted.
    /// </summary>
    public abstract class SyncToServerBase<T> where T : LocalSyncBase
    {
        private readonly object _syncLock = new object();

        protected abstract string InsertRpcUrl { get; }

        protected abstract string UpdateRpcUrl { get; }

        protected abstract string DeleteRpcUrl { get; }

        private static DmoQuery PendingQuery()
        {
            var query = new DmoQuery(typeof(T));
            query.Where.Conditions.Add(DQCondition.Or(DQCondition.IsNull(DQExpression.Field("Service_ID")), DQCondition.EQ("WillBeUpdated", true), DQCondition.EQ("WillBeDeleted", true)));
            // Service_ID 0 marks a delete already sent, so such rows never come back, while
            // never-inserted rows (null) still pass.
            query.Where.Conditions.Add(DQCondition.Or(DQCondition.IsNull(DQExpression.Field("Service_ID")), DQCondition.GreaterThan("Service_ID", 0)));
            query.OrderBy.Expressions.Add(DQOrderByExpression.Create("ID", false));
            return query;
        }

        private static void Execute(DQStatement statement)
        {
            using (var session = LocalDmoSession.NewSession())
            {
                session.ExecuteNonQuery(statement);
                session.Commit();
            }
        }

        public void SyncToServer()
        {
            lock (_syncLock)
            {
                T[] rows;
                using (var session = LocalDmoSession.NewSession())
                {
                    // The rows are read and the session closed before any RPC, so each write-back
                    // below runs in its own short session.
                    rows = session.ExecuteList(PendingQuery()).Cast<T>().ToArray();
                }
                foreach (var row in rows)
                {
                    if (row.WillBeDeleted)
                    {
                        // A row deleted before it ever reached the server has no Service_ID, so
                        // only the local mark is set.
                        if (row.Service_ID.HasValue)
                        {
                            RpcFacade.Call<int>(DeleteRpcUrl, row.Service_ID.Value);
                        }
                        var sent = new DQUpdateDom(typeof(T));
                        // Writing 0 takes the row out of PendingQuery for good but keeps it
                        // locally; WillBeDeleted stays true.
                        sent.Columns.Add(new DQUpdateColumn("Service_ID", 0));
                        sent.Where.Conditions.Add(DQCondition.EQ("ID", row.ID));
                        Execute(sent);
                        continue;
                    }
                    var update = new DQUpdateDom(typeof(T));
                    if (row.Service_ID.HasValue)
                    {
                        RpcFacade.Call<int>(UpdateRpcUrl, row.GetDtoJson());
                    }
                    else
                    {
                        // Insert answers the server's new ID, and storing it as Service_ID sends
                        // the row's next change to Update instead.
                        update.Columns.Add(new DQUpdateColumn("Service_ID", RpcFacade.Call<long>(InsertRpcUrl, row.GetDtoJson())));
                    }
                    // If an RPC above throws, the loop stops here; this row and the later ones
                    // stay pending for the next sync.
                    update.Columns.Add(new DQUpdateColumn("WillBeUpdated", false));
                    update.Where.Conditions.Add(DQCondition.EQ("ID", row.ID));
                    Execute(update);
                }
            }
        }

        /// <summary>
        /// Whether every local row has been sent.
        /// </summary>
        public bool IsSyncSucessed()
        {
            using (var session = LocalDmoSession.NewSession())
            {
                // Uses the same query as SyncToServer, so true means it has nothing left to send.
                return session.ExecuteList(PendingQuery()).Count == 0;
            }
        }
    }
}
