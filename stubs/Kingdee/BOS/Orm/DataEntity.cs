// Stand-in for the platform: the types of this namespace that src/ uses, with only the members its calls need.
using System.Collections.Generic;

namespace Kingdee.BOS.Orm.DataEntity
{
    /// <summary>
    /// A dynamic data object: a bag of named values, read and written through its string indexer.
    /// A name that was never written reads as null.
    /// </summary>
    public class DynamicObject
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object this[string name]
        {
            get
            {
                object value;
                return values.TryGetValue(name, out value) ? value : null;
            }
            set { values[name] = value; }
        }
    }

    /// <summary>
    /// The rows a query returns, in the order it returns them.
    /// </summary>
    public class DynamicObjectCollection : List<DynamicObject>
    {
    }
}
