/*
 * Keeps the current project's material lists in a shared static list. It also builds one
 * detail-view ListView of room loads per floor and stores it in a caller-owned dictionary keyed by
 * floor name.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.Room;

namespace VALVAFEN.Project
{
    /// <summary>
    /// 负荷和材料列表的数据
    /// </summary>
    public class ListViewMag
    {
        /// <summary>
        /// 当前工程各系统的材料清单
        /// </summary>
        public static List<Material> materialInfo = new List<Material>();

        /// <summary>
        /// 打开工程后，把工程中保存的材料清单读入 materialInfo
        /// </summary>
        public static void ChangeTypeReadMaterials(List<Material> materias)
        {
            // Clearing first replaces the list instead of appending to it. A null argument throws
            // in AddRange only after the old entries are gone.
            materialInfo.Clear();
            materialInfo.AddRange(materias);
        }

        /// <summary>
        /// 为每个楼层建立计算负荷的列表，以楼层名称为键；每行依次为房间编号、制冷负荷、制热负荷
        /// </summary>
        public static void CreateBurthenListView(ProjectInfo project, Dictionary<string, ListView> dictBurthen)
        {
            foreach (Floor floor in project.AllFloor)
            {
                ListView lv = new ListView();
                lv.View = View.Details;
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    string name = room.Num.ToString();
                    // The room number is used as both the item key and its text, with image index
                    // 0.
                    ListViewItem item = lv.Items.Add(name, name, 0);
                    item.SubItems.Add(room.CoolBurthen.ToString());
                    item.SubItems.Add(room.HeatBurthen.ToString());
                }
                // Indexer assignment overwrites, so two floors with the same name leave only the
                // later floor's list view.
                dictBurthen[floor.FloorName] = lv;
            }
        }
    }
}
