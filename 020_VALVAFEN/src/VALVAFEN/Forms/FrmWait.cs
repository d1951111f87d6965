using System.Windows.Forms;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// The wait dialog that ThreadManager shows while the main window calculates; ThreadManager
    /// closes it by setting its DialogResult.
    /// </summary>
    public partial class FrmWait : Form
    {
        public FrmWait()
        {
            InitializeComponent();
        }
    }
}
