/*
 * Identifies a branch pipe by its model string alone; nothing else is stored.
 */
namespace IxdaRa
{
    /// <summary>
    /// 分歧管型号
    /// </summary>
    public class Branch
    {
        private string _model;
        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }
    }
}
