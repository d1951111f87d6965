using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using VALVAFEN;
using AlteVan.db5DataSetTableAdapters;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.Project;
using VALVAFEN.Forms;
using GarsaLin.Common;
namespace GarsaLin.Project
{
    public partial class ExportWord
    {
    }
}
