/*
 * Lets the user view and edit the piping length of one connecting line on a floor, along with a
 * hidden piping-name field. On load it finds the unit that owns the line by matching the line's
 * two prime points against the units' entrance connect points. It then fills the text boxes from
 * that unit and remembers the shown length. On OK it validates the input and applies a
 * maximum-length limit. It then records an undo snapshot, writes the new values and runs
 * floor-level checks that restore the old length on failure. Finally it refreshes the piping data
 * source and flags the floor for recalculation when the length changed. FrmLine_Load has to run
 * before kbOK_Click, because it sets currObj, tfFirstLine, IsConnectentrance and mstrLengthOrg,
 * which the OK handler reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN;
using VALVAFEN.UIUtil;
using VALVAFEN.Project;
using GarsaLin.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.UndoSupport;
using VALVAFEN.ModelView;

namespace GarsaLin.Forms
{
    /// <summary>
    /// Dialog built on MyForm, which supplies the kbOK and kbCancel buttons and the lblFormText
    /// caption that InitializeComponent configures.
    /// </summary>
    public class FrmLine : MyForm
    {
        private Label lblLength;
        private Label lblUnit;
        private VALVAFEN.ControlEx.TextBoxEx txt_Length;
        private VALVAFEN.ControlEx.TextBoxEx txt_Name;
        private Label lblName;

        /// <summary>
        /// The line being edited. Owners are found by comparing its primeHeadPoint and
        /// primeTailPoint with connect points' headPoint using ==.
        /// </summary>
        ConnectLine currChooseline = null;
        /// <summary>
        /// Floor whose unit lists are searched. Most validation and the recalculation flags run
        /// against it.
        /// </summary>
        Floor currChooseFloor = null;

        /// <summary>
        /// When true, the form skips the owner lookup, and OK writes the length to every outdoor
        /// unit on the floor.
        /// </summary>
        bool mbIsChildOdusLine = false;
        /// <summary>
        /// Length text as shown after loading. In child outdoor-unit mode it stays empty, because
        /// nothing fills the box.
        /// </summary>
        string mstrLengthOrg = "";
        /// <summary>
        /// True when either end of the line meets any connect point of an outdoor unit on the
        /// floor. Such lines skip the maximum-length limits in kbOK_Click.
        /// </summary>
        bool tfFirstLine = false;

        //是否为 换热机组的入口管 和 出水管
        bool IsConnectentrance = true;
        //当前修改的对象
        object currObj = null;

        //判断尺寸未改变
        bool mbNotChange = false;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores its arguments. All lookups wait until the Load event.
        /// </summary>
        public FrmLine(ConnectLine line, Floor floor, bool bIsChildOdusLine = false)
        {
            InitializeComponent();

            currChooseline = line;
            currChooseFloor = floor;
            mbIsChildOdusLine = bIsChildOdusLine;
        }

        /// <summary>
        /// Runs on the form's Load event and prepares the state that kbOK_Click depends on.
        /// </summary>
        private void FrmLine_Load(object sender, EventArgs e)
        {
            // The unit label follows the current length-unit setting instead of the designer's
            // default text.
            lblUnit.Text = UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
            // Child outdoor-unit mode leaves the text boxes at their designer defaults.
            if (mbIsChildOdusLine)
            {

            }
            else
            {
                // Scans all outdoor units without breaking early. The flag can only turn true, so
                // a single matching point is enough.
                foreach (ODACUnit odu in currChooseFloor.ODACUnitList)
                {
                    foreach (ConnectPoint connPoint in odu.connectPointList)
                    {
                        if (connPoint.headPoint == currChooseline.primeTailPoint
                            || connPoint.headPoint == currChooseline.primeHeadPoint)
                        {
                            tfFirstLine = true;
                        }
                    }
                }

                // Must run before the type dispatch below, because it sets currObj and, for two
                // unit types, IsConnectentrance.
                FindCurrObj();

                if (currObj == null)
                {
                    // Setting DialogResult on a modal form closes it, so a line with no matching
                    // owner ends the dialog at once with Abort.
                    DialogResult = DialogResult.Abort;//找不到 按中断处理
                    return;
                }

                // Chooses the branch by whether the object's ToString text contains a type name,
                // so it relies on ToString carrying that name. Each branch converts the stored
                // length into the display unit before showing it.
                if (currObj.ToString().Contains("BranchUnit"))
                {
                    txt_Length.Text = ((BranchUnit)currObj).PipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    txt_Name.Text = ((BranchUnit)currObj).PipingName;
                }
                else if (currObj.ToString().Contains("ModeConvertUnit"))
                {
                    txt_Length.Text = ((ModeConvertUnit)currObj).PipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    txt_Name.Text = ((ModeConvertUnit)currObj).PipingName;
                }
                else if (currObj.ToString().Contains("View_IDUS"))
                {
                    txt_Length.Text = ((View_IDUS)currObj).BranchLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    txt_Name.Text = ((View_IDUS)currObj).PipingName;
                }
                else if (currObj.ToString().Contains("GeneratorUnti"))
                {
                    GeneratorUnti Gu = (GeneratorUnti)currObj;
                    txt_Name.Text = Gu.PipingName;
                    // Generator and BranchG units keep two lengths. IsConnectentrance, set by
                    // FindCurrObj, picks PipingLength for the "entrance" point or OdacPipingLength
                    // for "entrance_second".
                    if (IsConnectentrance)
                    {
                        txt_Length.Text = Gu.PipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                    else
                    {
                        txt_Length.Text = Gu.OdacPipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                }
                else if (currObj.ToString().Contains("WaterTankUnit"))
                {
                    txt_Length.Text = ((WaterTankUnit)currObj).PipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    txt_Name.Text = ((WaterTankUnit)currObj).PipingName;
                }
                else if (currObj.ToString().Contains("BranchGUnit"))
                {
                    BranchGUnit Gu = (BranchGUnit)currObj;
                    txt_Name.Text = ((BranchGUnit)currObj).PipingName;
                    if (IsConnectentrance)
                    {
                        txt_Length.Text = Gu.PipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                    else
                    {
                        txt_Length.Text = Gu.OdacPipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                }
                else if (currObj.ToString().Contains("RadiantFloorHeatingUnit"))
                {
                    txt_Length.Text = ((RadiantFloorHeatingUnit)currObj).PipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    txt_Name.Text = ((RadiantFloorHeatingUnit)currObj).PipingName;
                }
                else if (currObj.ToString().Contains("WaterPipeLinkUnit"))
                {
                    txt_Length.Text = ((WaterPipeLinkUnit)currObj).PipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    txt_Name.Text = ((WaterPipeLinkUnit)currObj).PipingName;
                }
                else if (currObj.ToString().Contains("TranslatorUnit"))
                {
                    txt_Length.Text = ((TranslatorUnit)currObj).PipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    txt_Name.Text = ((TranslatorUnit)currObj).PipingName;
                }
                // Captured after the box is filled. If no branch matched, the box keeps its
                // designer text and that text is stored.
                mstrLengthOrg = txt_Length.Text;
            }
        }

        /// <summary>
        /// 查找当前修改的连接管所对应的 对象
        /// </summary>
        private void FindCurrObj()
        {
            #region

            // The search order sets priority, because the first match returns. Only points whose
            // Position is "entrance" count, so a line is matched by the unit it enters.
            foreach (BranchUnit bu in currChooseFloor.BranchUnitList)
            {
                foreach (ConnectPoint connPoint in bu.connectPointList)
                {
                    if (connPoint.Position != "entrance")
                        continue;

                    if (connPoint.headPoint == currChooseline.primeTailPoint ||
                        connPoint.headPoint == currChooseline.primeHeadPoint)
                    {
                        currObj = bu;
                        return;
                    }
                }
            }

            // Same test over the floor's BranchTUnitList, whose elements are handled as
            // BranchUnit.
            foreach (BranchUnit bTu in currChooseFloor.BranchTUnitList)
            {
                foreach (ConnectPoint connPoint in bTu.connectPointList)
                {
                    if (connPoint.Position != "entrance")
                        continue;

                    if (connPoint.headPoint == currChooseline.primeTailPoint ||
                        connPoint.headPoint == currChooseline.primeHeadPoint)
                    {
                        currObj = bTu;
                        return;
                    }
                }
            }

            foreach (ModeConvertUnit modeConU in currChooseFloor.ModeConvertUnitList)
            {
                foreach (ConnectPoint connPoint in modeConU.connectPointList)
                {
                    if (connPoint.Position != "entrance")
                        continue;

                    if (connPoint.headPoint == currChooseline.primeTailPoint ||
                        connPoint.headPoint == currChooseline.primeHeadPoint)
                    {
                        currObj = modeConU;
                        return;
                    }
                }
            }

            // Matches against the indoor unit's IN_Unit points but stores the View_IDUS wrapper.
            // Load and OK cast to that wrapper.
            foreach (View_IDUS vidus in currChooseFloor.AllViewIDUS)//绘图下的室内机对象
            {
                foreach (ConnectPoint connPoint in vidus.IN_Unit.connectPointList)
                {
                    if (connPoint.Position != "entrance")
                        continue;

                    if (connPoint.headPoint == currChooseline.primeTailPoint ||
                        connPoint.headPoint == currChooseline.primeHeadPoint)
                    {
                        currObj = vidus;
                        return;
                    }
                }
            }

            // Generators accept two entrance positions. The matched position is recorded in
            // IsConnectentrance so that later code reads and writes the right length field.
            foreach (GeneratorUnti gu in currChooseFloor.GeneratorUntiList)
            {
                foreach (ConnectPoint connPoint in gu.connectPointList)
                {
                    if (connPoint.Position == "entrance")
                    {
                        if (connPoint.headPoint == currChooseline.primeTailPoint ||
                        connPoint.headPoint == currChooseline.primeHeadPoint)
                        {
                            currObj = gu;
                            IsConnectentrance = true;
                            return;
                        }
                    }
                    else if (connPoint.Position == "entrance_second")
                    {
                        if (connPoint.headPoint == currChooseline.primeTailPoint ||
                        connPoint.headPoint == currChooseline.primeHeadPoint)
                        {
                            currObj = gu;
                            IsConnectentrance = false;
                            return;
                        }
                    }
                }
            }

            // Water tanks are matched on their own entrance points here. Their attached pipe-link
            // units are only tried in a later pass.
            foreach (WaterTankUnit wtU in currChooseFloor.WaterTankUnitList)
            {
                foreach (ConnectPoint connPoint in wtU.connectPointList)
                {
                    if (connPoint.Position != "entrance")
                        continue;

                    if (connPoint.headPoint == currChooseline.primeTailPoint ||
                        connPoint.headPoint == currChooseline.primeHeadPoint)
                    {
                        currObj = wtU;
                        return;
                    }
                }
            }

            // Same two-position rule as the generator loop, applied to BranchG units.
            foreach (BranchGUnit bgu in currChooseFloor.BranchGUnitList)
            {
                foreach (ConnectPoint connPoint in bgu.connectPointList)
                {
                    if (connPoint.Position == "entrance")
                    {
                        if (connPoint.headPoint == currChooseline.primeTailPoint ||
                        connPoint.headPoint == currChooseline.primeHeadPoint)
                        {
                            currObj = bgu;
                            IsConnectentrance = true;
                            return;
                        }
                    }
                    else if (connPoint.Position == "entrance_second")
                    {
                        if (connPoint.headPoint == currChooseline.primeTailPoint ||
                        connPoint.headPoint == currChooseline.primeHeadPoint)
                        {
                            currObj = bgu;
                            IsConnectentrance = false;
                            return;
                        }
                    }
                }
            }

            foreach (RadiantFloorHeatingUnit RadiantU in currChooseFloor.RadiantFloorHeatingUnitList)
            {
                foreach (ConnectPoint connPoint in RadiantU.connectPointList)
                {
                    if (connPoint.Position != "entrance")
                        continue;

                    if (connPoint.headPoint == currChooseline.primeTailPoint ||
                        connPoint.headPoint == currChooseline.primeHeadPoint)
                    {
                        currObj = RadiantU;
                        return;
                    }
                }
            }

            // Second pass over the water tanks. Tanks with no WaterPipeLinkUnit are skipped, and a
            // match stores the link unit itself rather than the tank.
            foreach (WaterTankUnit wtU in currChooseFloor.WaterTankUnitList)
            {
                if (wtU.WaterPipeLinkUnit == null)
                    continue;

                foreach (ConnectPoint connPoint in wtU.WaterPipeLinkUnit.connectPointList)
                {
                    if (connPoint.Position != "entrance")
                        continue;

                    if (connPoint.headPoint == currChooseline.primeTailPoint ||
                        connPoint.headPoint == currChooseline.primeHeadPoint)
                    {
                        currObj = wtU.WaterPipeLinkUnit;
                        return;
                    }
                }
            }

            // Last candidate list. If nothing matches here, currObj stays null and Load aborts the
            // dialog.
            foreach (TranslatorUnit traU in currChooseFloor.TranslatorUnitList)
            {
                foreach (ConnectPoint connPoint in traU.connectPointList)
                {
                    if (connPoint.Position != "entrance")
                        continue;

                    if (connPoint.headPoint == currChooseline.primeTailPoint ||
                        connPoint.headPoint == currChooseline.primeHeadPoint)
                    {
                        currObj = traU;
                        return;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Validates the input, applies it to the owner found at load, and closes with OK only when
        /// every check passes. A failed check returns early and leaves the dialog open.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            // Computed before validation. Example: if "12.5" was loaded and the user leaves " 12.5
            // ", the trimmed text matches, so the edit counts as unchanged.
            mbNotChange = mstrLengthOrg == txt_Length.Text.Trim();
            // Check shows its own message, so this just stops here.
            if (Check() == false) return;
            // Converts the display-unit text into the internal length unit. This value is used
            // only by the child outdoor-unit path.
            double douLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit ,false, 2);
            if (mbIsChildOdusLine)
            {
                // In this mode there is no undo entry, no max-length check and no recalculation
                // flag.
                SetChildOdusLine(douLength);
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Lines attached to an outdoor unit bypass both length limits below.
                if (!tfFirstLine)
                {
                    if (currObj.ToString().Contains("View_IDUS"))
                    {
                        // A result of "-" means no limit applies. Otherwise the string holds a
                        // limit in internal units, which is compared with the converted input.
                        string strMax = NPOIHelper.Maxvalue(currChooseFloor, 10, false);
                        if (strMax != "-")
                        {
                            // Both sides are in internal units here. The message converts the
                            // limit back to display units so it matches what the user typed.
                            if (txt_Length.Text.ToInputUnit(UnitCode.LengthUnit,false, 2) > strMax.ConvertDouble())
                            {
                                MessageBox.Show(string.Format(Localization.GetShonMsg("1096"), strMax.ConvertDouble().ToOutputUnit(UnitCode.LengthUnit), UnitConversion.GetUnitSymbol(UnitCode.LengthUnit)));
                                return;
                            }
                        }
                    }
                    //右上显示的换热机组的配管长度 = 对水盘管至泵内分水/集水器的管长
                    //默认值为 =最大配管长
                    //如果是 温水地暖的 则显示是 = 地暖加热盘管至换热机组的管长
                    //所以 温水地暖的 不用判断最大长度
                    else if (currObj.ToString().Contains("WaterTankUnit"))
                    {

                    }
                    else
                    {
                        //这个值的获取 是获取的限定的最大的值，实际 在最远配管连接的时候，配管显示最大长度内 还是 不可以创建失败
                        double maxLen = 90.ToConstConvert(UnitCode.LengthUnit);
                        // The constant is turned into the current length unit by ToConstConvert
                        // before comparing, and converted back to display units for the message.
                        if (txt_Length.Text.ToInputUnit(UnitCode.LengthUnit,false, 2) > maxLen)
                        {
                            MessageBox.Show(string.Format(Localization.GetShonMsg("1096"), maxLen.ToOutputUnit(UnitCode.LengthUnit), UnitConversion.GetUnitSymbol(UnitCode.LengthUnit)));
                            return;
                        }
                    }
                }
                // The snapshot is taken before any field is changed, so the undo entry holds the
                // old values.
                if (currObj.ToString().Contains("View_IDUS"))
                {
                    UndoSet(null, (View_IDUS)currObj);
                }
                else
                {
                    // Every other owner type is treated as a BaseUnit for the snapshot.
                    UndoSet((BaseUnit)currObj, null);
                }

                // The previous length is kept in douCurrent, so a failed floor check can restore
                // it. The name written first is not restored.
                if (currObj.ToString().Contains("BranchUnit"))
                {
                    ((BranchUnit)currObj).PipingName = txt_Name.Text;

                    // Saved before the new value is written, so both floor checks can restore it.
                    double douCurrent = ((BranchUnit)currObj).PipingLength;
                    ((BranchUnit)currObj).PipingLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit,false, 2);

                    // Both checks run on currChooseFloor after the new length is in place. A
                    // failure restores the length and returns without closing.
                    if (!FloorCalculator.CheckMaxLenOdusToGen_HWater(currChooseFloor))
                    {
                        ((BranchUnit)currObj).PipingLength = douCurrent;
                        return;
                    }

                    // Second check, reached only if the first passed. It restores the same saved
                    // length on failure.
                    if (!FloorCalculator.CheckLenBranchToGen_HWater(currChooseFloor))
                    {
                        ((BranchUnit)currObj).PipingLength = douCurrent;
                        return;
                    }
                }
                else if (currObj.ToString().Contains("ModeConvertUnit"))
                {
                    ((ModeConvertUnit)currObj).PipingName = txt_Name.Text;
                    ((ModeConvertUnit)currObj).PipingLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit, false, 2);
                }
                else if (currObj.ToString().Contains("View_IDUS"))
                {
                    ((View_IDUS)currObj).BranchLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit, false, 2);
                    ((View_IDUS)currObj).PipingName = txt_Name.Text;
                }
                else if (currObj.ToString().Contains("GeneratorUnti"))
                {
                    ((GeneratorUnti)currObj).PipingName = txt_Name.Text;
                    // Holds whichever of the two lengths IsConnectentrance selected, so the three
                    // rollbacks below restore the same field.
                    double douCurrent = 0;
                    if (IsConnectentrance)
                    {
                        // The "entrance" connection edits PipingLength.
                        douCurrent = ((GeneratorUnti)currObj).PipingLength;
                        ((GeneratorUnti)currObj).PipingLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit, false, 2);
                    }
                    else
                    {
                        // The "entrance_second" connection edits OdacPipingLength instead.
                        douCurrent = ((GeneratorUnti)currObj).OdacPipingLength;
                        ((GeneratorUnti)currObj).OdacPipingLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit, false, 2);
                    }
                    // This check and the next read View_Common.CurrentFloor, while the third reads
                    // currChooseFloor. Each check runs only if the one before it passed.
                    if (!FloorCalculator.CheckHotWater_AllGeneratorLen(View_Common.CurrentFloor))
                    {
                        if (IsConnectentrance)
                        {
                            ((GeneratorUnti)currObj).PipingLength = douCurrent;
                        }
                        else
                        {
                            ((GeneratorUnti)currObj).OdacPipingLength = douCurrent;
                        }
                        return;
                    }

                    // Second of the three checks. A failure restores the selected length field and
                    // leaves the dialog open.
                    if (!FloorCalculator.CheckMaxLenOdusToGen_HWater(View_Common.CurrentFloor))
                    {
                        if (IsConnectentrance)
                        {
                            ((GeneratorUnti)currObj).PipingLength = douCurrent;
                        }
                        else
                        {
                            ((GeneratorUnti)currObj).OdacPipingLength = douCurrent;
                        }
                        return;
                    }

                    // Third check, against currChooseFloor, with the same rollback.
                    if (!FloorCalculator.CheckLenBranchToGen_HWater(currChooseFloor))
                    {
                        if (IsConnectentrance)
                        {
                            ((GeneratorUnti)currObj).PipingLength = douCurrent;
                        }
                        else
                        {
                            ((GeneratorUnti)currObj).OdacPipingLength = douCurrent;
                        }
                        return;
                    }
                }
                else if (currObj.ToString().Contains("WaterTankUnit"))
                {
                    ((WaterTankUnit)currObj).PipingName = txt_Name.Text;
                    // The tank's ErrorMsg is cleared whether the check passes or fails.
                    double douCurrent = ((WaterTankUnit)currObj).PipingLength;

                    ((WaterTankUnit)currObj).PipingLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit, false, 2);
                    // On failure, the old length is put back and the tank's messages are cleared
                    // before returning.
                    if (!FloorCalculator.CheckHotWater_GeatorToWt(View_Common.CurrentFloor))
                    {
                        ((WaterTankUnit)currObj).PipingLength = douCurrent;
                        ((WaterTankUnit)currObj).ErrorMsg.Clear();
                        return;
                    }
                    else
                    {
                        ((WaterTankUnit)currObj).ErrorMsg.Clear();
                    }
                }
                else if (currObj.ToString().Contains("BranchGUnit"))
                {
                    ((BranchGUnit)currObj).PipingName = txt_Name.Text;

                    // BranchG units run only the outdoor-to-generator length check, restoring the
                    // selected field if it fails.
                    double douCurrent = 0;
                    if (IsConnectentrance)
                    {
                        douCurrent = ((BranchGUnit)currObj).PipingLength;
                        ((BranchGUnit)currObj).PipingLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit, false, 2);
                    }
                    else
                    {
                        douCurrent = ((BranchGUnit)currObj).OdacPipingLength;
                        ((BranchGUnit)currObj).OdacPipingLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit, false, 2);
                    }

                    // A failure restores whichever length field was edited.
                    if (!FloorCalculator.CheckMaxLenOdusToGen_HWater(View_Common.CurrentFloor))
                    {
                        if (IsConnectentrance)
                        {
                            ((BranchGUnit)currObj).PipingLength = douCurrent;
                        }
                        else
                        {
                            ((BranchGUnit)currObj).OdacPipingLength = douCurrent;
                        }
                        return;
                    }
                }
                else if (currObj.ToString().Contains("RadiantFloorHeatingUnit"))
                {
                    ((RadiantFloorHeatingUnit)currObj).PipingName = txt_Name.Text;
                    ((RadiantFloorHeatingUnit)currObj).PipingLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit, false, 2);
                }
                else if (currObj.ToString().Contains("WaterPipeLinkUnit"))
                {
                    ((WaterPipeLinkUnit)currObj).PipingName = txt_Name.Text;
                    // A rejected length is restored, and the error messages are cleared on the
                    // tanks that own this link unit.
                    double douCurrent = ((WaterPipeLinkUnit)currObj).PipingLength;
                    ((WaterPipeLinkUnit)currObj).PipingLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit, false, 2);
                    // Same generator-to-tank check as used for water tanks, run against
                    // View_Common.CurrentFloor.
                    if (!FloorCalculator.CheckHotWater_GeatorToWt(View_Common.CurrentFloor))
                    {
                        ((WaterPipeLinkUnit)currObj).PipingLength = douCurrent;
                        // Owner tanks are found by comparing the link unit's WaterUnitID with each
                        // tank's attached link unit.
                        foreach (WaterTankUnit wtUnit in View_Common.CurrentFloor.WaterTankUnitList)
                        {
                            if (wtUnit.WaterPipeLinkUnit == null)
                                continue;
                            // Tanks whose link unit has the same WaterUnitID have their messages
                            // cleared.
                            if (wtUnit.WaterPipeLinkUnit.WaterUnitID == ((WaterPipeLinkUnit)currObj).WaterUnitID)
                            {
                                wtUnit.ErrorMsg.Clear();

                            }
                        }
                        return;
                    }
                }
                else if (currObj.ToString().Contains("TranslatorUnit"))
                {
                    ((TranslatorUnit)currObj).PipingName = txt_Name.Text;
                    // Translator units are checked with CheckHotWater_FirstPipeLen and rolled back
                    // if it fails.
                    double douCurrent = ((TranslatorUnit)currObj).PipingLength;
                    ((TranslatorUnit)currObj).PipingLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit, false, 2);
                    if (!FloorCalculator.CheckHotWater_FirstPipeLen(View_Common.CurrentFloor))
                    {
                        ((TranslatorUnit)currObj).PipingLength = douCurrent;
                        return;
                    }
                }

                
                // Reached only after every check for the matched type passed. Skipped when there
                // is no current floor.
                if (View_Common.CurrentFloor != null)
                {
                    PipingHelper.RefleshDataSource(View_Common.CurrentFloor);
                }

                //如果配管长度改变则将戒风物标志为重新戒风
                if (!mbNotChange)
                {
                    // Runs only when the trimmed text differs from the loaded text. A floor whose
                    // flow is already finished also gets its units flagged for recommendation.
                    currChooseFloor.SetFloorAction(true);
                    if (currChooseFloor.FlowFinishYet)
                    {
                        currChooseFloor.SetUnitNeedRecommend("", true, false);
                    }
                }

                // Closes the dialog with OK on success.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 设置 当室外机有连接子室外机 时的管长
        /// </summary>
        /// <param name="douInput"></param>
        private void SetChildOdusLine(double douInput)
        {
            // Writes the same length to every outdoor unit view on the floor, not only to the unit
            // at this line's ends.
            foreach (View_ODUS vOdus in currChooseFloor.ViewODUSList)
            {
                vOdus.OUT_Unit.PipingLength = douInput;
            }
            // Refreshes the data source once, after all units are updated.
            PipingHelper.RefleshDataSource(currChooseFloor);
        }

        /// <summary>
        /// Returns false after showing a message when the length text is unusable.
        /// </summary>
        private bool Check()
        {
            string str = (txt_Length.Text);
            // Rejects empty or whitespace text and any value at or below zero. The raw
            // display-unit number is tested, and unit conversion does not change its sign.
            if (string.IsNullOrWhiteSpace(str) || str.ConvertDouble() <= 0)
            {
                // Shows the localized message for an invalid length.
                MessageBox.Show(string.Format(Localization.GetShonMsg("1043")));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Pushes one undo command holding a snapshot of either a BaseUnit or a View_IDUS,
        /// whichever is non-null.
        /// </summary>
        private void UndoSet(BaseUnit OldUnit, View_IDUS viewIdus)
        {
            // An unchanged length records no undo entry.
            if (mbNotChange)
            {
                return;
            }

            // Undo recording can be turned off globally through LocalSetting.
            if (LocalSetting.IsUndoData == false)
            {
                return;
            }

            List<object> objs = new List<object>();
            BaseUnit unitold;
            string strxml;
            View_IDUS viewold;
            if (OldUnit != null)
            {
                // The unit snapshot is taken with FileMag.CopyUnit.
                unitold = FileMag.CopyUnit(OldUnit,false);
                objs.Add(unitold);
            }
            else
            {
                // The indoor-unit view is snapshotted by serializing it to XML text and
                // deserializing that text into a separate object.
                strxml = SerializerHelper<View_IDUS>.XmlSerialize(viewIdus);
                viewold = SerializerHelper<View_IDUS>.XmlDeserializeStr(strxml);
                objs.Add(viewold);
            }
            // Only the first target list is filled. The command goes to the shared undo manager in
            // DrawConnectLines together with its main form.
            AddCommand AddCmd = new AddCommand();
            AddCmd.SetUndoTarget(objs, null, null, null, null, null);
            DrawConnectLines.m_undoManager.AddUndoCommand(AddCmd, DrawConnectLines.mMainForm);
        }

        #region 控件初始化
        /// <summary>
        /// Standard designer disposal of the components container, followed by the base form's
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires kbOK's Click and the form's Load, and leaves the name label
        /// and box hidden, although their text is still written back on OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLength = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txt_Length = new VALVAFEN.ControlEx.TextBoxEx();
            this.txt_Name = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(179, 110);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(4);
            this.kbCancel.Size = new System.Drawing.Size(99, 39);
            this.kbCancel.TabIndex = 2;
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(51, 110);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4);
            this.kbOK.TabIndex = 1;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormText.Size = new System.Drawing.Size(78, 17);
            this.lblFormText.Text = "连接管信息";
            // 
            // lblLength
            // 
            this.lblLength.Location = new System.Drawing.Point(28, 59);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(104, 18);
            this.lblLength.TabIndex = 11;
            this.lblLength.Text = "配管长度：";
            this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(245, 62);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(11, 12);
            this.lblUnit.TabIndex = 11;
            this.lblUnit.Text = "m";
            // 
            // txt_Length
            // 
            this.txt_Length.IntPlace = 4;
            this.txt_Length.Location = new System.Drawing.Point(139, 59);
            this.txt_Length.Name = "txt_Length";
            this.txt_Length.Place = VALVAFEN.ControlEx.Places.OneDecimal;
            this.txt_Length.Size = new System.Drawing.Size(100, 21);
            this.txt_Length.TabIndex = 0;
            this.txt_Length.Type = VALVAFEN.ControlEx.AllowType.UnsignedFloat;
            // 
            // txt_Name
            // 
            this.txt_Name.IntPlace = 4;
            this.txt_Name.Location = new System.Drawing.Point(102, 30);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Place = VALVAFEN.ControlEx.Places.OneDecimal;
            this.txt_Name.Size = new System.Drawing.Size(138, 21);
            this.txt_Name.TabIndex = 12;
            this.txt_Name.Type = VALVAFEN.ControlEx.AllowType.None;
            this.txt_Name.Visible = false;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(2, 30);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(104, 18);
            this.lblName.TabIndex = 13;
            this.lblName.Text = "配管名称：";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.Visible = false;
            // 
            // FrmLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 171);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txt_Length);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblLength);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmLine";
            this.Text = "FrmLine";
            this.Load += new System.EventHandler(this.FrmLine_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.lblLength, 0);
            this.Controls.SetChildIndex(this.lblUnit, 0);
            this.Controls.SetChildIndex(this.txt_Length, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.txt_Name, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        } 
        #endregion
    }
}
