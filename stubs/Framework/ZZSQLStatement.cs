// Stand-in for the framework's Ixlelin.Framework.Business (stubs/): the query definitions of ZZUSQL.
using System;
using System.Collections.Generic;
using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
    public class ZZSQLStatement
    {
        public StreamContext Trans { get; set; }
        public String UID_CODE { get; set; }
        public String ZZLiveBlock { get; set; }
        public Int32 Restrict { get; set; }
        public ZZQLite oZZQLite { get; private set; }

        public void Process(String cUSQL_CODE)
        {
            List<Dictionary<String, Object>> oRows = Trans.Query("SELECT TABLE_NAME, COLUMN_LIST, ORDER_BY FROM ZZUSQL WHERE USQL_CODE = @p0",
                new List<Object> { cUSQL_CODE });
            if (oRows.Count == 0)
            {
                throw new LogisticException(cUSQL_CODE, "DataNotFd", "ZZUSQL");
            }
            oZZQLite = new ZZQLite(Trans, Convert.ToString(oRows[0]["TABLE_NAME"]), Convert.ToString(oRows[0]["COLUMN_LIST"]),
                Convert.ToString(oRows[0]["ORDER_BY"]), Restrict);
        }
    }
}
