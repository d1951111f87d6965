/*
 * Selects wiring and copper tubes for a duct-series link in which the outdoor unit feeds exactly
 * one indoor unit. It runs the base outdoor wire selection, then sizes that single tube from the
 * indoor unit's own diameters and picks the indoor wire.
 */
using System;
using IxdaRa;
using AlteVan;

namespace ModeSelector
{
    public class DuctLinkSelector : LinkSelector
    {
        public DuctLinkSelector(LinkSystem linkSystem) : base(linkSystem)
        {}

        protected override bool _checkIndoorNum()
        {
            // Always passing skips the base limit on the summed indoor count, so only the fall
            // checks still apply in _check.
            return true;
        }
        
        protected override float _calculateMaxTubeLength()
        {
            return base._calculateMaxTubeLength() * 1.1f;
        }

        protected override void _selecteModel()
        {
            base._selecteModel();
            // Anything other than exactly one outgoing tube aborts with an exception instead of a
            // recorded error.
            if (_linkSystem.LinkOutdoor.FailTubes.Count == 0||
                _linkSystem.LinkOutdoor.FailTubes.Count>1)
            {
                throw new Exception("风管机连接了0个或多个内机");
            }

            CuTubeHelper cuTubeHelper = CuTubeHelper.GetInstance();

            LinkIndoor linkIndoor = (LinkIndoor)_linkSystem.LinkOutdoor.FailTubes[0].FailCell;
            LinkTube linkTube = _linkSystem.LinkOutdoor.FailTubes[0];

            linkTube.LiquidTube = cuTubeHelper.GetCuTubeByDiameter(linkIndoor.Indoor.LiquidTubeDiameter);
            // A missing tube is recorded and selection carries on.
            if (linkTube.LiquidTube == null)
                _writeErrorInfo(ErrorLevel.液管错误, string.Format("没有找到与风管机{0}液侧配管管径（{1}）相匹配的铜管",
                                                                linkIndoor.Indoor.Model,
                                                                linkIndoor.Indoor.LiquidTubeDiameter));
            linkTube.GasTube = cuTubeHelper.GetCuTubeByDiameter(linkIndoor.Indoor.GasTubeDiameter);
            if (linkTube.GasTube == null)
                _writeErrorInfo(ErrorLevel.气管警告, string.Format("没有找到与风管机{0}气侧配管管径（{1}）相匹配的铜管",
                                                                linkIndoor.Indoor.Model,
                                                                linkIndoor.Indoor.GasTubeDiameter));
            _selectIndoorWire(linkIndoor);
        }
    }
}
