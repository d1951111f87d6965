/*
 * Dialog for one indoor unit whose ID is passed to the constructor; when the form loads, the
 * handler selects the current project's group entries that carry that ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.ModelView;

namespace GarsaLin.Forms
{
    public partial class FrmCentralControEdit : VALVAFEN.UIUtil.MyForm
    {
        /// <summary>
        /// 室内机ID
        /// </summary>
        private Guid IdusId;
        public FrmCentralControEdit(Guid idusId)
        {
            InitializeComponent();
            // Stored in a field because the Load handler runs after construction and needs the ID
            // for its filter.
            IdusId = idusId;
        }

        private void FrmCentralControEdit_Load(object sender, EventArgs e)
        {
            List<VALVAFEN.Forms.GroupIdus> groupIdusList = View_Common.CurProjectInfo.groupIdusList;

            var value = groupIdusList.Where(o => o.IdusId == IdusId);
        }
    }
}
