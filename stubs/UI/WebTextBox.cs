// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): a text box.
using System;

namespace Ixlelin.Framework.UI
{
    public class WebTextBox : AComponent
    {
        public WebBrowser Browser { get; set; }
        public String UGET_CODE { get; set; }
    }
}
