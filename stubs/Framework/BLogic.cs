// Stand-in for the framework's Ixlelin.Framework.Business (stubs/): the base of the models.
using System;
using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
    public class BLogic
    {
        public StreamContext Trans { get; set; }
        public String ZZLiveBlock { get; set; }
        public String ZZLOGON_ID { get; set; }
    }
}
