/*
 * Accordion-style room group button inside FrmMain's RoomPanel, where Tag 1 marks a button stacked
 * from the top and Tag 0 one anchored at the bottom. Clicking a top button sends every later top
 * button to the bottom. Clicking a bottom button brings every earlier bottom button, and itself,
 * back to the top. Only the panel keyed by the clicked button's text stays visible.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using VALVAFEN;
using VALVAFEN.Common;
using GarsaLin.UIUtil;


namespace VALVAFEN.UIUtil
{
    public class RoomButton : Button
    {
        private FrmMain instane = null;
        private int iButtonH = 30;//默认为30

        #region 构造
        public RoomButton(string text, FrmMain Instance, int index)
        {
            this.Font = new System.Drawing.Font("Arial", 10F);   
            this.BackColor = System.Drawing.Color.Transparent;
            this.instane = Instance;
            this.Text = text;
            this.Tag = 1;
            this.Size = new System.Drawing.Size(208, this.iButtonH);

            int w = 0;
            // Buttons stack from y 0 in steps of iButtonH, so index 3 with a height of 30 sits at
            // y 60.
            int h = (index - 1) * this.iButtonH;
            this.Location = new System.Drawing.Point(w, h);

            this.Click += new EventHandler(this.btnClick_Event);
        }
        #endregion

        private void btnClick_Event(object sender, EventArgs e)
        {
            instane.strCurrChooseRoomGroup = this.Text;
            // This button's position in FrmMain's button table. Every move below compares entry
            // positions against it.
            int index = (int)instane.btnHashRoom[this];

            if (instane.btnHashRoom.Count != 0)
            {
                foreach (object o in instane.btnHashRoom)
                {
                    DictionaryEntry entry = (DictionaryEntry)o;
                    if ((int)this.Tag == 1)
                    {
                        if ((int)entry.Value > index && (int)(entry.Key as Button).Tag == 1)
                        {
                            // Later buttons fill the bottom in index order. With 4 buttons in a
                            // 300-pixel panel, index 3 goes to 300 - 2*30 = 240 and index 4 to
                            // 270.
                            int hDown = instane.RoomPanel.ClientSize.Height - (instane.btnHashRoom.Count - (int)entry.Value + 1) * iButtonH;
                            
                            (entry.Key as Button).Location = new System.Drawing.Point(0, hDown);
                            (entry.Key as Button).Tag = 0;
                            (entry.Key as Button).Anchor = AnchorStyles.Bottom;
                            this.Refresh();
                        }
                    }
                    else if ((int)this.Tag == 0)
                    {
                        if ((int)entry.Value < index && (int)(entry.Key as Button).Tag == 0)
                        {
                            int hTop = ((int)entry.Value - 1) * iButtonH;
                            (entry.Key as Button).Location = new System.Drawing.Point(0, hTop);
                            (entry.Key as Button).Tag = 1;
                            (entry.Key as Button).Anchor = AnchorStyles.Top;
                            this.Refresh();
                        }
                    }
                }
            }
            // The loops above never move the clicked button, since its own position equals index
            // and fails both comparisons. So a bottom button is moved back to its top slot here.
            if ((int)this.Tag == 0)
            {   
                 int hTop = (index - 1) * iButtonH;
                this.Location = new System.Drawing.Point(0, hTop);
                this.Tag = 1;
                this.Anchor = AnchorStyles.Top;
            }

            
            foreach (object o in instane.panelHashRoom)
            {
                DictionaryEntry entry = (DictionaryEntry)o;
                if ((string)entry.Key == this.Text)
                {
                    (entry.Value as Panel).Visible = true;
                }
                else
                {
                    (entry.Value as Panel).Visible = false;
                }
            }
        }
    }
}
