/*
 * SelectModel runs _check and, only on success, _selecteModel, which here just picks the outdoor
 * power wire; subclasses extend both steps. Checks stop at the first failure and record it on the
 * system's SelectionInfo, while _writeErrorInfo lets later selection steps add errors without
 * stopping.
 */
using System.Linq;
using IxdaRa;
using AlteVan;

namespace ModeSelector
{
    public class LinkSelector
    {
        /// <summary>
        /// Shared with subclasses; every check and selection reads and writes this one system's
        /// outdoor unit, tubes and SelectionInfo.
        /// </summary>
        protected LinkSystem _linkSystem;
        public LinkSelector(LinkSystem linkSystem)
        {
            _linkSystem = linkSystem;
        }

        public virtual void SelectModel()
        {
            if (_check())
            {
                _selecteModel();
            }
        }

        protected virtual bool _check()
        {
            //检查内机数量
            if (!_checkIndoorNum())
                return false;

            //检查落差
            if (!_checkFall())
                return false;

            return true;
        }

        protected virtual bool _checkIndoorNum()
        {
            //检查内机数量
            if (_linkSystem.LinkOutdoor.Outdoor.MaxIndoorNum < _linkSystem.LinkOutdoor.FailTubes.Select(x => x.FailIndoorsCount).Sum())
            {
                _linkSystem.SelectionInfo.HasError = true;
                _linkSystem.SelectionInfo.Errors.Add(new HcacError(ErrorLevel.错误, 
                                                                   "连接内机数量超出室外机要求，请重新布置连管"));
                return false;
            }

            return true;
        }

        protected virtual bool _checkFall()
        {
            // Both falls fail only when strictly above the outdoor limit, so a fall equal to it
            // passes.
            if (_linkSystem.UpMaxFall > _linkSystem.LinkOutdoor.Outdoor.UpMaxFall)
            {
                _linkSystem.SelectionInfo.HasError = true;
                _linkSystem.SelectionInfo.Errors.Add(new HcacError(ErrorLevel.错误,
                                                                   "连接管最大落差（内机与外机且内机在上）超出外机要求"));
                return false;
            }

            if (_linkSystem.DownMaxFall > _linkSystem.LinkOutdoor.Outdoor.DownMaxFall)
            {
                _linkSystem.SelectionInfo.HasError = true;
                _linkSystem.SelectionInfo.Errors.Add(new HcacError(ErrorLevel.错误,
                                                                   "连接管最大落差（内机与外机且外机在上）超出外机要求"));
                return false;
            }

            return true;
        }

        protected virtual bool _checkTubeLength()
        {
            //检查配管长度
            if (_linkSystem.LinkOutdoor.Outdoor.MaxLengthToIndoor < _calculateMaxTubeLength())
                return false;
   
            return true;
        }

        protected virtual float _calculateMaxTubeLength()
        {
            // Takes the longest equivalent length over the outdoor unit's tubes; LINQ Max throws
            // on an empty tube list.
            return _linkSystem.LinkOutdoor.FailTubes.Select(x => x.MaxEqualTubeLength).Max();
        }

        protected virtual void _selecteModel()
        {
            _selectOutdoorWire(_linkSystem.LinkOutdoor);
        }

        protected void _writeErrorInfo(ErrorLevel level, string errorContent)
        {
            // Appends at any severity, including warnings, and always leaves HasError true.
            if (!_linkSystem.SelectionInfo.HasError)
                _linkSystem.SelectionInfo.HasError = true;

            _linkSystem.SelectionInfo.Errors.Add(new HcacError(level,errorContent));
        }

        protected void _selectOutdoorWire(LinkOutdoor linkOutdoor)
        {
            AlteVan.AssistMaterialHelper assistHelper = AlteVan.AssistMaterialHelper.GetInstance();
            linkOutdoor.Wire = assistHelper.GetPowerWire(linkOutdoor.Outdoor.WireDiameter,
                                                         linkOutdoor.Outdoor.WireCellNum);
        }

        protected void _selectIndoorWire(LinkIndoor linkIndoor)
        {
             AlteVan.AssistMaterialHelper assistHelper = AlteVan.AssistMaterialHelper.GetInstance();
             linkIndoor.Wire = assistHelper.GetPowerWire(linkIndoor.Indoor.WireDiameter,
                                                         linkIndoor.Indoor.WireCellNum);
        }

    }
}
