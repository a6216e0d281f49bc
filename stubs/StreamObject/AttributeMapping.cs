// Stand-in for the framework's Dot.StreamObject (stubs/): maps an entity property to a table column.
using System;

namespace Dot.StreamObject
{
    [AttributeUsage(AttributeTargets.Property)]
    public class AttributeMapping : Attribute
    {
        public String TableName { get; set; }
        public String ColumnName { get; set; }
        public String Name { get { return ColumnName; } }
    }
}
