// Stand-in for the framework's Dot.StreamObject (stubs/): the base of the entities.
using System;

namespace Dot.StreamObject
{
    public class EntityObject
    {
        public Boolean Verified { get; set; }
    }
}
