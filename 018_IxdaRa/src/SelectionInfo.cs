/*
 * Holds a flag and a list of errors that are set separately. HasError is not derived from Errors,
 * so callers have to keep the two in step.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 选型结果的错误信息
    /// </summary>
    public class SelectionInfo
    {
        private bool _hasError;
        public bool HasError
        {
            get { return _hasError; }
            set { _hasError = value; }
        }

        private List<HcacError> _errors = new List<HcacError>();
        public List<HcacError> Errors
        {
            get { return _errors; }
            set { _errors = value; }
        }
    }
}
