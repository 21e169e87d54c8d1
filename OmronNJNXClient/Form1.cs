using System.Windows.Forms;

using System.IO.Pipes;

using OMRON.Compolet.CIP;

namespace OmronNJNXClient
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The parent process starts this program with a mode and its arguments; DoRun reads them
        /// and serves the mode, and the process ends when it returns.
        /// </summary>
        [System.STAThread]
        static void Main()
        {
            new Form1().DoRun();
        }
    }
}
