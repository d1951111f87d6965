using System;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// Names the right a dialog opens under (FrmODAC: "室外机信息").
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AttrOpenRightAttribute : Attribute
    {
        public AttrOpenRightAttribute(string rightName)
        {
        }
    }
}
