using System.Collections.Generic;

namespace VALVAFEN.Forms
{
    internal static class FormExtensions
    {
        /// <summary>
        /// True for a list that is missing or holds nothing (FrmTempForm).
        /// </summary>
        public static bool IsNullOrEmpty<T>(this ICollection<T> list)
        {
            return list == null || list.Count == 0;
        }
    }
}
