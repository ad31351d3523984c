/*
 * Extension methods that open a new Dmo session for a single query or statement and dispose it
 * afterwards, so callers need no session of their own. Only the statement form commits.
 * EExecuteDmoList reads chosen columns through a data reader into new objects, matching each
 * column to a property by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Forks.EnterpriseServices.DomainObjects2;
using Forks.EnterpriseServices.DomainObjects2.DQuery;

namespace QUASALIA.B3Frameworks.Utils
{
    /// <summary>
    /// Runs a query or statement in a session of its own.
    /// </summary>
    public static class DmoExts
    {
        public static IList EExecuteList(this DmoQuery query)
        {
            using (var session = Dmo.NewSession())
            {
                return session.ExecuteList(query);
            }
        }

        public static void EExecute(this DQStatement dom)
        {
            using (var session = Dmo.NewSession())
            {
                session.ExecuteNonQuery(dom);
                session.Commit();
            }
        }

        /// <summary>
        /// Loads only the given columns into new objects; the other properties keep their defaults.
        /// </summary>
        public static List<T> EExecuteDmoList<T>(this DQueryDom dom, params string[] columns) where T : new()
        {
            // The columns are appended to the caller's query object. Reader position i matches
            // columns[i] only when the query selects nothing before them.
            foreach (var column in columns)
            {
                dom.Columns.Add(DQSelectColumn.Field(column));
            }
            var result = new List<T>();
            using (var session = Dmo.NewSession())
            using (var reader = session.ExecuteReader(dom))
            {
                while (reader.Read())
                {
                    var dmo = new T();
                    for (int i = 0; i < columns.Length; i++)
                    {
                        // Each column name must be a public property of T.
                        var property = typeof(T).GetProperty(columns[i]);
                        var value = reader[i];
                        if (value != null && !(value is DBNull))
                        {
                            // Nullable targets convert to their underlying type; for example, an
                            // Int64 value read for a decimal? property becomes a decimal, using
                            // the invariant culture. A NULL leaves the property at its default.
                            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                            property.SetValue(dmo, Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
                        }
                    }
                    result.Add(dmo);
                }
            }
            return result;
        }
    }
}
