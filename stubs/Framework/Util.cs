// Stand-in for the framework's Ixlelin.Framework.Util (stubs/).
using System;

namespace Ixlelin.Framework.Util
{
    public class Util
    {
        public static Boolean IsNullOrEmpty(String cText)
        {
            return String.IsNullOrEmpty(cText);
        }
    }
}
