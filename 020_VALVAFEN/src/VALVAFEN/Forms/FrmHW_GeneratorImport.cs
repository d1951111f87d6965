using AlteVan;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 生活热水机组参数导入: adds the rows of an Excel sheet to the HW_Generator table (FrmHW_Import).
    /// </summary>
    public class FrmHW_GeneratorImport : FrmHW_Import
    {
        public FrmHW_GeneratorImport()
            : base("热水机组导入", HW_GeneratorHelper.GetAll, row => HW_GeneratorHelper.Add((db5DataSet.HW_GeneratorRow)row))
        {
        }
    }
}
