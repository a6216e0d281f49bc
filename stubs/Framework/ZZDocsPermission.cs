// Stand-in for the framework's Ixlelin.Framework.Business (stubs/): the rights of ZZRIGHT.
using System;
using System.Collections.Generic;
using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
    public class ZZDocsPermission
    {
        public String ZZLiveBlock { get; set; }
        public StreamContext Trans { get; set; }

        public Boolean AccessRight(String cUID_CODE, String cLOGON_ID, String cRIGHT_CODE)
        {
            return Trans.Query("SELECT 1 FROM ZZRIGHT WHERE UID_CODE = @p0 AND LOGON_ID = @p1 AND RIGHT_CODE = @p2",
                new List<Object> { cUID_CODE, cLOGON_ID, cRIGHT_CODE }).Count > 0;
        }
    }
}
