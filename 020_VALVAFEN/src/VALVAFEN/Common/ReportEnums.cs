namespace VALVAFEN.Common
{
    /// <summary>
    /// 控制器类型 (IdacController.ControllerType): 1, 2, 3 with the captions 25005, 25006, 25007
    /// </summary>
    public enum ControllerTypeEnum
    {
        Controller = 1,
        RemoteController = 2,
        HandleController = 3
    }

    /// <summary>
    /// 改造项目 (ProjectInfo.ProjectModificationType): 1=经济型改造，0=舒适型改造
    /// </summary>
    public enum ModificationProjectType
    {
        No = 0,
        Yes = 1
    }
}

namespace GarsaLin.Project
{
    /// <summary>
    /// 导出PDF的字体 (HeaderAndFooterEvent.BaseFontAndSize)
    /// </summary>
    public enum eFontType
    {
        黑体,
        宋体,
        Airal,
        微软雅黑
    }
}
