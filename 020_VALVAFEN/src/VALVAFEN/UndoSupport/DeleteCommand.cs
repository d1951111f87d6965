/*
 * Undo record for deleting units and connection lines. SetUndoTarget stores the deleted units and
 * lines and a snapshot of the parent room. UndoDeletePerform adds the lines and then the units
 * back, and RedoDeletePerform deletes them again in that same order. Both go through
 * UndoCommonHelper with isMatching passed by reference.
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
    internal class DeleteCommand:UndoCommand
    {
        ODACUnit m_beforeODAC;
        //存储删除之前对应的父RoomUnit信息
        private RoomUnit m_fatherRoom;
        private List<BaseUnit> m_beforeListUnit_Del;
        private List<UndoConnectPoint> m_beforeListUndoCP_Del;
        private List<object> m_beforeData;

        public DeleteCommand()
        {
     
        }

        /// <summary>
        /// The lists are kept by reference. The room is stored as the object read back from its XML
        /// serialization at the time of this call, not as the passed reference, and a null room
        /// leaves m_fatherRoom unchanged.
        /// </summary>
        public void SetUndoTarget(List<object> lstData, List<UndoConnectPoint> lstLineDel, List<BaseUnit> unitDel, RoomUnit room)
        {
            this.m_beforeData = lstData;
            this.m_beforeListUndoCP_Del = lstLineDel;
            this.m_beforeListUnit_Del = unitDel;
            if (room != null)
            {
                string ele_serializer = SerializerHelper<RoomUnit>.XmlSerialize(room);
                this.m_fatherRoom = SerializerHelper<RoomUnit>.XmlDeserializeStr(ele_serializer);
            }
        }
        
        public DeleteCommand(RoomUnit room,ODACUnit ODAC)
        {
            // This constructor keeps the given room reference itself, without the XML round trip
            // that SetUndoTarget uses.
            this.m_fatherRoom = room;
            this.m_beforeODAC = ODAC;
        }

        /// <summary>
        /// Returns the stored list itself, which may be null, while GetUndoConnectLine always
        /// returns a new, possibly empty list.
        /// </summary>
        public List<BaseUnit> GetBeforeUnit()
        {
            return m_beforeListUnit_Del;
        }
        public List<UndoConnectPoint> GetUndoConnectLine()
        {
            List<UndoConnectPoint> lstUCP = new List<UndoConnectPoint>();
            if (m_beforeListUndoCP_Del != null)
            {
                lstUCP.AddRange(m_beforeListUndoCP_Del);
            }
            return lstUCP;
        }

        public void UndoDeletePerform(DeleteCommand delCmd, ProjectInfo project, Floor floor, ref bool isMatching)
        {
            try
            {
                // Lines are restored even when their list is empty, but units only for a non-empty
                // list. A failure is only logged and skips the later step.
                if (m_beforeListUndoCP_Del != null)
                {
                    UndoCommonHelper.AddLines(m_beforeListUndoCP_Del, project, floor);
                }
                if (m_beforeListUnit_Del != null && m_beforeListUnit_Del.Count > 0)
                {
                    UndoCommonHelper.AddUnit(project, floor, m_beforeListUnit_Del, m_fatherRoom, ref isMatching);
                }
            }
            catch(Exception e)
            {
                Logger.Write("撤销重做Delete撤销命令行实现时异常,UndoDeletePerform()." + e.ToString() + Environment.NewLine + e.StackTrace);
            }
        }
        public void RedoDeletePerform(DeleteCommand delCmd, ProjectInfo project, Floor floor, ref bool isMatching)
        {
            try
            {
                if (m_beforeListUndoCP_Del != null)
                {
                    UndoCommonHelper.DeleteLines(m_beforeListUndoCP_Del, project, floor);
                }
                if (m_beforeListUnit_Del != null && m_beforeListUnit_Del.Count > 0)
                {
                    UndoCommonHelper.DeleteUnit(project, floor, m_beforeListUnit_Del, m_fatherRoom, ref isMatching);
                }
            }
            catch(Exception e)
            {
                Logger.Write("撤销重做Delete重做命令行实现时异常,RedoDeletePerform()." + e.ToString() + Environment.NewLine + e.StackTrace);
            }
        }
    }
}
