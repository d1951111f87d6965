/*
 * Prepares the project-setting form and keeps its inputs in step with the current floor. On load
 * it binds the lookup lists in order (function type, units, main series, building type, unit
 * label), then fills the form for one of three cases: editing a floor, a new project, or a new
 * floor. Later handlers react to input: Enter in a contact combo copies that contact's details
 * into its text boxes, and a function-type change rebinds the series and building-type lists. The
 * cooling-method radio buttons and the allocation rate write straight into the shared _CurrFloor.
 */
using System;
using System.Windows.Forms;
using System.Data;
using VALVAFEN.Project;
using VALVAFEN.UIUtil;
using VALVAFEN.ControlEx;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.Room;
using GarsaLin.UIUtil;
using VALVAFEN.Forms;


namespace VALVAFEN.Forms
{
    public partial class FrmProjectSetting : MyForm
    {
        #region 初始化画面
        #region 窗口加载
        /// <summary>
        /// 窗口加载
        /// </summary>
        private void FrmProjectSetting_Load(object sender, EventArgs e)
        {
            // Mono binds no list on a detached page once it is attached again (.NET does): the
            // pages get the form's binding context before their lists are bound
            tp1.BindingContext = tp2.BindingContext = tp3.BindingContext = this.BindingContext;
            BindFunType();

            UintSetting();

            // Series start bound for function type 1; cmbFunType_SelectedValueChanged rebinds them
            // with whatever type the user picks.
            BindMainSeries(1);
            BindBuildingType(false);
            BindUnitLabel();

            // Edit mode loads the existing project and floor and locks the main series,
            // new-project mode starts blank, and otherwise a floor is being added and the
            // last-step button is hidden.
            if (IsEdit)
            {
                InitData(project, CurrFloor);

                //不能选主机系列
                EnlableMainSeries();
            }
            else if (IsNewProject)
            {
                InitNewProject();

            }
            else
            {
                InitNewFloor();

                btnlast.Visible = false;
            }
        }

        /// <summary>
        /// 客户KeyDown事件
        /// </summary>
        private void cmbExp_Cus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                // Looks the contact up by trimmed text; when no row matches, the detail boxes keep
                // whatever they already held.
                DataRow row = ComboBoxBase.GetInfoByName(cmbExp_Cus.ComboBoxType, cmbExp_Cus.Text.Trim());

                if (row != null)
                {
                    txt_C_Position.Text = row["POSITION"].ToString();
                    txt_C_Company.Text = row["COMPANY"].ToString();
                    txt_C_Address.Text = row["ADDRESS"].ToString();
                    txt_C_Tel.Text = row["TEL"].ToString();
                    txt_C_Fax.Text = row["FAX"].ToString();
                }

                // Focus moves to the next control whether or not a contact was found.
                SendKeys.Send("{Tab}");
            }
        }
        private void cmbExp_Designer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                DataRow row = ComboBoxBase.GetInfoByName(cmbExp_Designer.ComboBoxType, cmbExp_Designer.Text.Trim());

                if (row != null)
                {
                    txt_D_Position.Text = row["POSITION"].ToString();
                    txt_D_Company.Text = row["COMPANY"].ToString();
                    txt_D_Address.Text = row["ADDRESS"].ToString();
                    txt_D_Tel.Text = row["TEL"].ToString();
                    txt_D_Fax.Text = row["FAX"].ToString();
                }

                SendKeys.Send("{Tab}");


            }
        }
       
        private void cmbFunType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignores changes until the combo has a ValueMember, so a value change raised while
            // the list is being set up does not touch funtype.
            if (string.IsNullOrEmpty(this.cmbFunType.ValueMember))
            {
                return;
            }
            if (this.cmbFunType.SelectedValue != null)
            {
                this.funtype = Utiltity.ConvertInt(this.cmbFunType.SelectedValue);
               // Function type 4 enables the building type; the water-type group is shown only
               // when creating a project or floor, and any other type hides it.
               if ( this.funtype == 4)
               {
                   if (IsNewProject || IsNewFloor)
                   {
                       grbWaterType.Enabled = true;
                       grbWaterType.Visible = true;
                   }
                   kcb_BuildingType.Enabled = true;
                   lblBuildingType.Enabled = true;
                }
                else
                {
                    kcb_BuildingType.Enabled = false;
                    grbWaterType.Visible = false;
                }
                BindMainSeries(this.funtype);
                // Passes true only for type 4, so the building-type list is bound to match the
                // enable state set above.
                BindBuildingType(this.funtype == 4);
            }
        }
        #endregion

        private void txtOutDBT_Cool_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 制冷焓差法计算装机容量
        /// </summary>      
        private void rbtTotalQuantity_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtTotalQuantity.Checked)
            {
                this.rbtShowHeatQuantity.Checked = false;
            }
            // Maps the buttons to a code: 1 when show-heat is checked, 0 when only total is
            // checked, -1 when neither is.
            _CurrFloor.CoolCalType = this.rbtShowHeatQuantity.Checked ? 1 : this.rbtTotalQuantity.Checked ? 0 : -1;
        }

        /// <summary>
        /// 制冷焓差法计算装机容量
        /// </summary>      
        private void rbtShowHeatQuantity_CheckedChanged(object sender, EventArgs e)
        {
            // As in the total-quantity handler, a checked total button clears show-heat, so either
            // handler writes the same CoolCalType.
            if (rbtTotalQuantity.Checked)
            {
                this.rbtShowHeatQuantity.Checked = false;
            }
            _CurrFloor.CoolCalType = this.rbtShowHeatQuantity.Checked ? 1 : this.rbtTotalQuantity.Checked ? 0 : -1;

        }

        /// <summary>
        /// 配置率值改变
        /// </summary>      
        private void txt_AllocationRate_ValueChanged(object sender, EventArgs e)
        {

            // The box holds a percentage, stored as a fraction: 110 becomes 1.1, which is then
            // copied to every ODU view on the floor.
            _CurrFloor.AllocationRate = VALVAFEN.Common.Utiltity.ConvertDouble(txt_AllocationRate.Value)/100;

            foreach (View_ODUS view_ODUS in _CurrFloor.ViewODUSList)
            {
                view_ODUS.CapacityPercent = _CurrFloor.AllocationRate;
            }
        }

        private void rbt_Manual_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps manual as the opposite of auto; CheckedChanged fires only on a real change, so
            // setting it here does not loop.
            if (rbt_Auto.Checked)
            {
                rbt_Manual.Checked = false;
            }
            else
            {
                rbt_Manual.Checked = true;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; the base class is disposed
            // either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
