// Stand-in for the framework's Ixlelin.Framework.Business (stubs/): what an event hands a model.
using System;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.Business
{
    public class XEventArgs
    {
        private VContexts _Data = new VContexts();

        public String UDEF_CODE { get; set; }
        public String Events { get; set; }
        public String STATUS_CODE { get; set; }
        public String Sender { get; set; }
        public Int32 Top { get; set; }

        public VContexts Data
        {
            get { return _Data; }
        }
    }
}
