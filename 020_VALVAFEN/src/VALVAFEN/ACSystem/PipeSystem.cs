/*
 * Groups one system's number, which starts empty, with int-keyed dictionaries of connect points
 * and branch units, each new per instance.
 */
using System.Collections.Generic;

namespace VALVAFEN.ACSystem
{
    public class PipeSystem
    {
        public string sysNum = "";

        public Dictionary<int, ConnectPoint> conPointDic = new Dictionary<int, ConnectPoint>();

        public Dictionary<int, BranchUnit> branchtUnitDic = new Dictionary<int, BranchUnit>();
    }
}
