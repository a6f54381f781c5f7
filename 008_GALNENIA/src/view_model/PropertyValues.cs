using System;
using System.Collections.Generic;
using System.Globalization;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// Reads and writes a model's properties (bool, int or string) by name as invariant text, and
    /// keeps them in the preferences as "&lt;prefix&gt;.&lt;PropertyName&gt;".
    /// </summary>
    public static class PropertyValues
    {
        public static string Get(object model, string name)
        {
            return Convert.ToString(model.GetType().GetProperty(name).GetValue(model, null), CultureInfo.InvariantCulture);
        }

        public static void Set(object model, string name, string text)
        {
            var property = model.GetType().GetProperty(name);
            var value = property.PropertyType == typeof(string) ? text : Convert.ChangeType(text, property.PropertyType, CultureInfo.InvariantCulture);
            property.SetValue(model, value, null);
        }

        public static void Save(object model, string prefix, IEnumerable<string> names)
        {
            foreach (var name in names)
            {
                PreferencesUtils.SetStringValue(prefix + "." + name, Get(model, name));
            }
        }

        /// <summary>Sets each property that the preferences hold; a missing one keeps its value.</summary>
        public static void Load(object model, string prefix, IEnumerable<string> names)
        {
            foreach (var name in names)
            {
                var text = PreferencesUtils.GetStringValue(prefix + "." + name);
                if (text != null)
                {
                    Set(model, name, text);
                }
            }
        }
    }
}
