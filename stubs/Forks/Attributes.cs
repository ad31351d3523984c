// Stand-in for the Forks / TSingSoft framework: the attributes the code puts on its classes.
// Only the members the code uses; the object store (Dmo.cs) reads KeyField, MapToTable,
// ReferenceTo and Join.
using System;

namespace Forks.EnterpriseServices.DomainObjects2
{
    public enum KeyGenType { None, Identity }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class KeyFieldAttribute : Attribute
    {
        public KeyFieldAttribute(string name) { Name = name; }
        public KeyFieldAttribute(string name, KeyGenType keyGenType) { Name = name; KeyGenType = keyGenType; }
        public string Name { get; }
        public KeyGenType KeyGenType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class DbColumnAttribute : Attribute
    {
        public object DefaultValue { get; set; }
        public int Length { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class MapToTableAttribute : Attribute
    {
        public MapToTableAttribute(string tableName) { TableName = tableName; }
        public string TableName { get; }
    }
}

namespace Forks.EnterpriseServices
{
    /// <summary>The property is read from another class's table, joined as its Join says.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ReferenceToAttribute : Attribute
    {
        public ReferenceToAttribute(Type type, string property) { Type = type; Property = property; }
        public Type Type { get; }
        public string Property { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class JoinAttribute : Attribute
    {
        public JoinAttribute(string localField, string targetField) { LocalField = localField; TargetField = targetField; }
        public string LocalField { get; }
        public string TargetField { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class LogicNameAttribute : Attribute
    {
        public LogicNameAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}

namespace Forks.EnterpriseServices.DataForm
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DFClassAttribute : Attribute { }
}

namespace Forks.EnterpriseServices.JsonRpc
{
    /// <summary>Marks a static class and the static methods of it that RpcHost answers.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class RpcAttribute : Attribute { }
}

namespace TSingSoft.WebPluginFramework
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BOClassAttribute : Attribute { }
}
