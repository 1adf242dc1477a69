using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The base of the site windows.</summary>
    public class FrmWithCallBack : Form
    {
    }
}
