// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): a number box.
namespace Ixlelin.Framework.UI
{
    public class WebFloatBox : AComponent
    {
    }
}
