/*
 * Holds process-wide static settings. SystemSelector reads IsHeatPump and IsDCMachine when wording
 * its no-model message, so a change here affects every later caller.
 */
using IxdaRa;

namespace ModeSelector
{
    public class systemCheck
    {
        /// <summary>
        /// Defaults to 70; nothing here bounds the value set.
        /// </summary>
        private static float _syncIndex = 70;
        /// <summary>
        /// 接入系数
        /// </summary>
        public static float SysncIndex
        {
            get { return _syncIndex; }
            set { _syncIndex = value; }
        }

        /// <summary>
        /// 全部 adds no heat-pump wording to that message.
        /// </summary>
        private static EPowerAssistType _isHeatPump = EPowerAssistType.全部;
        /// <summary>
        /// 是否为热泵
        /// </summary>
        public static EPowerAssistType IsHeatPump
        {
            get { return _isHeatPump; }
            set { _isHeatPump = value; }
        }
        private static EPowerCurtType _isDCMachine = EPowerCurtType.全部;
        /// <summary>
        /// 是否为直流机组
        /// </summary>
        public static EPowerCurtType IsDCMachine
        {
            get { return _isDCMachine; }
            set { _isDCMachine = value; }
        }
    }
}
