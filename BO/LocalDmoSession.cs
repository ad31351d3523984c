using Forks.EnterpriseServices.DomainObjects2;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using BO.BO;
using BO.Utils;

namespace BO
{
    /// <summary>
    /// The station's offline database (ButcherAppContext's OfflineSqlConnection).
    /// </summary>
    public static class LocalDmoSession
    {
        public static IDmoSessionWithTransaction NewSession()
        {
            return Dmo.NewSession(ButcherAppContext.Context.UrlConfig.OfflineSqlConnection);
        }

        /// <summary>
        /// Inserts the object and answers its new ID.
        /// </summary>
        public static long Insert(object dmo)
        {
            using (var session = NewSession())
            {
                session.Insert(dmo);
                session.Commit();
            }
            return (long)dmo.GetType().GetProperty("ID").GetValue(dmo);
        }

        /// <summary>
        /// Writes the given fields of the object; a synced row is marked to be sent again.
        /// </summary>
        public static void Update(object dmo, params string[] fields)
        {
            var update = new DQUpdateDom(dmo.GetType());
            foreach (var field in fields)
            {
                update.Columns.Add(new DQUpdateColumn(field, dmo.GetType().GetProperty(field).GetValue(dmo)));
            }
            if (dmo is LocalSyncBase)
            {
                update.Columns.Add(new DQUpdateColumn("WillBeUpdated", true));
            }
            update.Where.Conditions.Add(DQCondition.EQ("ID", dmo.GetType().GetProperty("ID").GetValue(dmo)));
            using (var session = NewSession())
            {
                session.ExecuteNonQuery(update);
                session.Commit();
            }
        }

        /// <summary>
        /// Marks the row deleted; SyncToServerBase deletes it on the server and keeps it here as sent.
        /// </summary>
        public static void SaveDelete<T>(long id) where T : LocalSyncBase
        {
            var update = new DQUpdateDom(typeof(T));
            update.Columns.Add(new DQUpdateColumn("WillBeDeleted", true));
            update.Where.Conditions.Add(DQCondition.EQ("ID", id));
            using (var session = NewSession())
            {
                session.ExecuteNonQuery(update);
                session.Commit();
            }
        }

        public static bool ConnectionTest()
        {
            try
            {
                using (NewSession())
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
