/*
 * A serializable name and value pair; the constructor sets both, and either may be null.
 */
using System;

namespace BRADEVAN
{
    [Serializable]
    public class AppOption
    {
        public string Name { get; set; }
        public object Value { get; set; }

        public AppOption(string name, object value)
        {
            Name = name;
            Value = value;
        }
    }
}
