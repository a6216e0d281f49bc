// Stand-in for the framework's Ixlelin.Framework.Business (stubs/): the captions of ZZCAPTION.
using System;
using System.Collections.Generic;
using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
    public class ZZCaptions
    {
        private Dictionary<String, String> _Captions;

        public String DbName { get; set; }

        public void LoadCaption()
        {
            if (_Captions != null)
            {
                return;
            }
            _Captions = new Dictionary<String, String>();
            foreach (Dictionary<String, Object> oRow in new StreamContext(DbName).Query("SELECT UID_CODE, LABEL_ID, CAPTION FROM ZZCAPTION", new List<Object>()))
            {
                _Captions[oRow["UID_CODE"] + "|" + oRow["LABEL_ID"]] = Convert.ToString(oRow["CAPTION"]);
            }
        }

        public String Caption(String cUID_CODE, String cLABEL_ID)
        {
            String cCaption;
            if (_Captions != null && _Captions.TryGetValue(cUID_CODE + "|" + cLABEL_ID, out cCaption))
            {
                return cCaption;
            }
            return cLABEL_ID;
        }
    }
}
