// Stand-in for the framework's Ixlelin.Framework.Util (stubs/): reads key=value pieces such as PK_DATA.
using System;
using System.Collections.Generic;
using System.Text;

namespace Ixlelin.Framework.Util
{
    public class Spliter
    {
        private String _Text;
        private Dictionary<String, String> _Values = new Dictionary<String, String>();

        public Spliter(String cText)
        {
            _Text = cText ?? "";
        }

        public Char Separator { get; set; }
        public Char Separatorb { get; set; }
        public Boolean DecodeBase64 { get; set; }

        public void Split()
        {
            _Values.Clear();
            foreach (String cPiece in _Text.Split(Separator))
            {
                String cPair = cPiece;
                if (DecodeBase64)
                {
                    try
                    {
                        cPair = Encoding.UTF8.GetString(Convert.FromBase64String(cPiece));
                    }
                    catch (FormatException)
                    {
                        continue;
                    }
                }
                Int32 iAt = cPair.IndexOf(Separatorb);
                if (iAt > 0)
                {
                    _Values[cPair.Substring(0, iAt)] = cPair.Substring(iAt + 1);
                }
            }
        }

        public String this[String cKey]
        {
            get { return _Values.ContainsKey(cKey) ? _Values[cKey] : ""; }
        }
    }
}
