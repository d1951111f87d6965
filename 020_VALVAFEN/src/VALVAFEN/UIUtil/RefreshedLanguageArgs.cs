/*
 * Carries the control-name-to-text map for a language refresh. The constructor stores the caller's
 * dictionary as given.
 */
using System.Collections.Generic;

namespace VALVAFEN.UIUtil
{
    public class RefreshedLanguageArgs
    {
        /// <summary>
        /// 各控件Name与Text对应的字典
        /// </summary>
        public Dictionary<string, string> DicCtrlText;
        public RefreshedLanguageArgs(Dictionary<string, string> dic)
        {
            DicCtrlText = dic;
        }
    }
}
