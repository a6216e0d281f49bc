// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the dependencies between fields. A
// plain stand-in: there are none.
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
    public class XDepend
    {
        private List<VContexts> _Depends = new List<VContexts>();

        public String UID_CODE { get; set; }
        public StreamContext Trans { get; set; }

        public List<VContexts> Depends
        {
            get { return _Depends; }
        }

        public void Process()
        {
        }
    }
}
