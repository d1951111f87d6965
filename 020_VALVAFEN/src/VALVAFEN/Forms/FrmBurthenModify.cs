/*
 * Lets the user review and override the cooling and heating load of each room, one floor at a
 * time, and writes the result back to the project's rooms. Choosing a floor in the combo box
 * rebuilds the grid from each room's CoolCharge/HeatCharge, overlaid with any grid snapshot
 * already saved for that floor. Clicking a row loads its values into the two text boxes, which are
 * checked when they lose focus and copied into the row by the modify button. Opening the combo box
 * saves the current grid into ModifyProjBurthen under the floor name, and OK saves the visible
 * floor, copies every snapshot into the matching RoomUnit and marks the project amended.
 * coolShowType decides which load is shown and editable: 0 cooling only, 1 heating only, any other
 * value both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VALVAFEN.Forms
{
    public partial class FrmBurthenModify : UIUtil.MyForm
    {
        private Project.ProjectInfo srcProject = new Project.ProjectInfo();
        /// <summary>
        /// Source loads per key, filled once by ListViewMag in the constructor; only
        /// CheckModifyBurthenFit reads it, taking cooling from subitem 1 and heating from subitem
        /// 2.
        /// </summary>
        private Dictionary<string, ListView> DictProjBurthen = new Dictionary<string, ListView>();
        /// <summary>
        /// Edited grid snapshots keyed by floor name; each ListView item holds room number, room
        /// type, area, cooling and heating in subitems 0 to 4, in grid row order.
        /// </summary>
        private Dictionary<string, ListView> ModifyProjBurthen = new Dictionary<string, ListView>();
        /// <summary>
        /// Cleared by the cooling text box Leave handler when the entered value rounds to zero or
        /// below; while false, OK and saving a floor snapshot are refused.
        /// </summary>
        private bool IsCoolCanOK = true;
        private bool IsHeatCanOK = true;
        /// <summary>
        /// 0 shows only cooling and writes heating as 0, 1 shows only heating and writes cooling as
        /// 0, and any other value shows and edits both.
        /// </summary>
        private int coolShowType = 0;
        /// <summary>
        /// Value of the selected row when it was clicked, with "--" or blank read as 0; the Leave
        /// handlers put it back into the text box when input is rejected.
        /// </summary>
        private float coolOldValue = 0;
        private float heatOldValue = 0;
        /// <summary>
        /// Last parsed text box values, rounded to two decimals; they only decide whether the input
        /// is accepted.
        /// </summary>
        private float coolModifyValue = 0;
        private float heatModifyValue = 0;

        public FrmBurthenModify(Project.ProjectInfo project)
        {
            InitializeComponent();
            DictProjBurthen.Clear();
            ModifyProjBurthen.Clear();
            srcProject = project;
            // Built before the floors are listed, so the source loads exist before any grid
            // snapshot can be taken.
            Project.ListViewMag.CreateBurthenListView(srcProject, DictProjBurthen);
            // Read once, so a change to the local setting while the form is open has no effect
            // here.
            coolShowType = Common.LocalSetting.ShowCool;
            foreach (Room.Floor flr in srcProject.AllFloor)
            {
                FlrNamekcb.Items.Add(flr.FloorName);
            }
            // Setting the index from -1 to 0 raises SelectedIndexChanged, which builds the grid
            // for the first floor; with no floors the grid stays empty.
            if (FlrNamekcb.Items.Count > 0) 
            { 
                FlrNamekcb.SelectedIndex = 0; 
            }
            if (this.Burthenkdgv != null && Burthenkdgv.Rows.Count > 0)
            {
                Burthenkdgv.Rows[0].Selected = true;
                // The handler reads neither argument, so null is passed just to load the first row
                // into the text boxes.
                Burthenkdgv_MouseClick(null, null);
            }
            // Run last so the enabled text boxes match coolShowType.
            setTextBox();
        }
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The flags hold the result of the most recent Leave check; a box whose last value
                // rounded to zero or below blocks OK even after its old value was restored.
                if (!IsCoolCanOK) 
                { 
                    MessageBox.Show(Comm.Localization.GetShonMsg("1044")); 
                    return;
                }
                if (!IsHeatCanOK) 
                { 
                    MessageBox.Show(Comm.Localization.GetShonMsg("1045")); 
                    return;
                }
                // The visible floor is saved here because only opening the combo box saves a
                // floor; edits on the last floor shown would otherwise never reach
                // ModifyProjBurthen.
                this.SaveToListView(this.FlrNamekcb.Text);
                // On failure the method has already shown a message, and returning here leaves the
                // dialog open.
                bool isSuc = WriteBackProjectBurthen();
                if (!isSuc) 
                { 
                    return; 
                }
                // The flag makes a later InitChargeBurthen keep these edited charges instead of
                // copying the calculated loads over them.
                srcProject.IsAmend = true;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; DialogResult stays unset, so the form remains open.
                string msg = "修改房间负荷确定时有问题.";
                Common.Logger.Write("FrmBurthenModify房间负荷修改确定时,出现问题,CheckModifyBurthenFit()." + ex.ToString());
            }
        }
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Rejects any edited load below 95% of its source value. Example: source cooling 1000
        /// gives a limit of 950, so 949.99 fails and 950 passes. Returns false after the first
        /// failing row, with a message naming the key and room number.
        /// </summary>
        private bool CheckModifyBurthenFit()
        {
            try
            {
                foreach (KeyValuePair<string, ListView> modifyItem in ModifyProjBurthen)
                {
                    // Keys missing from the source dictionary have nothing to compare against and
                    // pass unchecked.
                    if (DictProjBurthen.Keys.Contains(modifyItem.Key))
                    {
                        ListView srcLv = DictProjBurthen[modifyItem.Key];
                        ListView modifyLv = ModifyProjBurthen[modifyItem.Key];
                        for (int i = 0; i < modifyLv.Items.Count; i++)
                        {
                            for (int j = 0; j < srcLv.Items.Count; j++)
                            {
                                // Rows are matched by room number alone; the inner loop stops at
                                // the first source row with the same number.
                                if (modifyLv.Items[i].SubItems[0].Text == srcLv.Items[j].SubItems[0].Text)
                                {
                                    // Source ListViews keep cooling and heating in subitems 1 and
                                    // 2, unlike the snapshots, which use 3 and 4.
                                    double srcCool = Math.Round(Common.Utiltity.ConvertDouble(srcLv.Items[j].SubItems[1].Text), 2);
                                    double srcHeat = Math.Round(Common.Utiltity.ConvertDouble(srcLv.Items[j].SubItems[2].Text), 2);
                                    if (coolShowType == 0)
                                    {
                                        double cool = Math.Round(Common.Utiltity.ConvertDouble(modifyLv.Items[i].SubItems[3].Text), 2);
                                        if (cool < (srcCool * 0.95))
                                        {
                                            string msg = "【" + modifyItem.Key + "】系统中,序号" + modifyLv.Items[i].SubItems[0].Text + "行,房间冷负荷值超过限制！";
                                            MessageBox.Show(msg, "提示");
                                            return false;
                                        }
                                    }
                                    else if (coolShowType == 1)
                                    {
                                        double heat = Math.Round(Common.Utiltity.ConvertDouble(modifyLv.Items[i].SubItems[4].Text), 2);
                                        if (heat < (srcHeat * 0.95))
                                        {
                                            string msg = "【" + modifyItem.Key + "】系统中,序号" + modifyLv.Items[i].SubItems[0].Text + "行,房间热负荷值超过限制！";
                                            MessageBox.Show(msg, "提示");
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        double cool = Math.Round(Common.Utiltity.ConvertDouble(modifyLv.Items[i].SubItems[3].Text), 2);
                                        double heat = Math.Round(Common.Utiltity.ConvertDouble(modifyLv.Items[i].SubItems[4].Text), 2);
                                        if (cool < (srcCool * 0.95) || heat < (srcHeat * 0.95))
                                        {
                                            string msg = "【" + modifyItem.Key + "】系统中,序号" + modifyLv.Items[i].SubItems[0].Text + "行,房间负荷值超过限制！";
                                            MessageBox.Show(msg, "提示");
                                            return false;
                                        }
                                    }
                                    // Stop after the first matching source row so each edited row
                                    // is compared once.
                                    break;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                string msg = "比较修改前后房间负荷值时有问题.";
                MessageBox.Show(msg, "提示");
                Common.Logger.Write("FrmBurthenModify房间负荷修改时出现问题,CheckModifyBurthenFit()." + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Copies each snapshot back into the rooms of the floor with the same name. A room takes
        /// the first row whose room number and type both match its Num and UnitFlag; rooms with no
        /// such row keep their charges. In single-load modes the hidden load is written as 0.
        /// </summary>
        private bool WriteBackProjectBurthen()
        {
            try
            {
                foreach (Room.Floor flr in srcProject.AllFloor)
                {
                    foreach (KeyValuePair<string, ListView> dictFlrName in ModifyProjBurthen)
                    {
                        // Every floor with the matching name is updated, so two floors sharing a
                        // name both take the same snapshot.
                        if (flr.FloorName == dictFlrName.Key)
                        {
                            ListView modifyLists = ModifyProjBurthen[dictFlrName.Key];
                            foreach (Room.RoomUnit unit in flr.AllRoomUnit)
                            {
                                for (int i = 0; i < modifyLists.Items.Count; i++)
                                {
                                    if (modifyLists.Items[i].SubItems[0].Text == unit.Num.ToString() && modifyLists.Items[i].SubItems[1].Text == unit.UnitFlag)
                                    {
                                        double coolBurthen = 0;
                                        double heatBurthen = 0;
                                        // A value whose conversion throws stays 0, so that room's
                                        // charge becomes 0 rather than stopping the write-back.
                                        if (coolShowType == 0)
                                        {
                                            double coolValue = 0;
                                            try
                                            {
                                                coolValue = Common.Utiltity.ConvertDouble(modifyLists.Items[i].SubItems[3].Text);
                                            }
                                            catch
                                            {
                                            }
                                            coolBurthen = Math.Round(coolValue, 2);
                                            heatBurthen = 0;
                                        }
                                        else if (coolShowType == 1)
                                        {
                                            double heatValue = 0;
                                            try
                                            {
                                                heatValue = Common.Utiltity.ConvertDouble(modifyLists.Items[i].SubItems[4].Text);
                                            }
                                            catch { }
                                            coolBurthen = 0;
                                            heatBurthen = Math.Round(heatValue, 2);
                                        }
                                        else
                                        {
                                            double coolValue = 0;
                                            try
                                            {
                                                coolValue = Common.Utiltity.ConvertDouble(modifyLists.Items[i].SubItems[3].Text);
                                            }
                                            catch { }
                                            double heatValue = 0;
                                            try
                                            {
                                                heatValue = Common.Utiltity.ConvertDouble(modifyLists.Items[i].SubItems[4].Text);
                                            }
                                            catch { }
                                            coolBurthen = Math.Round(coolValue, 2);
                                            heatBurthen = Math.Round(heatValue, 2);
                                        }
                                        // Values are rounded to two decimals as doubles, then
                                        // narrowed to float for the room.
                                        unit.CoolCharge = (float)coolBurthen;
                                        unit.HeatCharge = (float)heatBurthen;
                                        // Only the first matching row is used for each room.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                string msg = "比较修改前后房间负荷值时有问题.";
                MessageBox.Show(msg, "提示");
                Common.Logger.Write("FrmBurthenModify房间负荷修改时出现问题,CheckModifyBurthenFit()." + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Discards edits and shows the calculated loads again, but only when the project is
        /// flagged as amended, such as after an earlier OK; otherwise the button does nothing.
        /// </summary>
        private void kbtnReCalc_Click(object sender, EventArgs e)
        {
            try
            {
                if (srcProject.IsAmend)
                {
                    srcProject.IsAmend = false;
                    // Clearing the flag and the snapshots first makes the handler below reset
                    // every room's charges and rebuild the grid from them alone.
                    ModifyProjBurthen.Clear();
                    SysNamekcb_SelectedIndexChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("负荷重新计算过程出错.", "提示");
                Common.Logger.Write("FrmBurthenModify类中负荷重新计算过程出错,kbtnReset_Click()." + ex.ToString());
            }
        }
        /// <summary>
        /// Resets each room's displayed charge to its calculated load for all floors, and drops
        /// every snapshot, when the project is not amended. On an amended project the charges from
        /// an earlier OK stay in place.
        /// </summary>
        private void InitChargeBurthen()
        {
            try
            {
                if (srcProject == null) { return; }
                if (!srcProject.IsAmend)
                {
                    ModifyProjBurthen.Clear();
                    foreach (Room.Floor floor in srcProject.AllFloor)
                    {
                        foreach (Room.RoomUnit room in floor.AllRoomUnit)
                        {
                            // CoolCharge/HeatCharge hold the values shown and edited here, while
                            // CoolBurthen/HeatBurthen keep the calculated loads that a reset falls
                            // back to.
                            room.CoolCharge = room.CoolBurthen;
                            room.HeatCharge = room.HeatBurthen;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Write("FrmBurthenModify类中显示负荷传值出错,InitChargeBurthen()." + ex.ToString());
            }
        }
        /// <summary>
        /// Rebuilds the grid for the floor named in the combo box, then selects the first row and
        /// loads it into the text boxes.
        /// </summary>
        private void SysNamekcb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs before the grid is rebuilt, so a reset from the recalculate button is
            // reflected in the rows created below. Snapshots taken for other floors are kept.
            Dictionary<string, ListView> keptBurthen = new Dictionary<string, ListView>(ModifyProjBurthen);
            this.InitChargeBurthen();
            foreach (KeyValuePair<string, ListView> kept in keptBurthen)
            {
                ModifyProjBurthen[kept.Key] = kept.Value;
            }
            // Floors are matched by name, and the loop stops at the first match.
            foreach (Room.Floor flr in srcProject.AllFloor)
            {
                if (flr.FloorName == FlrNamekcb.Text)
                {
                    CreateListView(flr);
                    if (Burthenkdgv.Rows.Count > 0)
                    {
                        Burthenkdgv.Rows[0].Selected = true;
                    }
                    // Called even with an empty grid, in which case it returns without changing
                    // the text boxes.
                    Burthenkdgv_MouseClick(null, null);
                    break;
                }
            }
        }
        /// <summary>
        /// DropDown fires while the combo box still shows the old floor, so the grid being left is
        /// saved under that floor's name before the selection changes.
        /// </summary>
        private void SysNamekcb_DropDown(object sender, EventArgs e)
        {
            SaveToListView(this.FlrNamekcb.Text);
        }
        /// <summary>
        /// Fills one grid row per room from CoolCharge/HeatCharge, then overlays cells from this
        /// floor's snapshot if one exists. Hidden loads, rooms with a blank type and rooms with the
        /// literal name below all show "--".
        /// </summary>
        private void CreateListView(Room.Floor floor)
        {
            try
            {
                if (floor == null) { return; }
                // An empty floor only triggers a warning; the grid is still cleared, so it ends up
                // empty.
                if (floor.AllRoomUnit.Count < 1)
                {
                    MessageBox.Show("注意：" + floor.FloorName + "没有房间！", "提示");
                }
                this.Burthenkdgv.Rows.Clear();
                ListView curLv = null;
                if (srcProject.AllFloor.Contains(floor))
                {
                    // The snapshot is read before the rows are rebuilt, so saved edits take
                    // priority over the room charges.
                    if (ModifyProjBurthen.Keys.Contains(floor.FloorName))
                    {
                        curLv = ModifyProjBurthen[floor.FloorName];
                    }
                    foreach (Room.RoomUnit room in floor.AllRoomUnit)
                    {
                        string roomAreaStr = room.Area.ToString();
                        double cool = room.CoolCharge;
                        double heat = room.HeatCharge;
                        string coolCharge = Math.Round(cool, 2).ToString();
                        string heatCharge = Math.Round(heat, 2).ToString();
                        // Example: with coolShowType 0 and a cooling load of 1234.567, the row
                        // shows "1234.57" for cooling and "--" for heating.
                        if (coolShowType == 1)
                        {
                            coolCharge = "--";
                        }
                        else if (coolShowType == 0)
                        {
                            heatCharge = "--";
                        }
                        else
                        {
                            coolCharge = Math.Round(cool, 2).ToString();
                            heatCharge = Math.Round(heat, 2).ToString();
                        }
                        string roomTypeStr = room.UnitFlag;
                        // A room with no type gets "--" in the type column too, so its row never
                        // matches a snapshot row, which requires the saved type to equal UnitFlag.
                        if (string.IsNullOrWhiteSpace(roomTypeStr))
                        {
                            roomTypeStr = "--";
                            coolCharge = "--";
                            heatCharge = "--";
                        }
                        //防止出现阳台没有负荷问题
                        if (room.strRoomName == "阳台")
                        {
                            coolCharge = "--";
                            heatCharge = "--";
                        }
                        // Cell order matches the snapshot subitem order used by SaveToListView and
                        // WriteBackProjectBurthen.
                        string[] values = new string[] { room.Num.ToString(),
                                                roomTypeStr,
                                                roomAreaStr,
                                                coolCharge,
                                                heatCharge };

                        this.Burthenkdgv.Rows.Add(values);
                        if (curLv != null)
                        {
                            // Row i of the grid is written from snapshot item i, which relies on
                            // the snapshot listing rooms in the same order as floor.AllRoomUnit;
                            // that holds when it was saved from this grid, so the match lands on
                            // the row just added.
                            for (int i = 0; i < curLv.Items.Count; i++)
                            {
                                if (curLv.Items[i].SubItems[0].Text == room.Num.ToString() && curLv.Items[i].SubItems[1].Text == room.UnitFlag)
                                {
                                    coolCharge = curLv.Items[i].SubItems[3].Text;
                                    heatCharge = curLv.Items[i].SubItems[4].Text;
                                    if (coolShowType == 1)
                                    {
                                        coolCharge = "--";
                                    }
                                    else if (coolShowType == 0)
                                    {
                                        heatCharge = "--";
                                    }
                                    else
                                    {
                                        coolCharge = curLv.Items[i].SubItems[3].Text;
                                        heatCharge = curLv.Items[i].SubItems[4].Text;
                                        // In show-both mode a "--" saved for a room falls back to
                                        // its rounded charge, so such rows show numbers once
                                        // restored from a snapshot.
                                        if (coolCharge == "--") { coolCharge = Math.Round(cool, 2).ToString(); }
                                        if (heatCharge == "--") { heatCharge = Math.Round(heat, 2).ToString(); }
                                    }
                                    this.Burthenkdgv.Rows[i].Cells[3].Value = coolCharge;
                                    this.Burthenkdgv.Rows[i].Cells[4].Value = heatCharge;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示房间负荷列表时有问题.", "提示");
                Common.Logger.Write("FrmBurthenModify创建计算后房间负荷列表时出现问题,CreateListView()." + ex.ToString());
            }
        }
        /// <summary>
        /// Saves the grid as a new snapshot under floorName, replacing any older one. It stops with
        /// a message, saving nothing, when a text box check has failed or any cell is blank.
        /// </summary>
        private void SaveToListView(string floorName)
        {
            try
            {
                // Blocking the save keeps the old snapshot for this floor, so unsaved grid edits
                // are lost when another floor is shown.
                if (!IsCoolCanOK) 
                { 
                    MessageBox.Show("修改的制冷负荷值超过范围.请重新调整！", "提示"); 
                    return; 
                }
                if (!IsHeatCanOK) 
                { 
                    MessageBox.Show("修改的制热负荷值超过范围.请重新调整！", "提示"); 
                    return;
                }
                ListView lv = new ListView();
                lv.View = View.Details;
                lv.BeginUpdate();
                for (int j = 0; j < this.Burthenkdgv.Columns.Count; j++)
                {
                    lv.Columns.Add(this.Burthenkdgv.Columns[j].HeaderText);
                }
                for (int i = 0; i < this.Burthenkdgv.Rows.Count; i++)
                {
                    // A cell whose Value is null throws here; the catch below shows a message and
                    // nothing is saved.
                    string roomNum = this.Burthenkdgv.Rows[i].Cells[0].Value.ToString();
                    string roomType = this.Burthenkdgv.Rows[i].Cells[1].Value.ToString();
                    string roomArea = this.Burthenkdgv.Rows[i].Cells[2].Value.ToString();
                    string coolCharge = this.Burthenkdgv.Rows[i].Cells[3].Value.ToString();
                    string heatCharge = this.Burthenkdgv.Rows[i].Cells[4].Value.ToString();
                    // The row number in the message is zero-based: the first grid row is reported
                    // as row 0.
                    if (string.IsNullOrWhiteSpace(roomNum) || string.IsNullOrWhiteSpace(roomType) ||
                        string.IsNullOrWhiteSpace(roomArea) || string.IsNullOrWhiteSpace(coolCharge) ||
                        string.IsNullOrWhiteSpace(heatCharge))
                    {
                        string msg = "第" + i.ToString() + "行中房间负荷值为空，请输入正确的负荷值.";
                        MessageBox.Show(msg, "提示");
                        return;
                    }
                    string name = roomNum;
                    // The room number is both the item's text and its key, and the key is used to
                    // look the item up while adding subitems.
                    lv.Items.Add(name, name, 0);
                    lv.Items[name].SubItems.Add(roomType);
                    double roomAreauble = Math.Round(Common.Utiltity.ConvertDouble(roomArea), 2);
                    lv.Items[name].SubItems.Add(roomAreauble.ToString());
                    // The hidden load is stored as "0" rather than "--", and CreateListView masks
                    // it to "--" again when the floor is shown.
                    if (coolShowType == 0)
                    {
                        lv.Items[name].SubItems.Add(coolCharge);
                        lv.Items[name].SubItems.Add("0");
                    }
                    else if (coolShowType == 1)
                    {
                        lv.Items[name].SubItems.Add("0");
                        lv.Items[name].SubItems.Add(heatCharge);
                    }
                    else
                    {
                        lv.Items[name].SubItems.Add(coolCharge);
                        lv.Items[name].SubItems.Add(heatCharge);
                    }
                }
                lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                lv.EndUpdate();
                // Replaced rather than merged, so the newest grid state for a floor is the only
                // one kept.
                if (ModifyProjBurthen.Keys.Contains(floorName))
                {
                    ModifyProjBurthen.Remove(floorName);
                }
                ModifyProjBurthen.Add(floorName, lv);
            }
            catch (Exception ex)
            {
                MessageBox.Show("切换系统显示房间负荷有问题.", "提示");
                string msg = "FrmBurthenModify自动保存房间负荷时出现问题.";
                Common.Logger.Write(msg + ex.ToString());
            }
        }
        /// <summary>
        /// Copies the text box values into the current row, cooling to cell 3 and heating to cell 4
        /// per coolShowType. Clicking the button takes focus from a text box, so its Leave check
        /// has run and may already have restored the old value.
        /// </summary>
        private void Modifykbtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Burthenkdgv.Rows.Count > 0)
                {
                    if (this.Burthenkdgv.CurrentRow == null)
                    {
                        return;
                    }
                    int index = 0;
                    DataGridViewRow rr = this.Burthenkdgv.CurrentRow;
                    index = rr.Index;
                    // Only the editable load is copied, so a disabled box cannot overwrite the
                    // hidden column.
                    if (coolShowType == 0)
                    {
                        this.Burthenkdgv.Rows[index].Cells[3].Value = Coolktbx.Text;
                    }
                    else if (coolShowType == 1)
                    {
                        this.Burthenkdgv.Rows[index].Cells[4].Value = Heatktbx.Text;
                    }
                    else
                    {
                        this.Burthenkdgv.Rows[index].Cells[3].Value = Coolktbx.Text;
                        this.Burthenkdgv.Rows[index].Cells[4].Value = Heatktbx.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("修改选中的房间信息时出错！", "提示");
                Common.Logger.Write("FrmBurthenModify快速选型界面上，修改所选中房间信息时出错误,ModifyRoomkbtn_Click()." + ex.ToString());
            }
        }
        /// <summary>
        /// Loads the current row's loads into the text boxes and records them as the values to
        /// restore after bad input. It uses CurrentRow, not the mouse position, which is why the
        /// constructor and floor change can call it with null arguments.
        /// </summary>
        private void Burthenkdgv_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.Burthenkdgv.Rows.Count > 0)
                {
                    if (this.Burthenkdgv.CurrentRow == null)
                    {
                        return;
                    }
                    int index = 0;
                    DataGridViewRow rr = this.Burthenkdgv.CurrentRow;
                    index = rr.Index;
                    Coolktbx.Text = Burthenkdgv.Rows[index].Cells[3].Value.ToString();
                    Heatktbx.Text = Burthenkdgv.Rows[index].Cells[4].Value.ToString();
                    // Example: a cooling cell of "--" fills the box with "--" and sets
                    // coolOldValue to 0; the load not shown in this mode is recorded as 0.
                    if (coolShowType == 0)
                    {
                        if (!string.IsNullOrWhiteSpace(Coolktbx.Text) && Coolktbx.Text != "--")
                        {
                            coolOldValue = Convert.ToSingle(Common.Utiltity.ConvertDouble(Coolktbx.Text));
                        }
                        else
                        {
                            coolOldValue = Convert.ToSingle(Common.Utiltity.ConvertDouble(0));
                        }
                        heatOldValue = Convert.ToSingle(Common.Utiltity.ConvertDouble(0));
                    }
                    else if (coolShowType == 1)
                    {
                        if (!string.IsNullOrWhiteSpace(Heatktbx.Text) && Heatktbx.Text != "--")
                        {
                            heatOldValue = Convert.ToSingle(Common.Utiltity.ConvertDouble(Heatktbx.Text));
                        }
                        else
                        {
                            heatOldValue = Convert.ToSingle(Common.Utiltity.ConvertDouble(0));
                        }
                        coolOldValue = Convert.ToSingle(Common.Utiltity.ConvertDouble(0));
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(Coolktbx.Text) || Coolktbx.Text == "--")
                        {
                            coolOldValue = Convert.ToSingle(Common.Utiltity.ConvertDouble(0));
                        }
                        else
                        {
                            coolOldValue = Convert.ToSingle(Common.Utiltity.ConvertDouble(Coolktbx.Text));
                        }
                        if (string.IsNullOrWhiteSpace(Heatktbx.Text) || Heatktbx.Text == "--")
                        {
                            heatOldValue = Convert.ToSingle(Common.Utiltity.ConvertDouble(0));
                        }
                        else
                        {
                            heatOldValue = Convert.ToSingle(Common.Utiltity.ConvertDouble(Heatktbx.Text));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("选中列表行数据时出错.", "提示");
                Common.Logger.Write("FrmBurthenModify修改房间负荷时,选中列表中一行数据时出错误,Burthenkdgv_MouseClick()." + ex.ToString());
            }
        }
        /// <summary>
        /// Checks the cooling text box when it loses focus, only when cooling is editable. Input is
        /// rejected in this order: characters other than digits and '.', then blank text, then a
        /// value that rounds to zero or below; each rejection restores coolOldValue.
        /// </summary>
        private void Coolktbx_Leave(object sender, EventArgs e)
        {
            try
            {
                if (coolShowType != 1)
                {
                    // A space or minus sign fails this check, so blank text with spaces and
                    // negative numbers are rejected here, not by the later checks.
                    if (!CheckAllNumber(Coolktbx.Text))
                    {
                        MessageBox.Show(Comm.Localization.GetShonMsg("1044"));
                        Coolktbx.Text = coolOldValue.ToString();
                        return;
                    }
                    else
                    {
                        // Only an empty string reaches this branch, because CheckAllNumber accepts
                        // an empty string.
                        if (string.IsNullOrWhiteSpace(Coolktbx.Text) || string.IsNullOrEmpty(Coolktbx.Text))
                        {
                            MessageBox.Show(Comm.Localization.GetShonMsg("1045"));
                            Coolktbx.Text = coolOldValue.ToString();
                            return;
                        }
                        // Example: "0.004" passes the character check but rounds to 0 and is
                        // rejected below; "12.345" becomes about 12.35.
                        coolModifyValue = (float)Math.Round(Common.Utiltity.ConvertDouble(Coolktbx.Text), 2);
                        if (coolModifyValue <= 0)
                        {
                            MessageBox.Show(Comm.Localization.GetShonMsg("1046"));
                            // Only this rejection clears the flag; it stays false after the old
                            // value is restored, until a later Leave accepts a positive value.
                            IsCoolCanOK = false;
                            Coolktbx.Text = coolOldValue.ToString();
                            return;
                        }
                        IsCoolCanOK = true;
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = "修改制冷负荷时有问题.";
                MessageBox.Show(msg, "提示");
                Common.Logger.Write("FrmBurthenModify房间负荷-修改制冷负荷时出现问题,Coolktbx_Leave()." + ex.ToString());
            }
        }
        /// <summary>
        /// Heating counterpart of Coolktbx_Leave, active whenever heating is editable (coolShowType
        /// not 0) and using its own message codes and flag.
        /// </summary>
        private void Heatktbx_Leave(object sender, EventArgs e)
        {
            try
            {
                if (coolShowType != 0)
                {
                    if (!CheckAllNumber(Heatktbx.Text))
                    {
                        MessageBox.Show(Comm.Localization.GetShonMsg("1047"));
                        Heatktbx.Text = heatOldValue.ToString();
                        return;
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(Heatktbx.Text) || string.IsNullOrEmpty(Heatktbx.Text))
                        {
                            MessageBox.Show(Comm.Localization.GetShonMsg("1048"));
                            Heatktbx.Text = heatOldValue.ToString();
                            return;
                        }
                        heatModifyValue = (float)Math.Round(Common.Utiltity.ConvertDouble(Heatktbx.Text), 2);
                        if (heatModifyValue <= 0)
                        {
                            MessageBox.Show(Comm.Localization.GetShonMsg("1049"));
                            IsHeatCanOK = false;
                            Heatktbx.Text = heatOldValue.ToString();
                            return;
                        }
                        IsHeatCanOK = true;
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = "修改制热负荷时有问题.";
                MessageBox.Show(msg, "提示");
                Common.Logger.Write("FrmBurthenModify房间负荷-修改制热负荷时出现问题,Heatktbx_Leave()." + ex.ToString());

            }
        }
        /// <summary>
        /// Returns true when every character is a digit or '.', and also for an empty string. It
        /// does not check the number of dots, so "1.2.3" passes.
        /// </summary>
        private bool CheckAllNumber(string strIndex)
        {
            try
            {
                // An empty string skips the loop and falls through to true; a null argument throws
                // here, is logged, and also ends with true.
                if (strIndex.Length > 0)
                {
                    char[] chArray = strIndex.ToCharArray();
                    foreach (char ch in chArray)
                    {
                        switch (ch)
                        {
                            case '1':
                            case '2':
                            case '3':
                            case '4':
                            case '5':
                            case '6':
                            case '7':
                            case '8':
                            case '9':
                            case '0':
                            case '.':
                                break;
                            default:
                                return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Write("FrmBurthenModify房间负荷-修改数字字符检查时出现问题,CheckAllNumber()." + ex.ToString());
            }
            return true;
        }
        /// <summary>
        /// Enables only the boxes for loads shown under coolShowType, so the Leave checks and the
        /// modify button act only on editable columns.
        /// </summary>
        private void setTextBox()
        {
            if (coolShowType == 0)
            {
                Coolktbx.Enabled = true;
                Heatktbx.Enabled = false;
            }
            else if (coolShowType == 1)
            {
                Coolktbx.Enabled = false;
                Heatktbx.Enabled = true;
            }
            else
            {
                Coolktbx.Enabled = true;
                Heatktbx.Enabled = true;
            }
        }
    }
}
