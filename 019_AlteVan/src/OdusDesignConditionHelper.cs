using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室外机设计工况范围表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class OdusDesignConditionHelper
    {
        private static readonly OdusDesignConditionTableAdapter adapter = new OdusDesignConditionTableAdapter();

        public static db5DataSet.OdusDesignConditionDataTable Get()
        {
            return adapter.GetData();
        }

    }
}
