// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the custom fields of ZZCDF.
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
    public class ZZCDF
    {
        private List<VContexts> _ZZCDFS = new List<VContexts>();

        public String UID_CODE { get; set; }
        public StreamContext Trans { get; set; }

        public List<VContexts> ZZCDFS
        {
            get { return _ZZCDFS; }
        }

        public void Process()
        {
            _ZZCDFS = new List<VContexts>();
            foreach (Dictionary<String, Object> oRow in Trans.Query("SELECT * FROM ZZCDF WHERE UID_CODE = @p0 ORDER BY ORDINAL",
                new List<Object> { UID_CODE }))
            {
                _ZZCDFS.Add(VContexts.From(oRow));
            }
        }
    }
}
