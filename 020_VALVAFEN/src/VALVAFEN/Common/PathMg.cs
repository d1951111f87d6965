/*
 * Builds full paths under the program directory and checks whether a string is a usable rooted
 * path.
 */
using System.IO;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 路径处理
    /// </summary>
    public class PathMg
    {
        /// <summary>
        /// 程序目录下的相对路径转为完整路径（分隔符换成本机的）
        /// </summary>
        public static string CheckPath(string relativePath)
        {
            // Both slash kinds become the local separator, so "xml/a.txt" and "xml\a.txt" give the
            // same result. An argument that is already rooted makes Path.Combine return it
            // unchanged.
            string p = relativePath.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            return Path.Combine(Utiltity.GetStartPath, p);
        }

        /// <summary>
        /// 是否为合法的完整目录路径
        /// </summary>
        public static bool RegexCheckPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path) || path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                return false;
            }
            // A relative path such as "data\x" fails this check even if it contains no invalid
            // characters.
            return Path.IsPathRooted(path);
        }
    }
}
