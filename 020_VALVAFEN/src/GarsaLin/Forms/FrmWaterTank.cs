using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using VALVAFEN.UIUtil;
using GarsaLin.Common;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 生活热水水箱详情: the pipe of one water tank (length, elbows, fall, flag) and the parameters
    /// of its model, edited on a copy like FrmGenerator edits a generator, on FrmGenerator's layout.
    /// </summary>
    public class FrmWaterTank : FrmGenerator
    {
        private Floor currChooseFloor = null;
        private ProjectInfo currProject = null;

        private WaterTankUnit mWaterTankUnitTemp = null;//暂存

        public FrmWaterTank(ProjectInfo _project, Floor _floor, WaterTankUnit _unit)
        {
            this.Name = this.Text = "FrmWaterTank";
            this.tabGenerator.Text = "编辑水箱";

            currChooseFloor = _floor;
            currProject = _project;

            // The dialog edits an XML round-trip copy, so cancelling leaves the floor's unit untouched.
            string xml = SerializerHelper<WaterTankUnit>.XmlSerialize(_unit);
            mWaterTankUnitTemp = SerializerHelper<WaterTankUnit>.XmlDeserializeStr(xml);

            this.Shown += new EventHandler(FrmWaterTank_Shown);
            this.kryptonNavigator1.SelectedIndexChanged += new EventHandler(KryptonNavigator1_SelectedIndexChanged);
            this.kbOK.Click += new EventHandler(KbOK_Click);
        }

        /// <summary>
        /// Validates the pipe length against the floor's hot water rule, then replaces the floor's
        /// unit with a fresh copy of the edited one. Leaves the dialog open on any failed check.
        /// </summary>
        void KbOK_Click(object sender, EventArgs e)
        {
            //验证管道长度
            double pipingLength = Utiltity.ConvertDouble(this.txtBranchLength.Text).ToInputUnit(UnitCode.LengthUnit, false, 2);
            if (pipingLength <= 0)
            {
                MessageBox.Show(string.Format(Localization.GetShonMsg("1043")));
                return;
            }

            WaterTankUnit currWaterTankUnit = currChooseFloor.WaterTankUnitList.Find(p => p.UnitId == this.mWaterTankUnitTemp.UnitId);
            if (currWaterTankUnit != null)
            {
                // The trial length goes on the live unit because the check reads the floor's lists;
                // on failure the old length comes back and the check's messages are cleared, as in
                // FrmLine.
                double currPipeLength = currWaterTankUnit.PipingLength;
                currWaterTankUnit.PipingLength = pipingLength;
                bool isValid = FloorCalculator.CheckHotWater_GeatorToWt(View_Common.CurrentFloor);
                currWaterTankUnit.ErrorMsg.Clear();
                if (!isValid)
                {
                    this.txtBranchLength.Text = currPipeLength.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                    currWaterTankUnit.PipingLength = currPipeLength;
                    return;
                }
            }

            this.mWaterTankUnitTemp.PipingLength = pipingLength;
            this.mWaterTankUnitTemp.ElbowPipe = Utiltity.ConvertInt(this.txtCurveNum.Text);
            this.mWaterTankUnitTemp.FallHeight = Utiltity.ConvertDouble(this.txtFallHeight.Text).ToInputUnit(UnitCode.LengthUnit, false, 2);
            this.mWaterTankUnitTemp.UnitFlag = this.txtFlag.Text.Trim();

            string xml = SerializerHelper<WaterTankUnit>.XmlSerialize(this.mWaterTankUnitTemp);
            WaterTankUnit unitNew = SerializerHelper<WaterTankUnit>.XmlDeserializeStr(xml);

            //判断是否与之前的数据相同
            bool ifSame = false;
            bool bChangePosition = false;
            if (currWaterTankUnit != null)
            {
                ifSame = CommMethod.ClassPropertyValueIsSame(currWaterTankUnit, unitNew, out bChangePosition);
            }

            if (!ifSame)
            {
                //有未添加管道的机组管道参数被修改了，则此楼层失效，要重算。
                currChooseFloor.SetFloorAction(bChangePosition);
                if (currChooseFloor.FlowFinishYet)
                {
                    currChooseFloor.SetUnitNeedRecommend("", bChangePosition, true);
                }
                //undo处理
                if (LocalSetting.IsUndoData)
                {
                    List<object> OldUnitList = new List<object>();
                    OldUnitList.Add(currWaterTankUnit);
                    VALVAFEN.UndoSupport.AddCommand CItem = new VALVAFEN.UndoSupport.AddCommand();
                    CItem.SetUndoTarget(OldUnitList, null, null, null, null, null);
                    VALVAFEN.Room.DrawConnectLines.m_undoManager.AddUndoCommand(CItem, DrawConnectLines.mMainForm);
                }
            }

            currChooseFloor.WaterTankUnitList.RemoveAll(p => p.UnitId == unitNew.UnitId);
            currChooseFloor.WaterTankUnitList.Add(unitNew);

            this.DialogResult = DialogResult.OK;
            PipingHelper.RefleshDataSource(currChooseFloor);
            this.Close();
        }

        /// <summary>
        /// The parameter table is built when the parameters tab is opened, from the first row of
        /// the selected model.
        /// </summary>
        void KryptonNavigator1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.kryptonNavigator1.SelectedTab.Name.Equals("pageParameterslist"))
            {
                int roomtype_Export_EN = 5;
                if (this.mWaterTankUnitTemp.SelectedModelItem == null || this.mWaterTankUnitTemp.SelectedModelItem.Count == 0) return;

                DataRow row = this.mWaterTankUnitTemp.SelectedModelItem.Rows[0];
                DataTable dt = View_Common.GetAttibuteWaterTank(roomtype_Export_EN, row);
                this.dgvParams.DataSource = dt;
            }
        }

        /// <summary>
        /// Stored lengths are shown in the user's length unit; KbOK_Click converts them back.
        /// </summary>
        void FrmWaterTank_Shown(object sender, EventArgs e)
        {
            //加载单位
            this.lblFallHeightUnit.Text = this.lbl_txtBranchLength.Text = UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
            this.txtModel.Text = mWaterTankUnitTemp.Model;
            this.txtBranchLength.Text = mWaterTankUnitTemp.PipingLength.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
            this.txtFallHeight.Text = mWaterTankUnitTemp.FallHeight.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
            this.txtCurveNum.Text = mWaterTankUnitTemp.ElbowPipe.ToString();
            this.txtFlag.Text = mWaterTankUnitTemp.UnitFlag;
        }
    }
}
