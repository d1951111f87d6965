using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using VALVAFEN;
using VALVAFEN.Controller;
using AlteVan.db5DataSetTableAdapters;
using VALVAFEN.Management;
using VALVAFEN.Common;
using GMVSVG;
using VALVAFEN.ModelView;
using VALVAFEN.Collection;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.Project;
using VALVAFEN.Forms;
using GarsaLin.Common;
using VALVAFEN.GOC.Comm;
namespace GarsaLin.Project
{
    public partial class ExportWord
    {
    }
}
