// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): values that a screen keeps by panel.
using System;
using System.Collections.Generic;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
    public class WebPanels
    {
        private Dictionary<String, String> _Values = new Dictionary<String, String>();
        private Dictionary<String, VContexts> _VContexts = new Dictionary<String, VContexts>();

        public String this[String cPanel, String cKey]
        {
            get { return _Values.ContainsKey(cPanel + "|" + cKey) ? _Values[cPanel + "|" + cKey] : ""; }
            set { _Values[cPanel + "|" + cKey] = value ?? ""; }
        }

        public void setValue(String cPanel, String cKey, VContexts oVContexts)
        {
            _VContexts[cPanel + "|" + cKey] = oVContexts;
        }

        public VContexts getVContexts(String cPanel, String cKey)
        {
            return _VContexts.ContainsKey(cPanel + "|" + cKey) ? _VContexts[cPanel + "|" + cKey] : new VContexts();
        }
    }
}
