// Stand-in for the framework's Ixlelin.Framework.Business (stubs/): the logon's security codes from
// ZZLIVE. A plain stand-in for row security: the conditions restrict no row.
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.Business
{
    public class ZZDataPermission
    {
        private VContexts _ACCESS_AUTH = new VContexts();

        public String ZZLiveBlock { get; set; }
        public StreamContext Trans { get; set; }
        public String TABLE_NAME { get; set; }
        public String ZZLOGON_ID { get; set; }

        public VContexts ACCESS_AUTH
        {
            get { return _ACCESS_AUTH; }
        }

        public void DataAccessRight()
        {
            List<Dictionary<String, Object>> oRows = Trans.Query("SELECT SECURITY_CODE1, SECURITY_CODE2, SECURITY_CODE3, SECURITY_CODE4,"
                + " SECURITY_CODE5, SECURITY_CODE6, SECURITY_RIGHT FROM ZZLIVE WHERE LIVE_BLOCK = @p0", new List<Object> { ZZLiveBlock });
            _ACCESS_AUTH = oRows.Count > 0 ? VContexts.From(oRows[0]) : new VContexts();
        }

        public void AccessCondition(Condition oCondition)
        {
        }

        public void UpdateCondition(Condition oCondition)
        {
        }

        public void DeleteCondition(Condition oCondition)
        {
        }
    }
}
