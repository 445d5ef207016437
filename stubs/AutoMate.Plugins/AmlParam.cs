// Stands in for the host program's SDK: the parameters of one task step.
using System;
using System.Collections;
using System.Collections.Generic;

namespace AutoMate.Plugins
{
    /// <summary>
    /// The parameters of one task step: names (case-insensitive) to string values.
    /// </summary>
    public class AmlParam : IEnumerable<KeyValuePair<string, string>>
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The value of a parameter, or null where the step has none of that name.
        /// </summary>
        public string this[string name]
        {
            get { return values.TryGetValue(name, out var value) ? value : null; }
            set { values[name] = value; }
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
