// Stand-in for the framework's Ixlelin.Framework.Business (stubs/): what a column is in its table.
using System;
using System.Collections.Generic;
using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
    public class ZZCOLUMN
    {
        private Dictionary<String, List<String>> _Keys = new Dictionary<String, List<String>>();

        public StreamContext Trans { get; set; }
        public Boolean PK_COLUMN_BIT { get; private set; }

        public void getDefault(String cTABLE_NAME, String cCOLUMN_NAME)
        {
            if (!_Keys.ContainsKey(cTABLE_NAME))
            {
                _Keys[cTABLE_NAME] = Trans.Columns(cTABLE_NAME, true);
            }
            PK_COLUMN_BIT = _Keys[cTABLE_NAME].Contains(cCOLUMN_NAME);
        }
    }
}
