/*
 * A Windows Forms dialog that keeps a wrong-password count, starting at zero, which other code
 * reads and sets through WrongPasswordCount.
 */
using System;
using System.Windows.Forms;

namespace GarsaLin
{
    public partial class frmWithPassword : Form
    {
        private Int32 _wrongPasswordCount = 0;

        public Int32 WrongPasswordCount
        {
            get { return _wrongPasswordCount; }
            set { _wrongPasswordCount = value; }
        }

        #region 构造函数

        public frmWithPassword()
        {
            InitializeComponent();
        }

        #endregion
    }
}
