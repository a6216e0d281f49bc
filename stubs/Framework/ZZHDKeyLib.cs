// Stand-in for the framework's Ixlelin.Framework.Business (stubs/): the key library, of which the
// screen only sets the context.
using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
    public class ZZHDKeyLib
    {
        public StreamContext Trans { get; set; }
    }
}
