/*
 * A dialog that edits only the flag text of a single branch unit or water pipe link unit on one
 * floor. The constructor sets up one edit mode: it deep-copies whichever unit it is given, and
 * every later step works on that copy. When the form is shown, the copy's model and flag are
 * loaded into the text boxes. On OK, the edited copy replaces the original on the floor, the floor
 * may be flagged for recalculation, and an undo entry may be recorded. Until then the floor's data
 * is left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using GarsaLin.Common;
using VALVAFEN.UndoSupport;
using VALVAFEN.Common;

namespace GarsaLin.Forms
{
    public partial class FrmBranchGAndST : MyForm
    {
        /// <summary>
        /// Context objects passed in by the caller. The floor's lists are changed only in the OK
        /// handler.
        /// </summary>
        Floor currChooseFloor = null;
        ProjectInfo currProject = null;
        /// <summary>
        /// Only one of these two copies is set. mBranchGTemp being null is what marks the dialog as
        /// editing a pipe link.
        /// </summary>
        WaterPipeLinkUnit mLinkTemp = null;
        BranchGUnit mBranchGTemp = null;
        public FrmBranchGAndST(ProjectInfo _project, Floor _floor, BranchGUnit _branchGUnit, WaterPipeLinkUnit _linkUnit)
        {
            InitializeComponent();
            this.currChooseFloor = _floor;
            this.currProject = _project;
            string s;
            // A non-null branch unit takes priority, so the link unit is only copied when no
            // branch unit is passed. The XML serialize and deserialize round-trip creates a
            // separate object, so edits in the dialog never touch the floor's instance before OK.
            if (_branchGUnit != null)
            {
                s = SerializerHelper<BranchGUnit>.XmlSerialize(_branchGUnit);
                mBranchGTemp = SerializerHelper<BranchGUnit>.XmlDeserializeStr(s);
            }
            else
            {
                s= SerializerHelper<WaterPipeLinkUnit>.XmlSerialize(_linkUnit);
                mLinkTemp = SerializerHelper<WaterPipeLinkUnit>.XmlDeserializeStr(s);
            }


            this.Shown += new EventHandler(FrmGenerator_Shown);
            kbOK.Click += new System.EventHandler(KbOK_Click);
            base.OnRefreshedLanguage += new RefreshedLanguageHandler(FrmGenerator_OnRefreshedLanguage);
        }
        /// <summary>
        /// The form title is replaced only in pipe link mode, and only when the language table has
        /// the "lblFormText_ST" key. Otherwise the existing title text stays.
        /// </summary>
        private void FrmGenerator_OnRefreshedLanguage(object sender, RefreshedLanguageArgs e)
        {
            if (mBranchGTemp == null)
            {
                if (e.DicCtrlText.Keys.Contains("lblFormText_ST"))
                {
                    this.lblFormText.Text = e.DicCtrlText["lblFormText_ST"];
                }
            }


        }
        /// <summary>
        /// The copy is serialized again, so the object stored on the floor is not the dialog's
        /// working copy.
        /// </summary>
        private void KbOK_Click(object sender, EventArgs e)
        {
            string s;
            if (mBranchGTemp != null)
            {
                mBranchGTemp.UnitFlag = this.txtFlag.Text.Trim();
                s = SerializerHelper<BranchGUnit>.XmlSerialize(mBranchGTemp);
                BranchGUnit unitNew = SerializerHelper<BranchGUnit>.XmlDeserializeStr(s);

                // If no unit with this UnitId exists, isActionChange stays false, so the
                // recalculation and undo steps below still run.
                BranchGUnit mBranchGModify = currChooseFloor.BranchGUnitList.Find(p=>p.UnitId==unitNew.UnitId);
                //班别分支管是否有基本类型（如型号几种）数据变化
                bool isActionChange = false;
                bool isRoomChange = false;
                if (mBranchGModify != null)
                {
                    // isRoomChange is filled by the comparison and decides the scope passed to
                    // SetFloorAction and SetUnitNeedRecommend.
                    isActionChange = CommMethod.ClassPropertyValueIsSame(mBranchGModify, unitNew, out isRoomChange);
                }

                //需要重新计算
                if (!isActionChange)
                {
                    //设定楼层需要重新计算
                    currChooseFloor.SetFloorAction(isRoomChange);
                    if (currChooseFloor.FlowFinishYet)//计算完成才需要设置
                    {
                        //设定有相应型号的内机进行重新计算
                        currChooseFloor.SetUnitNeedRecommend("", isRoomChange,true);
                    }
                }
                #region 撤销 记录修改前面的List<ACUnit>的深拷贝（新添加时将原来的设为null，修改时记录先前的对象）
                // The undo entry holds the object that was on the floor before the edit. It is
                // recorded only when undo is enabled and the comparison returned false.
                if (LocalSetting.IsUndoData)
                {
                    if (!isActionChange)//修改
                    {
                        List<object> olistOper = new List<object>();
                        olistOper.Add(mBranchGModify);
                        AddCommand addUndo = new AddCommand();
                        addUndo.SetUndoTarget(olistOper, null, null, null, null, null);
                        DrawConnectLines.m_undoManager.AddUndoCommand(addUndo, DrawConnectLines.mMainForm);
                    }
                }
                #endregion
                // This replaces the old unit by UnitId: every match is removed, and the new one
                // goes to the end. For example, [A(1), B(2)] with unit 1 edited becomes [B(2),
                // A'(1)].
                currChooseFloor.BranchGUnitList.RemoveAll(p=>p.UnitId==unitNew.UnitId);
                currChooseFloor.BranchGUnitList.Add(unitNew);
            }
            else
            {
                // In link mode there is no separate link list. Each water tank holding a link with
                // the same UnitId gets the same new object in place, and recalculation and undo
                // run once per matching tank.
                mLinkTemp.UnitFlag = this.txtFlag.Text.Trim();
                s= SerializerHelper<WaterPipeLinkUnit>.XmlSerialize(mLinkTemp);
                WaterPipeLinkUnit unitNew = SerializerHelper<WaterPipeLinkUnit>.XmlDeserializeStr(s);
                foreach (WaterTankUnit item in currChooseFloor.WaterTankUnitList)
                {
                    if (item.WaterPipeLinkUnit!= null && item.WaterPipeLinkUnit.UnitId ==unitNew.UnitId)
                    {
                        WaterPipeLinkUnit mLinkModify = item.WaterPipeLinkUnit;
                        //班别分支管是否有基本类型（如型号几种）数据变化
                        bool isActionChange = false;
                        bool isRoomChange = false;
                        if (mLinkModify != null)
                        {
                            isActionChange = CommMethod.ClassPropertyValueIsSame(mLinkModify, unitNew, out isRoomChange);
                        }

                        //需要重新计算
                        if (!isActionChange)
                        {
                            //设定楼层需要重新计算
                            currChooseFloor.SetFloorAction(isRoomChange);
                            if (currChooseFloor.FlowFinishYet)//计算完成才需要设置
                            {
                                //设定有相应型号的内机进行重新计算
                                currChooseFloor.SetUnitNeedRecommend("",isRoomChange,true);
                            }
                        }
                        #region 撤销 记录修改前面的List<ACUnit>的深拷贝（新添加时将原来的设为null，修改时记录先前的对象）
                        if (LocalSetting.IsUndoData)
                        {
                            if (!isActionChange)//修改
                            {
                                List<object> olistOper = new List<object>();
                                olistOper.Add(mLinkModify);
                                AddCommand addUndo = new AddCommand();
                                addUndo.SetUndoTarget(olistOper, null, null, null, null, null);
                                DrawConnectLines.m_undoManager.AddUndoCommand(addUndo, DrawConnectLines.mMainForm);
                            }
                        }
                        #endregion
                        item.WaterPipeLinkUnit = unitNew;
                    }
                }
            }

            // The result is set before the floor's data source is refreshed and the form closes,
            // so the caller sees OK. No result is set when the dialog is cancelled.
            this.DialogResult = DialogResult.OK;
            PipingHelper.RefleshDataSource(this.currChooseFloor);
            Close();
        }
        /// <summary>
        /// The fields are filled at Shown rather than in the constructor. txtModel is hidden and
        /// read-only, so only the flag can really be edited.
        /// </summary>
        private void FrmGenerator_Shown(object sender, EventArgs e)
        {
            if (mBranchGTemp != null)
            {
                txtModel.Text = mBranchGTemp.Model;
                txtFlag.Text = mBranchGTemp.UnitFlag;
            }
            else//选中指示水泵或者指示水管时进入时运行
            {
                txtModel.Text = mLinkTemp.Model;

                txtFlag.Text = mLinkTemp.UnitFlag;

            }
        }
    }
}
