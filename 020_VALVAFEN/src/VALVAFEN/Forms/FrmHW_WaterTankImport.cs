using AlteVan;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 生活热水水箱参数导入: adds the rows of an Excel sheet to the HW_WaterTank table (FrmHW_Import).
    /// </summary>
    public class FrmHW_WaterTankImport : FrmHW_Import
    {
        public FrmHW_WaterTankImport()
            : base("热水水箱导入", HW_WaterTankHelper.GetAll, row => HW_WaterTankHelper.Add((db5DataSet.HW_WaterTankRow)row))
        {
        }
    }
}
