// Stand-in for IPAddressControlLib's IPAddressControl: a text box holding a dotted IP address,
// written from the panel's calls only.
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        public bool AllowInternalTab { get; set; }
        public bool AutoHeight { get; set; }
    }
}
