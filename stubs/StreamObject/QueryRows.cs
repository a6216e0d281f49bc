// Stand-in for the framework's Dot.StreamObject (stubs/): reads the rows of a statement that a
// ZZQLite made, with the values it left on the same context.
using System;
using System.Collections.Generic;

namespace Dot.StreamObject
{
    public class QueryRows
    {
        private StreamContext _Trans;
        private List<Dictionary<String, Object>> _Rows = new List<Dictionary<String, Object>>();
        private List<Object> _Row = new List<Object>();
        private Int32 _Position = 0;

        public QueryRows(StreamContext oTrans)
        {
            _Trans = oTrans;
        }

        public String CommandText { get; set; }
        public Int32 Top { get; set; }

        public void Open()
        {
            _Rows = _Trans.Query(CommandText, _Trans.Parameters);
            if (Top > 0 && _Rows.Count > Top)
            {
                _Rows.RemoveRange(Top, _Rows.Count - Top);
            }
            _Position = 0;
            Read();
        }

        public Boolean EOF
        {
            get { return _Position >= _Rows.Count; }
        }

        public void MoveNext()
        {
            _Position++;
            Read();
        }

        public Object this[Int32 iIndex]
        {
            get { return _Row[iIndex]; }
        }

        public void Close()
        {
            _Rows.Clear();
            _Row.Clear();
        }

        private void Read()
        {
            _Row = EOF ? new List<Object>() : new List<Object>(_Rows[_Position].Values);
        }
    }
}
