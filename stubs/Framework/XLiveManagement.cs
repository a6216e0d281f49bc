// Stand-in for the framework's Ixlelin.Framework.Business (stubs/): the signed-in blocks of ZZLIVE.
// A plain stand-in for sign-in: a block is valid when its row exists.
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.Business
{
    public class XLiveManagement
    {
        private static XLiveManagement _Instance = new XLiveManagement();

        public static XLiveManagement getInstance()
        {
            return _Instance;
        }

        public String DbName { get; set; }

        public VContexts this[String cLiveBlock]
        {
            get
            {
                List<Dictionary<String, Object>> oRows = new StreamContext(DbName).Query(
                    "SELECT * FROM ZZLIVE WHERE LIVE_BLOCK = @p0", new List<Object> { cLiveBlock });
                return oRows.Count > 0 ? VContexts.From(oRows[0]) : new VContexts();
            }
        }
    }
}
