/*
 * Dialog that edits the water heater type of View_Common.CurrentFloor as a single integer. Load
 * shows the stored value in the check boxes, OK encodes the boxes and writes the result to the
 * floor before closing, and Cancel closes without writing.
 */
using System;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.ModelView;

namespace GarsaLin.Forms
{
    public partial class FrmWaterType : MyForm
    {
        public int WaterType=0;
        public FrmWaterType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// chkAC starts checked and disabled, so only the other two boxes decide the value: hot
        /// water and floor together give 3, hot water alone 1, floor alone 2, and neither gives 0.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            if(chkAC.Checked && chkWater.Checked&&chkFloor.Checked)
                WaterType=3;
            else if(chkAC.Checked && chkWater.Checked)
                WaterType=1;
            else if(chkAC.Checked && chkFloor.Checked)
                WaterType = 2;
            else
                WaterType = 0;

            VALVAFEN.ModelView.View_Common.CurrentFloor.WaterHeaterType = WaterType;
            this.Close();
        }

        private void FrmWaterType_Load(object sender, EventArgs e)
        {
            // Values other than 1, 2 or 3 leave the boxes at their designer defaults.
            WaterType = VALVAFEN.ModelView.View_Common.CurrentFloor.WaterHeaterType;

            if (WaterType == 3)
            {
                chkAC.Checked = true;
                chkFloor.Checked = true;
                chkWater.Checked = true;
            }

            else if (WaterType == 2)
            {
                chkAC.Checked = true;
                chkFloor.Checked = true;
            }
                
            else if (WaterType == 1)
            {
                chkAC.Checked = true;
                chkWater.Checked = true;
            }
            
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
