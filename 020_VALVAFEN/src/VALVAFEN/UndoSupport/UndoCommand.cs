/*
 * Base undo command; Undo and Redo do nothing unless a subclass overrides them.
 */
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using GarsaLin.Common;

namespace VALVAFEN.UndoSupport
{
    public abstract class UndoCommand:IUndoable
    {
        public virtual void Undo()
		{
		}

		public virtual void Redo()
		{
		}
    }
}
