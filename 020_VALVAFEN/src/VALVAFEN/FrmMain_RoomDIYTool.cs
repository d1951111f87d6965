/*
 * Builds the left-hand room toolbox: one RoomButton per group name ("建筑结构" for room shapes, "我的户型"
 * for saved templates) and a panel per group holding a ListView of draggable items.
 * ToolBox_LoadRoom clears the group state and creates the buttons, recording button-to-index and
 * name-to-index maps. It then calls CreatePanelRoom, which builds the two ListViews through
 * RoomBindLVSelect and TempletBindLVSelect. The panels are stacked below the buttons by their
 * index, and every panel except the last group's starts hidden. The PaintRoom overload forwards
 * drawing to the currently chosen floor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.Project;
using System.Drawing;
using VALVAFEN.Room;
using AlteVan;
using Keys = System.Windows.Forms.Keys;
using VALVAFEN.UIUtil;
using VALVAFEN.ModelView;
using VALVAFEN.UndoSupport;
using VALVAFENServer;
using System.Net.NetworkInformation;
using System.Management;
using VALVAFEN.Common;
using System.IO.Compression;
using System.ServiceModel;
using System.Security.Cryptography;
using Localization = VALVAFEN.Comm.Localization;

namespace VALVAFEN
{
    public partial class FrmMain
    {
        #region      初始化原有房间自定义工具
        /// <summary>
        /// 房间列表控件
        /// </summary>
        public Panel RoomPanel
        {
            get
            {
                return pnl_Room;
            }
        }
        /// <summary>
        /// 初始化左侧Toolbox栏的几种基本选项
        ///     画图控件库中定义了一些基本图元，组织方式如下:
        ///           1, 每个大类别有一个Button，点击第一个Button可以折叠所有其他Button
        ///           2, 第二类Button被点击后，在Button最上方会出现一个ListView，即图元列表
        /// </summary>
        private void ToolBox_LoadRoom()
        {
            try
            {
                // All four collections and the panel's controls are cleared first, so a repeated
                // call rebuilds the toolbox from scratch instead of appending to it.
                nameArrRoom.Clear();
                panelHashRoom.Clear();
                btnHashRoom.Clear();
                name_IndexRoom.Clear();
                pnl_Room.Controls.Clear();

                nameArrRoom.Add("建筑结构");
                nameArrRoom.Add("我的户型");

                //初始化图元工具栏
                for (int x = 1; x < nameArrRoom.Count + 1; x++)//绑定建筑结构房间中的各种形状，添加到房间列表hash中
                {
                    RoomButton rbtn = new RoomButton((string)nameArrRoom[x - 1], this, x);//生成按钮，nameArr[x - 1]为按钮上显示的文本，this为按钮的父类

                    //在建筑结构房间工具最上方添加按钮,点击按钮后展开的listview（参考bindlview（））

                    pnl_Room.Controls.Add(rbtn);

                    if (!btnHashRoom.ContainsKey(rbtn))//每个按钮备份一份
                    {
                        btnHashRoom.Add(rbtn, x);                       
                        name_IndexRoom.Add((string)nameArrRoom[x - 1], x);
                        // This assignment happens on every iteration, so after the loop it holds
                        // the last group name added.
                        strCurrChooseRoomGroup = (string)nameArrRoom[x - 1];//为按钮

                    }
                }
                //用x的值来存储建筑结构中的各个形状
                
                //初始化建筑结构房间形状图元代码
                panelHashRoom = CreatePanelRoom();

                //绑定控件大小、位置，添加到面板上
                foreach (DictionaryEntry de in panelHashRoom)//循环建筑格式房间中的各种形状
                {
                    Panel pnlBind = (Panel)de.Value;
                    string tName = (string)de.Key;
                    // The lookup requires every Hashtable key to be a name in name_IndexRoom; a
                    // missing key casts null to int and throws.
                    int AllIndex = (int)name_IndexRoom[tName];
                    int NameCount = name_IndexRoom.Count;
                    int Interval = 30;
                    // Each button takes 30 px. A panel starts at index times 30, and its height is
                    // the client height minus 30 px per group. Example: client height 600 and two
                    // groups give height 540, with panels at y 30 and y 60.
                    int Height = pnl_Room.ClientSize.Height - NameCount * Interval;
                    pnlBind.Size = new Size(208, Height);
                    int y = AllIndex * Interval;
                    pnlBind.Location = new Point(0, y);
                    pnlBind.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;//控件附着某边 加载完后点击房间控件，才会显示之前的报错
                    // Only the panel whose index equals the group count (the last group) starts
                    // visible.
                    if (AllIndex < name_IndexRoom.Count)
                    {
                        pnlBind.Visible = false;
                    }
                    pnl_Room.Controls.Add(pnlBind);
                    pnl_Room.Dock = DockStyle.Fill;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("4000"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中初始化样板间列表视图时出现问题,ToolBox_LoadRoom()." + ex.ToString());
            }
        }
        /// <summary>
        ///     定义了各种可绘制的控件，以hash方式保存，以利于展开和收起。参看ToolBox_LoadRoom()的注释
        /// </summary>
        private Hashtable CreatePanelRoom()
        {
            try
            {
                // Keys must match the names added in ToolBox_LoadRoom exactly, because the layout
                // loop finds each panel's index by its key.
                Hashtable table = new Hashtable();
                Panel pnl = new Panel();//方形pnl，绑定多种块图片的组合

                //创建建筑结构中的各种形状  
                ListView lvSel = RoomBindLVSelect();//房间工具条，例如矩形房间和L形房间
                pnl.Controls.Add(lvSel);
                lvSel.Dock = DockStyle.Fill;
                table.Add("建筑结构", pnl);

                Panel pnlTemplet = new Panel();//样板间（我的户型）
                ListView lvTemplet = TempletBindLVSelect();
                pnlTemplet.Controls.Add(lvTemplet);
                table.Add("我的户型", pnlTemplet);
                return table;//返回建筑房间的列表
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("4000"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中初始化样板间列表视图时出现问题,CreatePanelRoom()." + ex.ToString());
                return null;
            }
        }
        /// <summary>
        ///     将select工具添加到绘图工具区
        /// </summary>
        private ListView RoomBindLVSelect()
        {
            try
            {
                // Clearing ilSelect restarts image indices at 0, which the hard-coded ImageIndex
                // values below depend on: door 0, window 1, rectangle 2, L shapes 3–6, triangles
                // 7–10.
                ilSelect.Images.Clear();

                ListView lvSelect = new ListView();
                lvSelect.View = View.LargeIcon;
                lvSelect.Dock = DockStyle.Fill;
                lvSelect.Scrollable = true;
                lvSelect.LargeImageList = ilSelect;
                lvSelect.MultiSelect = false;
                lvSelect.ShowItemToolTips = true;
                lvSelect.ForeColor = Color.FromArgb(98, 98, 98);
                lvSelect.Font = new Font("微软雅黑", 9F);
                // The shape list and the template list share one ItemDrag handler.
                lvSelect.ItemDrag += new ItemDragEventHandler(lvSelect_ItemDrag);

                
                //添加控件图标门image
                ListViewItem lvi_door = new ListViewItem();
                Image img_door = ImgUtil.GetDoorImg();
                ilSelect.Images.Add(img_door);
                lvi_door.ImageIndex = 0;
                lvi_door.Text = "门";
                lvi_door.ToolTipText = lvi_door.Text;
                lvSelect.Items.Add(lvi_door);
                
                //添加控件图标窗image
                ListViewItem lvi_window = new ListViewItem();
                Image img_window = ImgUtil.GetWindowImg();
                ilSelect.Images.Add(img_window);
                lvi_window.ImageIndex = 1;
                lvi_window.Text = "窗";
                lvi_window.ToolTipText = lvi_window.Text;
                lvSelect.Items.Add(lvi_window);

                //矩形房间image
                ListViewItem lviRect = new ListViewItem();
                Image imgRect = ImgUtil.GetImgByRoomType(RoomTypeEnum.Rectangle, 0);
                ilSelect.Images.Add(imgRect);
                lviRect.ImageIndex = 2;
                lviRect.Text = "矩形房间";
                lviRect.ToolTipText = lviRect.Text;
                lvSelect.Items.Add(lviRect);

                //L形房间imgae
                for (int i = 0; i < 4; i++)
                {
                    Image imgLForm = ImgUtil.GetImgByRoomType(RoomTypeEnum.LForm, i + 1);
                    ilSelect.Images.Add(imgLForm);
                    ListViewItem lviLForm = new ListViewItem();
                    lviLForm.ImageIndex = i + 3;
                    lviLForm.Text = "L形房间" + (i + 1).ToString();
                    lviLForm.ToolTipText = lviLForm.Text;
                    lvSelect.Items.Add(lviLForm);
                }
                for (int i = 0; i < 4; i++)
                {
                    Image imgTriAngle = ImgUtil.GetImgByRoomType(RoomTypeEnum.Triangle, i + 1);
                    ilSelect.Images.Add(imgTriAngle);
                    ListViewItem lviTriAngle = new ListViewItem();
                    lviTriAngle.ImageIndex = i + 7;
                    lviTriAngle.Text = "三角形房间" + (i + 1).ToString();
                    lviTriAngle.ToolTipText = lviTriAngle.Text;
                    lvSelect.Items.Add(lviTriAngle);
                }
                return lvSelect;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("4001"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中初始化房间模块时出现问题,RoomBindLVSelect()." + ex.ToString());
                return null;
            }

        }
        /// <summary>
        ///  将Templet工具添加到绘图工具区
        /// </summary>
        private ListView TempletBindLVSelect()
        {
            try
            {
                // Each call creates a new 50x50 ImageList, so template image indices start at 0
                // independently of ilSelect.
                ImageList imgTempList = new ImageList();
                imgTempList.Images.Clear();
                imgTempList.ImageSize = new Size(50, 50);

                //获取样板间列表
                List<string> lstTmplt = FileMag.GetTempletFiles();

                ListView lvSelect = new ListView();//样板间内容视图模块
                lvSelect.Clear();
                lvSelect.View = View.LargeIcon;
                lvSelect.Dock = DockStyle.Fill;
                lvSelect.Scrollable = true;
                lvSelect.LargeImageList = imgTempList;
                lvSelect.MultiSelect = false;
                lvSelect.ShowItemToolTips = true;
                lvSelect.ForeColor = Color.FromArgb(98, 98, 98);
                lvSelect.Font = new Font("微软雅黑", 9F);
                lvSelect.ItemDrag += new ItemDragEventHandler(lvSelect_ItemDrag);
                // Only the template list gets the delete context menu and the MouseDown handler.
                lvSelect.ContextMenuStrip = kcmDelTemplet;
                lvSelect.MouseDown += new MouseEventHandler(lvSelect_MouseDown);
                
                for (int i = 0; i < lstTmplt.Count; i++)
                {
                    // The display name is the file name without its last five characters;
                    // "abcdefgh" becomes "abc". A name shorter than five characters throws, and
                    // the catch below handles it.
                    string strShow = (lstTmplt[i]).Remove((lstTmplt[i]).Length - 5);
                    Image tmpImg = FileMag.GetImgByTemplet(strShow);
                    // Templates with no image are left out, so items and images stay paired: each
                    // ImageIndex is the count minus one, pointing at the image just added.
                    if (tmpImg != null)
                    {

                        imgTempList.Images.Add(tmpImg);

                        ListViewItem lvi = new ListViewItem();
                        lvi.ImageIndex = imgTempList.Images.Count - 1;
                        lvi.Text = strShow;
                        lvi.ToolTipText = lvi.Text;
                        lvSelect.Items.Add(lvi);
                    }
                    else
                    {
                        continue;
                    }
                }
                return lvSelect;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("4002"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中显示区域绑定样板间时出现问题,TempletBindLVSelect()." + ex.ToString());
                return null;
            }

        }

        /// <summary>
        /// 重载绘制函数,绘制当前楼层的所有房间，不显示选框。
        /// </summary>
        /// <param name="g"></param>
        private void PaintRoom(Graphics g, bool tfPaintAll=true)
        {
            // Uses currChooseFloor, so this draws whatever floor is currently chosen.
            PaintRoom(currChooseFloor, g, tfPaintAll);
        }
        #endregion
    }
}
