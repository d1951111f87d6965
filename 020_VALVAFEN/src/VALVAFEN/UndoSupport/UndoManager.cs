/*
 * Keeps undo history for one floor. Each recorded command goes on UndoList; Undo moves the newest
 * entry to RedoStack, and Redo moves it back. Adding a new command discards the redo history. Each
 * entry pairs a command with an optional handler: when the handler is present it performs the
 * change, otherwise the command's own Undo or Redo does.
 */
using System.Collections;

namespace VALVAFEN.UndoSupport
{
    /// <summary>
    /// 可撤销的操作
    /// </summary>
    public interface IUndoable
    {
        void Undo();
        void Redo();
    }

    /// <summary>
    /// 执行撤销与重做的一方（主窗口）：按命令的内容改回或重做图面
    /// </summary>
    public interface IUndoHandler
    {
        void Undo(UndoCommand cmd);
        void Redo(UndoCommand cmd);
    }

    /// <summary>
    /// 一个楼层的撤销重做记录：UndoList按先后保存可撤销的命令，撤销的命令压入RedoStack；
    /// 新加命令时清空RedoStack
    /// </summary>
    public class UndoManager
    {
        private ArrayList m_undoList = new ArrayList();
        private Stack m_redoStack = new Stack();

        /// <summary>
        /// These return the live collections, so changing them directly bypasses the redo clearing
        /// in AddUndoCommand.
        /// </summary>
        public ArrayList UndoList
        {
            get { return m_undoList; }
        }

        public Stack RedoStack
        {
            get { return m_redoStack; }
        }

        /// <summary>
        /// 记录一条命令；handler为空时由命令自己撤销重做
        /// </summary>
        public void AddUndoCommand(UndoCommand cmd, IUndoHandler undoHandler)
        {
            UndoInfo info = new UndoInfo();
            info.m_undoCommand = cmd;
            info.m_undoHandler = undoHandler;
            m_undoList.Add(info);
            // This keeps history linear: after undoing A and then adding B, A can no longer be
            // redone.
            m_redoStack.Clear();
        }

        public bool CanUndo()
        {
            return m_undoList.Count > 0;
        }

        public bool CanRedo()
        {
            return m_redoStack.Count > 0;
        }

        public void Undo()
        {
            // With empty history Undo and Redo do nothing instead of throwing.
            if (!CanUndo())
            {
                return;
            }
            // The end of the list is the newest entry, so the list works as a stack.
            UndoInfo info = (UndoInfo)m_undoList[m_undoList.Count - 1];
            // The entry is removed before the change runs, and it is pushed to redo only
            // afterwards, so a throwing handler loses it from both histories.
            m_undoList.RemoveAt(m_undoList.Count - 1);
            if (info.m_undoHandler != null)
            {
                info.m_undoHandler.Undo(info.m_undoCommand);
            }
            else
            {
                info.m_undoCommand.Undo();
            }
            m_redoStack.Push(info);
        }

        public void Redo()
        {
            if (!CanRedo())
            {
                return;
            }
            UndoInfo info = (UndoInfo)m_redoStack.Pop();
            if (info.m_undoHandler != null)
            {
                info.m_undoHandler.Redo(info.m_undoCommand);
            }
            else
            {
                info.m_undoCommand.Redo();
            }
            // Appending at the end makes the redone command the next Undo target.
            m_undoList.Add(info);
        }
    }
}
