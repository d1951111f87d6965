/*
 * Holds the list of selected systems, which starts empty rather than null.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 选型结果：各系统
    /// </summary>
    public class ModelHouse
    {
        private List<ModelSystem> _systems = new List<ModelSystem>();
        public List<ModelSystem> Systems
        {
            get { return _systems; }
            set { _systems = value; }
        }
    }
}
