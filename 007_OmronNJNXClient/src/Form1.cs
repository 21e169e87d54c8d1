using System.Windows.Forms;

using System.IO.Pipes;

using OMRON.Compolet.CIP;

namespace OmronNJNXClient
{
    public partial class Form1 : Form
    {
    }
}
