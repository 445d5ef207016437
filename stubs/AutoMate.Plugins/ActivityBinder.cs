// Stands in for the host program's SDK: the base of every binder and every activity.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace AutoMate.Plugins
{
    /// <summary>
    /// Carries a step's parameters to and from a property pane: each public read-write property of
    /// a simple type (string, bool, int, enum) stands for the parameter of the same name.
    /// </summary>
    public abstract class ActivityBinder
    {
        private IEnumerable<PropertyInfo> BoundProperties
        {
            get
            {
                return GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanRead && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0
                                && (p.PropertyType == typeof(string) || p.PropertyType == typeof(bool) || p.PropertyType == typeof(int)
                                    || p.PropertyType.IsEnum));
            }
        }

        /// <summary>
        /// Copies each parameter the step has into the property of the same name; a property whose
        /// parameter is missing or does not parse keeps its value.
        /// </summary>
        public virtual void Load(AmlParam parameters)
        {
            foreach (PropertyInfo property in BoundProperties)
            {
                string text = parameters[property.Name];
                if (text == null)
                    continue;
                Type type = property.PropertyType;
                if (type == typeof(string))
                    property.SetValue(this, text);
                else if (type.IsEnum)
                {
                    if (Enum.TryParse(type, text, true, out object member) && Enum.IsDefined(type, member))
                        property.SetValue(this, member);
                }
                else if (type == typeof(bool))
                {
                    if (bool.TryParse(text, out bool boolean))
                        property.SetValue(this, boolean);
                }
                else if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number))
                    property.SetValue(this, number);
            }
        }

        /// <summary>
        /// Writes each property back under its name; a null string is saved as an empty one.
        /// </summary>
        public virtual void Save(AmlParam parameters, object pane)
        {
            foreach (PropertyInfo property in BoundProperties)
                parameters[property.Name] = Convert.ToString(property.GetValue(this), CultureInfo.InvariantCulture) ?? string.Empty;
        }
    }

    /// <summary>
    /// Base of every activity: names the action the activity belongs to and the binder of its
    /// parameters. The host reads the two type arguments.
    /// </summary>
    public abstract class Activity<TAction, TBinder> where TBinder : ActivityBinder
    {
    }
}
