// Stand-in for the Forks configuration classes: a [ConfigurationEnabled] object is filled from
// the appSettings of the process's settings file, one key per property name.
using System;
using System.Configuration;
using System.Globalization;

namespace Forks.Utils.Configuration
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ConfigurationEnabledAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class ConfigurationItemDescriptionAttribute : Attribute
    {
        public ConfigurationItemDescriptionAttribute(string description) { Description = description; }
        public string Description { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ConfigurationItemGroupAttribute : Attribute
    {
        public ConfigurationItemGroupAttribute(string group) { Group = group; }
        public string Group { get; }
    }

    public class StringConfigRef
    {
        private readonly string _value;

        public StringConfigRef(string value) { _value = value; }

        public static explicit operator string(StringConfigRef config) { return config?._value; }

        public override string ToString() { return _value; }
    }

    public static class ConfigurationUtil
    {
        public static void Fill(object target)
        {
            foreach (var property in target.GetType().GetProperties())
            {
                var value = ConfigurationManager.AppSettings[property.Name];
                if (value == null || !property.CanWrite)
                    continue;
                if (property.PropertyType == typeof(StringConfigRef))
                    property.SetValue(target, new StringConfigRef(value));
                else
                    property.SetValue(target, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture));
            }
        }
    }
}
