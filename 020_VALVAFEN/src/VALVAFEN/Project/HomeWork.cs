/*
 * Holds the open projects in a dictionary keyed by name, so two projects with the same name cannot
 * both be held.
 */
using System.Collections.Generic;

namespace VALVAFEN.Project
{
    /// <summary>
    /// 主窗体中打开的全部工程，以工程名称为键
    /// </summary>
    public class HomeWork
    {
        private Dictionary<string, ProjectInfo> _allProject = new Dictionary<string, ProjectInfo>();

        public Dictionary<string, ProjectInfo> AllProject { get { return _allProject; } set { _allProject = value; } }
    }
}
