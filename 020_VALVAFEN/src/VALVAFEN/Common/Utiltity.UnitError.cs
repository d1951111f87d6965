/*
 * Removes error entries that match both an id and a unit type, and tolerates a null list.
 */
using System.Collections.Generic;
using VALVAFEN.Room;

namespace VALVAFEN.Common
{
    public partial class Utiltity
    {
        /// <summary>
        /// 去掉单元的某条错误信息（按编号和单元类型）
        /// </summary>
        public static void RemoveUnitError(List<UnitErrorMsg> errors, int id, UnitType unitType)
        {
            if (errors == null)
            {
                return;
            }
            // Removes every matching entry, not only the first, and skips null entries. Only the
            // int value of unitType is compared, so passing UnitType.ODAC removes the same entries
            // as UnitType.odus.
            errors.RemoveAll(p => p != null && p.Id == id && p.UnitType == (int)unitType);
        }
    }
}
