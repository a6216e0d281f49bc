// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the browse pop-up of a code field,
// held only; it is not drawn.
using System;

namespace Ixlelin.Framework.UI
{
    public class WebBrowser
    {
        public String UGET_CODE { get; set; }
        public String Data_Viewer { get; set; }
        public String ACTIVE_FIELD { get; set; }
    }
}
