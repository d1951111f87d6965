/*
 * Keeps only the name passed to the constructor; the class has no other members.
 */
namespace VALVAFEN.Common
{
    /// <summary>
    /// 命名的缓存区
    /// </summary>
    public class CacheMg
    {
        private readonly string name;

        public CacheMg(string name)
        {
            this.name = name;
        }
    }
}
