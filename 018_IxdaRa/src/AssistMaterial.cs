/*
 * An auxiliary material identified only by its name, which may be null.
 */
namespace IxdaRa
{
    /// <summary>
    /// 辅材（如电源线），按名称区分
    /// </summary>
    public class AssistMaterial
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
