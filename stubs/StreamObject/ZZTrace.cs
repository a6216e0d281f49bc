// Stand-in for the framework's Dot.StreamObject (stubs/): the trace, written to standard error.
using System;

namespace Dot.StreamObject
{
    public class ZZTrace
    {
        public static Boolean IXLELIN_DEBUG_LOG = false;

        public static void Debug(String cFile, String cText)
        {
            if (IXLELIN_DEBUG_LOG)
            {
                Console.Error.WriteLine("DEBUG " + cFile + ": " + cText);
            }
        }

        public static void Error(String cFile, Exception ex)
        {
            Console.Error.WriteLine("ERROR " + cFile + ": " + ex);
        }

        public static void Error(String cFile, String cText)
        {
            Console.Error.WriteLine("ERROR " + cFile + ": " + cText);
        }
    }
}
