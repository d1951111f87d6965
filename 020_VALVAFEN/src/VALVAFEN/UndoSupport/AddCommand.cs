/*
 * Undo record for an edit that can add and delete units and connection lines and also change other
 * data. SetUndoTarget captures the lists and the parent room. undoAddPerform reverses the edit and
 * redoAddPerform replays it, both through UndoCommonHelper against the given project and floor,
 * passing isMatching through by reference. The getters return fresh lists, so callers cannot
 * change the stored ones.
 */
using System;
using System.Collections.Generic;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using VALVAFEN.Project;
using GarsaLin.Common;
using VALVAFEN.Common;

namespace VALVAFEN.UndoSupport
{
    internal class AddCommand : UndoCommand
    {
        /// <summary>
        /// Parent room passed to UndoCommonHelper when units are added or deleted. It stays null
        /// when no room was given.
        /// </summary>
        private RoomUnit m_fatherRoom;
        private List<BaseUnit> m_beforeListUnit_add;
        private List<UndoConnectPoint> m_beforeListUndoCP_add;
        private List<UndoConnectPoint> m_beforeListUndoCP_del;
        private List<BaseUnit> m_beforeListUnit_del;
        private List<object> m_beforeData;

        public AddCommand()
        {
           
        }
        /// <summary>
        /// The lists are kept by reference, so later changes by the caller show up in undo and
        /// redo. The room is stored as the object read back from its XML serialization at the time
        /// of this call, not as the passed reference.
        /// </summary>
        public void SetUndoTarget(List<object> lstData, List<UndoConnectPoint> lstLineAdd, List<UndoConnectPoint> lstLineDelete, List<BaseUnit> unitAdd, List<BaseUnit> lstUnitDelete, RoomUnit room)
        {
            this.m_beforeData = lstData;
            this.m_beforeListUndoCP_add = lstLineAdd;
            this.m_beforeListUndoCP_del = lstLineDelete;
            this.m_beforeListUnit_add = unitAdd;
            this.m_beforeListUnit_del = lstUnitDelete;
            // A null room leaves any earlier snapshot in place.
            if (room != null)
            {
                string ele_serializer = SerializerHelper<RoomUnit>.XmlSerialize(room);
                this.m_fatherRoom = SerializerHelper<RoomUnit>.XmlDeserializeStr(ele_serializer);
            }
        }

        public void SetUndoTarget(List<object> lstData)
        {
            // Data-only form with no line or unit lists and no room, so undo and redo only reach
            // RestoreData.
            SetUndoTarget(lstData, null, null, null, null, null);
        }


        /// <summary>
        ///  记录之前添加的单元信息
        /// </summary>
        /// <returns></returns>
        public List<BaseUnit> GetBeforeUnits_Add()
        {
            List<BaseUnit> lstAUnit = new List<BaseUnit>();
            // A null list yields an empty result rather than null.
            if (m_beforeListUnit_add != null)
            {
                lstAUnit.AddRange(m_beforeListUnit_add);
            }
            return lstAUnit;
        }   

        /// <summary>
        /// 记录之前刪除的单元信息
        /// </summary>
        /// <returns></returns>
        public List<BaseUnit> GetBeforeUnits_Del()
        {
            List<BaseUnit> lstAUnit = new List<BaseUnit>();
            if (m_beforeListUnit_del != null)
            {
                lstAUnit.AddRange(m_beforeListUnit_del);
            }
            return lstAUnit;
        }

        /// <summary>
        /// 记录之前添加的连接线信息
        /// </summary>
        /// <returns></returns>
        public List<UndoConnectPoint> GetUndoConnectLine()
        {
            List<UndoConnectPoint> lstUnitLine = new List<UndoConnectPoint>();
            if (m_beforeListUndoCP_add != null)
            {
                // Added lines come first, then deleted ones, in one combined list.
                lstUnitLine.AddRange(m_beforeListUndoCP_add);
            }
            if (m_beforeListUndoCP_del != null)
            {
                lstUnitLine.AddRange(m_beforeListUndoCP_del);
            }
            return lstUnitLine;
        }

        public void undoAddPerform(AddCommand UndoCmd, ProjectInfo proj, Floor floor, ref bool isMatching)
        {
            try
            {
                // Undo order: remove added lines, remove added units, put deleted units back,
                // restore data, then put deleted lines back. Added lines therefore go before any
                // unit removal, and deleted lines return last.
                if (m_beforeListUndoCP_add != null && m_beforeListUndoCP_add.Count > 0)
                {
                    UndoCommonHelper.DeleteLines(m_beforeListUndoCP_add, proj, floor);
                }
                if (m_beforeListUnit_add != null && m_beforeListUnit_add.Count > 0)
                {
                    UndoCommonHelper.DeleteUnit(proj, floor, m_beforeListUnit_add, m_fatherRoom, ref isMatching);
                }
                if (m_beforeListUnit_del != null && m_beforeListUnit_del.Count > 0)
                {
                    UndoCommonHelper.AddUnit(proj, floor, m_beforeListUnit_del, m_fatherRoom, ref isMatching);
                }
                if (m_beforeData != null && m_beforeData.Count > 0)
                {
                    UndoCommonHelper.RestoreData(m_beforeData, proj, floor);
                }
                if (m_beforeListUndoCP_del != null)
                {
                    UndoCommonHelper.AddLines(m_beforeListUndoCP_del, proj, floor);
                }
            }
            catch(Exception e)
            {
                // Exceptions are only logged, so a failing step skips the remaining steps and
                // leaves the floor partly restored.
                Logger.Write("撤销重做Add撤销命令过程出现问题,undoAddPerform()." + e.ToString() + Environment.NewLine + e.StackTrace);
            }
       }

        public void redoAddPerform(AddCommand RedoCmd, ProjectInfo mproj, Floor floor, ref bool isMatching)
        {

            try
            {
                // Redo runs the reverse path: remove the deleted lines, remove the deleted units,
                // restore data, add the added units, then add the added lines.
                if (m_beforeListUndoCP_del != null && m_beforeListUndoCP_del.Count > 0)
                {
                    UndoCommonHelper.DeleteLines(m_beforeListUndoCP_del, mproj, floor);
                }
                if (m_beforeListUnit_del != null && m_beforeListUnit_del.Count > 0)
                {
                    UndoCommonHelper.DeleteUnit(mproj, floor, m_beforeListUnit_del, m_fatherRoom, ref isMatching);
                }
                // Unlike undo, this runs RestoreData for an empty list too, as long as it is not
                // null.
                if (m_beforeData != null)
                {
                    UndoCommonHelper.RestoreData(m_beforeData, mproj, floor);
                }
                if (m_beforeListUnit_add != null && m_beforeListUnit_add.Count > 0)
                {
                    UndoCommonHelper.AddUnit(mproj, floor, m_beforeListUnit_add, m_fatherRoom, ref isMatching);
                }
                if (m_beforeListUndoCP_add != null)
                {
                    UndoCommonHelper.AddLines(m_beforeListUndoCP_add, mproj, floor);
                }
            }
            catch (Exception e)
            {
                Logger.Write("撤销重做Add重做命令过程出现问题,redoAddPerform()." + e.ToString() + Environment.NewLine + e.StackTrace);
            }
       }
    }
}
