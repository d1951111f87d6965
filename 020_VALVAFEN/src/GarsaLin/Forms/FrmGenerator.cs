/*
 * Opens a dialog that edits the pipe data (length, elbow count, height drop and label) of one
 * generator unit or, when no generator unit is given, one translator unit on a floor. The
 * constructor keeps a deep copy of the unit, the Shown handler loads that copy into the text
 * boxes, and the OK handler checks the new length, writes the edits back to the copy and puts a
 * fresh copy into the floor's list in place of the unit with the same UnitId. Whichever copy field
 * is non-null picks the branch every handler takes, and the generator copy is always checked
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.ControlEx;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using VALVAFEN.UIUtil;
using GarsaLin.Common;

namespace GarsaLin.Forms
{
    public partial class FrmGenerator : MyForm
    {
        /// <summary>
        /// Floor whose unit lists are searched and replaced on OK.
        /// </summary>
        private Floor currChooseFloor = null;
        private ProjectInfo currProject = null;

        /// <summary>
        /// Working copies; at most one is set by the public constructor, and a null generator copy
        /// means the dialog is editing a translator unit.
        /// </summary>
        private TranslatorUnit mTranslatorUnitTemp = null;//暂存
        private GeneratorUnti mGeneratorUntiTemp = null;//暂存

        /// <summary>
        /// The same layout for another unit's pipe (FrmWaterTank), with that dialog's own handlers.
        /// </summary>
        protected FrmGenerator()
        {
            // Leaves both working copies null and wires no handlers, so the handlers below never
            // run for this layout.
            InitializeComponent();
        }

        /// <summary>
        /// When _unit is non-null, _transUnit is ignored.
        /// </summary>
        public FrmGenerator(ProjectInfo _project, Floor _floor, GeneratorUnti _unit, TranslatorUnit _transUnit)
        {
            InitializeComponent();

            currChooseFloor = _floor;
            currProject = _project;

            string xml = "";
            if (_unit != null)
            {
                // The XML round trip gives a separate object, so edits to the copy stay off the
                // floor's list until OK replaces the entry.
                xml = SerializerHelper<GeneratorUnti>.XmlSerialize(_unit);
                mGeneratorUntiTemp = SerializerHelper<GeneratorUnti>.XmlDeserializeStr(xml);

            }
            else
            {
                xml = SerializerHelper<TranslatorUnit>.XmlSerialize(_transUnit);
                mTranslatorUnitTemp = SerializerHelper<TranslatorUnit>.XmlDeserializeStr(xml);
            }

            // Shown fills the fields after the copies exist, and the tab handler fills the
            // parameter grid only when its page is picked.
            this.Shown += new EventHandler(FrmGenerator_Shown);
            this.kryptonNavigator1.SelectedIndexChanged += new EventHandler(KryptonNavigator1_SelectedIndexChanged);
            this.kbOK.Click += new EventHandler(KbOK_Click);

            this.OnRefreshedLanguage += new RefreshedLanguageHandler(FrmGenerator_OnRefreshedLanguage);
        }
        /// <summary>
        /// Switches the caption to the translator text only when editing a translator unit and the
        /// language table has the "lblFormText_Trans" key; otherwise the caption is left as it is.
        /// </summary>
        void FrmGenerator_OnRefreshedLanguage(object sender, RefreshedLanguageArgs e)
        {
            if (this.mGeneratorUntiTemp == null)
            {
                if (e.DicCtrlText.Keys.Contains("lblFormText_Trans"))
                {
                    this.lblFormText.Text = e.DicCtrlText["lblFormText_Trans"];
                }
            }
        }
        /// <summary>
        /// Checks run before any field is saved: a length of zero or less shows message 1043 and
        /// the dialog stays open, e.g. entering 0 gives pipingLength 0 and returns at once.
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

            //判断中间过渡变量
            if (this.mGeneratorUntiTemp != null)
            {
                // The new length is put on the live unit in the floor's list first, because the
                // floor checks read the units' current lengths.
                GeneratorUnti currGeneratorUnit = currChooseFloor.GeneratorUntiList.Find(
                    p => p.UnitId == this.mGeneratorUntiTemp.UnitId);
                double currPipeLength = currGeneratorUnit.PipingLength;
                currGeneratorUnit.PipingLength = pipingLength;
                if (!FloorCalculator.CheckHotWater_AllGeneratorLen(View_Common.CurrentFloor) ||
                    !FloorCalculator.CheckMaxLenOdusToGen_HWater(View_Common.CurrentFloor))
                {
                    // If a check fails, both the text box and the live unit go back to the old
                    // length and the dialog stays open.
                    this.txtBranchLength.Text = currPipeLength.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                    currGeneratorUnit.PipingLength = currPipeLength;
                    return;
                }
            }
            else
            {
                TranslatorUnit currTranslatorUnit = currChooseFloor.TranslatorUnitList.Find(
                    p => p.UnitId == this.mTranslatorUnitTemp.UnitId);
                double currPipeLength = currTranslatorUnit.PipingLength;
                currTranslatorUnit.PipingLength = pipingLength;
                // Translator units are checked with one floor check, generator units with two.
                if (!FloorCalculator.CheckHotWater_FirstPipeLen(View_Common.CurrentFloor))
                {
                    this.txtBranchLength.Text = currPipeLength.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                    currTranslatorUnit.PipingLength = currPipeLength;
                    return;
                }
            }

            // After the checks pass, the live unit keeps the new length, and every field is now
            // taken from the text boxes into the working copy.
            if (this.mGeneratorUntiTemp != null)
            {
                // Lengths go from the display unit to the stored unit, rounded to 2 decimals; the
                // elbow count is parsed as an integer.
                this.mGeneratorUntiTemp.PipingLength = Utiltity.ConvertDouble(this.txtBranchLength.Text).ToInputUnit(UnitCode.LengthUnit, false, 2);
                this.mGeneratorUntiTemp.ElbowPipe = Utiltity.ConvertInt(this.txtCurveNum.Text);
                this.mGeneratorUntiTemp.FallHeight = Utiltity.ConvertDouble(this.txtFallHeight.Text).ToInputUnit(UnitCode.LengthUnit, false, 2);
                this.mGeneratorUntiTemp.UnitFlag = this.txtFlag.Text.Trim();

                // A second round trip gives the object that is stored, so the working copy is
                // never shared with the floor's list.
                string xml = SerializerHelper<GeneratorUnti>.XmlSerialize(this.mGeneratorUntiTemp);
                GeneratorUnti unitNew = SerializerHelper<GeneratorUnti>.XmlDeserializeStr(xml);

                //判断是否与之前的数据相同
                GeneratorUnti oldUnit = currChooseFloor.GeneratorUntiList.Find(p => p.UnitId == unitNew.UnitId);
                bool ifSame = false;
                bool bChangePosition = false;
                // With no unit of this UnitId on the floor, ifSame stays false and the edit counts
                // as a change.
                if (oldUnit != null)
                {
                    //之前修改过，可以对比
                    ifSame = CommMethod.ClassPropertyValueIsSame(oldUnit, unitNew, out bChangePosition);
                }

                // Any change marks the floor for recalculation, and once the floor's flow is done,
                // units are also marked for a new recommendation; bChangePosition from the
                // comparison is passed to both calls.
                if (!ifSame)
                {
                    //有未添加管道的机组管道参数被修改了，则此楼层失效，要重算。
                    currChooseFloor.SetFloorAction(bChangePosition);
                    if (currChooseFloor.FlowFinishYet)
                    {
                        currChooseFloor.SetUnitNeedRecommend("", bChangePosition, true);
                    }
                }
                //undo处理
                if (LocalSetting.IsUndoData)
                {
                    // The undo command holds the unit object that was on the floor before
                    // replacement.
                    if (!ifSame)
                    {
                        List<object> OldUnitList = new List<object>();
                        OldUnitList.Add(oldUnit);
                        VALVAFEN.UndoSupport.AddCommand CItem = new VALVAFEN.UndoSupport.AddCommand();
                        CItem.SetUndoTarget(OldUnitList, null, null, null, null, null);
                        VALVAFEN.Room.DrawConnectLines.m_undoManager.AddUndoCommand(CItem, DrawConnectLines.mMainForm);
                    }
                }

                // Replacing by UnitId keeps one entry per id; the new entry is placed at the end
                // of the list.
                currChooseFloor.GeneratorUntiList.RemoveAll(p => p.UnitId == unitNew.UnitId);
                currChooseFloor.GeneratorUntiList.Add(unitNew);
            }
            else
            {
                // Same steps as the generator branch, on the translator list.
                this.mTranslatorUnitTemp.PipingLength = Utiltity.ConvertDouble(this.txtBranchLength.Text).ToInputUnit(UnitCode.LengthUnit, false, 2);
                this.mTranslatorUnitTemp.ElbowPipe = Utiltity.ConvertInt(this.txtCurveNum.Text);
                this.mTranslatorUnitTemp.FallHeight = Utiltity.ConvertDouble(this.txtFallHeight.Text).ToInputUnit(UnitCode.LengthUnit, false, 2);
                this.mTranslatorUnitTemp.UnitFlag = this.txtFlag.Text.Trim();

                string xml = SerializerHelper<TranslatorUnit>.XmlSerialize(this.mTranslatorUnitTemp);
                TranslatorUnit unitNew = SerializerHelper<TranslatorUnit>.XmlDeserializeStr(xml);

                //判断是否与之前的数据相同
                TranslatorUnit oldUnit = currChooseFloor.TranslatorUnitList.Find(p => p.UnitId == unitNew.UnitId);
                bool ifSame = false;
                bool bChangePosition = false;
                if (oldUnit != null)
                {
                    //之前修改过，可以对比
                    ifSame = CommMethod.ClassPropertyValueIsSame(oldUnit, unitNew, out bChangePosition);
                }

                if (!ifSame)
                {
                    //有未添加管道的机组管道参数被修改了，则此楼层失效，要重算。
                    currChooseFloor.SetFloorAction(bChangePosition);
                    if (currChooseFloor.FlowFinishYet)
                    {
                        currChooseFloor.SetUnitNeedRecommend("", bChangePosition, true);
                    }
                }
                //undo处理
                if (LocalSetting.IsUndoData)
                {
                    if (!ifSame)
                    {
                        List<object> OldUnitList = new List<object>();
                        OldUnitList.Add(oldUnit);
                        VALVAFEN.UndoSupport.AddCommand CItem = new VALVAFEN.UndoSupport.AddCommand();
                        CItem.SetUndoTarget(OldUnitList, null, null, null, null, null);
                        VALVAFEN.Room.DrawConnectLines.m_undoManager.AddUndoCommand(CItem, DrawConnectLines.mMainForm);
                    }
                }

                currChooseFloor.TranslatorUnitList.RemoveAll(p => p.UnitId == unitNew.UnitId);
                currChooseFloor.TranslatorUnitList.Add(unitNew);
            }
            // The result is set and the floor's data source refreshed before closing, so the
            // caller sees the replaced unit.
            this.DialogResult = DialogResult.OK;
            PipingHelper.RefleshDataSource(currChooseFloor);
            this.Close();
        }

        /// <summary>
        /// Fills the grid only when the parameter page is picked; other tabs leave it as it is.
        /// </summary>
        void KryptonNavigator1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.kryptonNavigator1.SelectedTab.Name.Equals("pageParameterslist"))
            {
                // Fixed code passed on to View_Common.GetAttibuteWaterTank along with the model
                // row.
                int roomtype_Export_EN = 5;
                DataRow row = null;
                // The first row of the unit's selected model data is used, generator copy first.
                if (mGeneratorUntiTemp != null && this.mGeneratorUntiTemp.SelectedModelItem != null && this.mGeneratorUntiTemp.SelectedModelItem.Count > 0)
                    row = this.mGeneratorUntiTemp.SelectedModelItem.Rows[0];
                else if (mTranslatorUnitTemp != null && this.mTranslatorUnitTemp.SelectedModelItem != null && this.mTranslatorUnitTemp.SelectedModelItem.Count > 0)
                    row = this.mTranslatorUnitTemp.SelectedModelItem.Rows[0];
                // With no selected model row the grid keeps whatever it showed before.
                if (row == null) return;

                DataTable dt = View_Common.GetAttibuteWaterTank(roomtype_Export_EN, row);
                this.dgvParams.DataSource = dt;
            }
        }
        /// <summary>
        /// Both unit labels show the current length unit symbol, so the fields are in the same unit
        /// that KbOK_Click converts back from.
        /// </summary>
        void FrmGenerator_Shown(object sender, EventArgs e)
        {
            //加载单位
            this.lblFallHeightUnit.Text = this.lbl_txtBranchLength.Text = UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
            if (mGeneratorUntiTemp != null)
            {

                this.txtModel.Text = mGeneratorUntiTemp.Model;
                // Stored lengths are changed to the display unit; the elbow count and label are
                // shown as they are.
                this.txtBranchLength.Text = mGeneratorUntiTemp.PipingLength.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                this.txtFallHeight.Text = mGeneratorUntiTemp.FallHeight.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                this.txtCurveNum.Text = mGeneratorUntiTemp.ElbowPipe.ToString();
                this.txtFlag.Text = mGeneratorUntiTemp.UnitFlag;
            }
            else
            {
                this.txtModel.Text = mTranslatorUnitTemp.Model;
                this.txtBranchLength.Text = mTranslatorUnitTemp.PipingLength.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                this.txtFallHeight.Text = mTranslatorUnitTemp.FallHeight.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                this.txtCurveNum.Text = mTranslatorUnitTemp.ElbowPipe.ToString();
                this.txtFlag.Text = mTranslatorUnitTemp.UnitFlag;
            }
        }
    }
}
