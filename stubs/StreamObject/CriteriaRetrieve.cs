// Stand-in for the framework's Dot.StreamObject (stubs/): what RetrieveEntitys reads, and in which order.
using System;
using System.Collections.Generic;

namespace Dot.StreamObject
{
    public class CriteriaRetrieve
    {
        private Condition _Condition = new Condition();
        internal List<KeyValuePair<String, Boolean>> OrderKeys = new List<KeyValuePair<String, Boolean>>();

        public CriteriaRetrieve(Type oEntityType)
        {
            EntityType = oEntityType;
        }

        public Type EntityType { get; private set; }
        public Int32 Top { get; set; }

        public Condition NewCondition()
        {
            return _Condition;
        }

        public void OrderBy(String cColumn, Boolean bAscending)
        {
            OrderKeys.Add(new KeyValuePair<String, Boolean>(cColumn, bAscending));
        }
    }
}
