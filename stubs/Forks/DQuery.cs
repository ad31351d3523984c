// Stand-in for the Forks query objects: conditions, expressions, columns and orders that the
// object store (Dmo.cs) turns into SQL, every value passed as a parameter.
using System;
using System.Collections.Generic;
using System.Linq;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using Forks.EnterpriseServices.SqlDoms;

namespace Forks.EnterpriseServices.SqlDoms
{
    public class SelectRange
    {
        public int? TopCount { get; private set; }

        public static SelectRange Top(int count) { return new SelectRange { TopCount = count }; }
    }
}

namespace Forks.EnterpriseServices.DomainObjects2.DQuery
{
    /// <summary>Builds SQL text; each value is added to the parameter list.</summary>
    public class SqlBuilder
    {
        public readonly List<object> Values = new List<object>();

        public string Field(string name) { return "[" + name.Replace("]", "]]") + "]"; }

        public string Value(object value)
        {
            Values.Add(value);
            return "@p" + (Values.Count - 1);
        }
    }

    public interface IDQExpression
    {
        string ToSql(SqlBuilder sql);
    }

    public interface IDQCondition
    {
        string ToSql(SqlBuilder sql);
    }

    public static class DQExpression
    {
        private class FieldExpression : IDQExpression
        {
            public string Name;
            public string ToSql(SqlBuilder sql) { return sql.Field(Name); }
        }

        private class ValueExpression : IDQExpression
        {
            public object Value;
            public string ToSql(SqlBuilder sql) { return sql.Value(Value); }
        }

        public static IDQExpression Field(string name) { return new FieldExpression { Name = name }; }

        public static IDQExpression Value(object value) { return new ValueExpression { Value = value }; }
    }

    public static class DQCondition
    {
        private class SqlCondition : IDQCondition
        {
            public Func<SqlBuilder, string> Build;
            public string ToSql(SqlBuilder sql) { return Build(sql); }
        }

        private static IDQCondition Compare(string field, string op, object value)
        {
            return new SqlCondition { Build = sql => sql.Field(field) + op + sql.Value(value) };
        }

        public static IDQCondition EQ(string field, object value)
        {
            if (value == null)
                return IsNull(DQExpression.Field(field));
            return Compare(field, " = ", value);
        }

        public static IDQCondition GreaterThan(string field, object value) { return Compare(field, " > ", value); }

        public static IDQCondition GreaterThanOrEqual(string field, object value) { return Compare(field, " >= ", value); }

        public static IDQCondition LessThan(string field, object value) { return Compare(field, " < ", value); }

        public static IDQCondition IsNull(IDQExpression expression)
        {
            return new SqlCondition { Build = sql => expression.ToSql(sql) + " IS NULL" };
        }

        public static IDQCondition Or(params IDQCondition[] conditions)
        {
            return new SqlCondition { Build = sql => "(" + string.Join(" OR ", conditions.Select(c => c.ToSql(sql))) + ")" };
        }

        public static IDQCondition InList(IDQExpression expression, params IDQExpression[] values)
        {
            return new SqlCondition { Build = sql => expression.ToSql(sql) + " IN (" + string.Join(", ", values.Select(v => v.ToSql(sql))) + ")" };
        }
    }

    public class DQWhere
    {
        public readonly List<IDQCondition> Conditions = new List<IDQCondition>();

        internal string ToSql(SqlBuilder sql)
        {
            return Conditions.Count == 0 ? "" : " WHERE " + string.Join(" AND ", Conditions.Select(c => c.ToSql(sql)));
        }
    }

    public class DQOrderByExpression
    {
        public string Field { get; private set; }
        public bool Desc { get; private set; }

        public static DQOrderByExpression Create(string field, bool desc)
        {
            return new DQOrderByExpression { Field = field, Desc = desc };
        }
    }

    public class DQOrderBy
    {
        public readonly List<DQOrderByExpression> Expressions = new List<DQOrderByExpression>();

        internal string ToSql(SqlBuilder sql)
        {
            return Expressions.Count == 0 ? "" : " ORDER BY " + string.Join(", ", Expressions.Select(e => sql.Field(e.Field) + (e.Desc ? " DESC" : "")));
        }
    }

    public class JoinAlias
    {
        public JoinAlias(Type type) { Type = type; }
        public Type Type { get; }
    }

    public class DQSelectColumn
    {
        public Func<SqlBuilder, string> Build { get; private set; }

        public static DQSelectColumn Sum(string field) { return new DQSelectColumn { Build = sql => "SUM(" + sql.Field(field) + ")" }; }

        public static DQSelectColumn Count(string field) { return new DQSelectColumn { Build = sql => "COUNT(" + sql.Field(field) + ")" }; }

        public static DQSelectColumn Field(string field) { return new DQSelectColumn { Build = sql => sql.Field(field) }; }
    }

    /// <summary>A query over one class's table that reads chosen columns.</summary>
    public class DQueryDom
    {
        public DQueryDom(JoinAlias alias) { From = alias; }
        public JoinAlias From { get; }
        public readonly List<DQSelectColumn> Columns = new List<DQSelectColumn>();
        public readonly DQWhere Where = new DQWhere();
        public readonly DQOrderBy OrderBy = new DQOrderBy();
        public SelectRange Range { get; set; }
    }

    public interface IDQDataReader : IDisposable
    {
        bool Read();
        object this[int index] { get; }
    }

    /// <summary>An UPDATE or DELETE over one class's table.</summary>
    public abstract class DQStatement
    {
        protected DQStatement(Type type) { Type = type; }
        public Type Type { get; }
        public readonly DQWhere Where = new DQWhere();
    }

    public class DQUpdateColumn
    {
        public DQUpdateColumn(string field, object value) { Field = field; Value = value; }
        public string Field { get; }
        public object Value { get; }
    }

    public class DQUpdateDom : DQStatement
    {
        public DQUpdateDom(Type type) : base(type) { }
        public readonly List<DQUpdateColumn> Columns = new List<DQUpdateColumn>();
    }

    public class DQDeleteDom : DQStatement
    {
        public DQDeleteDom(Type type) : base(type) { }
    }
}

namespace Forks.EnterpriseServices.DomainObjects2
{
    /// <summary>Loads whole objects of one class.</summary>
    public class DmoQuery
    {
        public DmoQuery(Type type) { Type = type; }
        public Type Type { get; }
        public readonly DQWhere Where = new DQWhere();
        public readonly DQOrderBy OrderBy = new DQOrderBy();
        public SelectRange Range { get; set; }
    }
}
