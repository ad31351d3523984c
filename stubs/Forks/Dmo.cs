// Stand-in for the Forks object store, doing the real work on SQLite (Mono.Data.Sqlite):
// one table per class (MapToTable name, else the class name), one column per public read/write
// property of a simple type, created on first use; an Identity KeyField is an autoincrement key
// that Insert writes back. A session is a transaction: disposing it without Commit rolls back,
// but for the tables it made, which last.
// The database is the setting "DmoConnection" of the process, or Dmo.ConnectionString.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using Mono.Data.Sqlite;

namespace Forks.EnterpriseServices.DomainObjects2
{
    public enum SessionBehaviors { None }

    public class DmoIdentity
    {
        public DmoIdentity(Type type, long id) { Type = type; ID = id; }
        public Type Type { get; }
        public long ID { get; }
    }

    public interface IDmoSession
    {
        IList ExecuteList(DmoQuery query);
        int ExecuteNonQuery(DQStatement statement);
        IDQDataReader ExecuteReader(DQueryDom dom);
        void Insert(object dmo);
        void Update(object dmo);
        object Load(DmoIdentity identity);
    }

    public interface IDmoSessionWithTransaction : IDmoSession, IDisposable
    {
        void Commit();
    }

    public static class Dmo
    {
        private static string _connectionString;

        /// <summary>The SQLite connection string; by default the process setting "DmoConnection".</summary>
        public static string ConnectionString
        {
            get { return _connectionString ?? ConfigurationManager.AppSettings["DmoConnection"]; }
            set { _connectionString = value; }
        }

        public static IDmoSessionWithTransaction NewSession()
        {
            return new DmoSession(ConnectionString);
        }

        public static IDmoSessionWithTransaction NewSession(int context, SessionBehaviors behaviors, IsolationLevel isolationLevel)
        {
            return new DmoSession(ConnectionString);
        }

        public static IDmoSessionWithTransaction NewSession(string connectionString)
        {
            return new DmoSession(connectionString);
        }
    }

    /// <summary>How one class maps to its table.</summary>
    internal class TableMap
    {
        private static readonly ConcurrentDictionary<Type, TableMap> _maps = new ConcurrentDictionary<Type, TableMap>();

        public string Table;
        public PropertyInfo Key;
        public bool Identity;
        public List<PropertyInfo> Columns = new List<PropertyInfo>();
        public List<PropertyInfo> References = new List<PropertyInfo>();

        public static TableMap Of(Type type)
        {
            return _maps.GetOrAdd(type, t =>
            {
                var map = new TableMap();
                var mapTo = (MapToTableAttribute)t.GetCustomAttribute(typeof(MapToTableAttribute), false);
                map.Table = mapTo != null ? mapTo.TableName : t.Name;
                var key = (KeyFieldAttribute)t.GetCustomAttribute(typeof(KeyFieldAttribute), true);
                foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0 || !IsSimple(p.PropertyType))
                        continue;
                    if (p.GetCustomAttribute<ReferenceToAttribute>() != null)
                        map.References.Add(p);
                    else
                        map.Columns.Add(p);
                }
                map.Key = map.Columns.FirstOrDefault(p => p.Name == (key != null ? key.Name : "ID"));
                map.Identity = key != null && key.KeyGenType == KeyGenType.Identity;
                return map;
            });
        }

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
        }

        private static string SqlType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string) || type == typeof(DateTime))
                return "TEXT";
            if (type == typeof(decimal) || type == typeof(double) || type == typeof(float))
                return "NUMERIC";
            return "INTEGER";
        }

        /// <summary>Creates the table when it is missing, and adds the columns it lacks; true when it did.</summary>
        public bool Ensure(SqliteConnection connection, SqliteTransaction transaction)
        {
            var existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = new SqliteCommand("PRAGMA table_info([" + Table + "])", connection, transaction))
            using (var reader = cmd.ExecuteReader())
                while (reader.Read())
                    existing.Add(reader.GetString(1));
            var defs = Columns.Select(p => "[" + p.Name + "] " + SqlType(p.PropertyType)
                + (p == Key && Identity ? " PRIMARY KEY AUTOINCREMENT" : "")
                + Default(p)).ToList();
            string text;
            if (existing.Count == 0)
                text = "CREATE TABLE IF NOT EXISTS [" + Table + "] (" + string.Join(", ", defs) + ")";
            else
                text = string.Join(";", Columns.Where(p => !existing.Contains(p.Name)).Select(p => "ALTER TABLE [" + Table + "] ADD COLUMN [" + p.Name + "] " + SqlType(p.PropertyType) + Default(p)));
            if (text.Length > 0)
                using (var cmd = new SqliteCommand(text, connection, transaction))
                    cmd.ExecuteNonQuery();
            return text.Length > 0;
        }

        private static string Default(PropertyInfo p)
        {
            var column = p.GetCustomAttribute<DbColumnAttribute>();
            if (column == null || column.DefaultValue == null)
                return "";
            return " DEFAULT " + Convert.ToString(column.DefaultValue, CultureInfo.InvariantCulture);
        }

        /// <summary>The select list: own columns, and each referenced property read through its join.</summary>
        public string SelectList(string alias)
        {
            var list = Columns.Select(p => alias + ".[" + p.Name + "]").ToList();
            foreach (var p in References)
            {
                var to = p.GetCustomAttribute<ReferenceToAttribute>();
                var join = p.GetCustomAttribute<JoinAttribute>();
                var target = Of(to.Type);
                list.Add("(SELECT r.[" + to.Property + "] FROM [" + target.Table + "] r WHERE r.[" + join.TargetField + "] = "
                    + alias + ".[" + join.LocalField + "] LIMIT 1) AS [" + p.Name + "]");
            }
            return string.Join(", ", list);
        }

        public IEnumerable<TableMap> Referenced()
        {
            return References.Select(p => Of(p.GetCustomAttribute<ReferenceToAttribute>().Type));
        }
    }

    internal static class SqlValue
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fffffff";

        /// <summary>The value as it is stored.</summary>
        public static object ToDb(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is DateTime date)
                return date.ToString(DateFormat, CultureInfo.InvariantCulture);
            if (value is decimal number)
                return (double)number;
            if (value is bool flag)
                return flag ? 1L : 0L;
            if (value is Enum)
                return Convert.ToInt64(value);
            return value;
        }

        /// <summary>A stored value converted to a property's type.</summary>
        public static object FromDb(object value, Type type)
        {
            var nullable = Nullable.GetUnderlyingType(type);
            var target = nullable ?? type;
            if (value == null || value is DBNull)
                return nullable != null || !target.IsValueType ? null : Activator.CreateInstance(target);
            if (target == typeof(DateTime))
                return value is DateTime date ? date : DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            if (target.IsEnum)
                return Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (target == typeof(bool))
                return value is string text ? (text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            if (target == typeof(string))
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }

    internal class DmoSession : IDmoSessionWithTransaction
    {
        private SqliteConnection _connection;
        private SqliteTransaction _transaction;
        private readonly HashSet<TableMap> _ensured = new HashSet<TableMap>();
        private readonly List<TableMap> _made = new List<TableMap>();
        [ThreadStatic]
        private static int _depth;

        public DmoSession(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
                throw new Exception("No database is set (DmoConnection)");
            // WAL lets a session read while another one writes. A session takes the write lock as
            // it begins, so one that reads and then writes never finds its snapshot stale; one
            // opened inside another on the same thread only reads, and takes no lock.
            _connection = new SqliteConnection(connectionString + ";Journal Mode=WAL");
            _connection.Open();
            try
            {
                _transaction = _connection.BeginTransaction(_depth > 0);
            }
            catch
            {
                _connection.Dispose();
                throw;
            }
            _depth++;
        }

        private SqliteCommand Command(string text, SqlBuilder sql)
        {
            var cmd = new SqliteCommand(text, _connection, _transaction);
            if (sql != null)
                for (int i = 0; i < sql.Values.Count; i++)
                    cmd.Parameters.Add(new SqliteParameter("@p" + i, SqlValue.ToDb(sql.Values[i])));
            return cmd;
        }

        private TableMap Map(Type type)
        {
            var map = TableMap.Of(type);
            foreach (var table in map.Referenced().Concat(new[] { map }))
                if (_ensured.Add(table) && table.Ensure(_connection, _transaction))
                    _made.Add(table);
            return map;
        }

        private static string Limit(SqlDoms.SelectRange range)
        {
            return range != null && range.TopCount.HasValue ? " LIMIT " + range.TopCount.Value : "";
        }

        public IList ExecuteList(DmoQuery query)
        {
            var map = Map(query.Type);
            var sql = new SqlBuilder();
            var text = "SELECT " + map.SelectList("t") + " FROM [" + map.Table + "] t" + query.Where.ToSql(sql) + query.OrderBy.ToSql(sql) + Limit(query.Range);
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(query.Type));
            var properties = map.Columns.Concat(map.References).ToList();
            using (var cmd = Command(text, sql))
            using (var reader = cmd.ExecuteReader())
                while (reader.Read())
                {
                    var dmo = Activator.CreateInstance(query.Type, true);
                    for (int i = 0; i < properties.Count; i++)
                        properties[i].SetValue(dmo, SqlValue.FromDb(reader.GetValue(i), properties[i].PropertyType));
                    list.Add(dmo);
                }
            return list;
        }

        public int ExecuteNonQuery(DQStatement statement)
        {
            var map = Map(statement.Type);
            var sql = new SqlBuilder();
            string text;
            if (statement is DQUpdateDom update)
                text = "UPDATE [" + map.Table + "] SET " + string.Join(", ", update.Columns.Select(c => sql.Field(c.Field) + " = " + sql.Value(c.Value))) + update.Where.ToSql(sql);
            else
                text = "DELETE FROM [" + map.Table + "]" + statement.Where.ToSql(sql);
            using (var cmd = Command(text, sql))
                return cmd.ExecuteNonQuery();
        }

        public IDQDataReader ExecuteReader(DQueryDom dom)
        {
            var map = Map(dom.From.Type);
            var sql = new SqlBuilder();
            var columns = string.Join(", ", dom.Columns.Select(c => c.Build(sql)));
            var text = "SELECT " + columns + " FROM (SELECT " + map.SelectList("t") + " FROM [" + map.Table + "] t)" + dom.Where.ToSql(sql) + dom.OrderBy.ToSql(sql) + Limit(dom.Range);
            var cmd = Command(text, sql);
            return new DataReader(cmd, cmd.ExecuteReader());
        }

        public void Insert(object dmo)
        {
            var map = Map(dmo.GetType());
            var columns = map.Columns.Where(p => !(p == map.Key && map.Identity)).ToList();
            var sql = new SqlBuilder();
            var text = "INSERT INTO [" + map.Table + "] (" + string.Join(", ", columns.Select(p => sql.Field(p.Name))) + ") VALUES ("
                + string.Join(", ", columns.Select(p => sql.Value(p.GetValue(dmo)))) + ")";
            using (var cmd = Command(text, sql))
                cmd.ExecuteNonQuery();
            if (map.Key != null && map.Identity)
                using (var cmd = Command("SELECT last_insert_rowid()", null))
                    map.Key.SetValue(dmo, SqlValue.FromDb(cmd.ExecuteScalar(), map.Key.PropertyType));
        }

        public void Update(object dmo)
        {
            var map = Map(dmo.GetType());
            var sql = new SqlBuilder();
            var text = "UPDATE [" + map.Table + "] SET " + string.Join(", ", map.Columns.Where(p => p != map.Key).Select(p => sql.Field(p.Name) + " = " + sql.Value(p.GetValue(dmo))))
                + " WHERE " + sql.Field(map.Key.Name) + " = " + sql.Value(map.Key.GetValue(dmo));
            using (var cmd = Command(text, sql))
                cmd.ExecuteNonQuery();
        }

        public object Load(DmoIdentity identity)
        {
            var map = Map(identity.Type);
            var query = new DmoQuery(identity.Type);
            query.Where.Conditions.Add(DQCondition.EQ(map.Key.Name, identity.ID));
            var list = ExecuteList(query);
            return list.Count > 0 ? list[0] : null;
        }

        public void Commit()
        {
            _transaction.Commit();
            _transaction = null;
        }

        public void Dispose()
        {
            if (_connection == null)
                return;
            if (_transaction != null)
            {
                _transaction.Rollback();
                // The tables this session made are made again outside it, so they last.
                foreach (var table in _made)
                    table.Ensure(_connection, null);
            }
            _transaction = null;
            _connection.Dispose();
            _connection = null;
            _depth--;
        }

        private class DataReader : IDQDataReader
        {
            private readonly SqliteCommand _command;
            private readonly IDataReader _reader;

            public DataReader(SqliteCommand command, IDataReader reader) { _command = command; _reader = reader; }

            public object this[int index] { get { return _reader[index]; } }

            public bool Read() { return _reader.Read(); }

            public void Dispose() { _reader.Dispose(); _command.Dispose(); }
        }
    }
}
