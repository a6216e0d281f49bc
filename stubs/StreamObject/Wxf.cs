// Stand-in for the framework's Dot.StreamObject (stubs/): a set of rows, each with its key (PK_DATA).
using System;
using System.Collections.Generic;

namespace Dot.StreamObject
{
    public class Wxf
    {
        private Dictionary<String, Object> _Row = new Dictionary<String, Object>();
        private String _PK_DATA = "";

        public List<AttributeMapping> Columns = new List<AttributeMapping>();
        public List<Dictionary<String, Object>> Rows = new List<Dictionary<String, Object>>();
        public List<String> Keys = new List<String>();

        public void XDeclareStart()
        {
            Columns.Clear();
            Rows.Clear();
            Keys.Clear();
        }

        public void XDeclare(AttributeMapping oAttributeMapping)
        {
            Columns.Add(oAttributeMapping);
        }

        public void XDeclareFinal()
        {
        }

        public void AddNew()
        {
            _Row = new Dictionary<String, Object>();
            _PK_DATA = "";
        }

        public Object this[String cName]
        {
            get { return _Row.ContainsKey(cName) ? _Row[cName] : ""; }
            set { _Row[cName] = value; }
        }

        public String PK_DATA
        {
            get { return _PK_DATA; }
            set { _PK_DATA = value; }
        }

        public void Update()
        {
            Rows.Add(_Row);
            Keys.Add(_PK_DATA);
        }
    }
}
