/*
 * Answers two yes/no questions against the whole AHU check table, which every call loads afresh
 * through one shared adapter.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// AHU KIT 组合校核表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class AHUCheckHelper
    {
        private static readonly AHUCheckTableAdapter adapter = new AHUCheckTableAdapter();

        /// <summary>
        /// 型号与能力开关的组合是否登记
        /// </summary>
        public static bool CheckdataOneByName(string model, string capSwitch)
        {
            // Exact match on both columns: a row stored as "A+B" matches only the argument "A+B".
            return adapter.GetData().Any(p => p.Model == model && p.Cap_Switch == capSwitch);
        }

        /// <summary>
        /// 型号与能力开关是否出现在某个组合中
        /// </summary>
        public static bool CheckdataMoreByName(string model, string capSwitch)
        {
            // Each column is split on '+' separately. Model "A" with switch "2" therefore matches
            // a row of "A+B" and "1+2", even though A and 2 are not at the same position in it.
            return adapter.GetData().Any(p => p.Model.Split('+').Contains(model) && p.Cap_Switch.Split('+').Contains(capSwitch));
        }

    }
}
