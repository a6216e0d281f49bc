// Stand-in for the framework's Dot.StreamObject (stubs/): a message of the screen, by field and code.
using System;

namespace Dot.StreamObject
{
    public class LogisticException : Exception
    {
        public LogisticException(String cName, String cLogistic, String cRefx)
            : base(cName + " " + cLogistic + " " + cRefx)
        {
            Name = cName;
            Logistic = cLogistic;
            Refx = cRefx;
        }

        public String Name { get; set; }
        public String Logistic { get; set; }
        public String Refx { get; set; }
    }
}
