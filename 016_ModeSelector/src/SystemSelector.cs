/*
 * SelectAcModel throws NotSupportedException unless a subclass overrides it.
 * _createNoModelErrorInfo builds the message used when no model fits the power settings.
 */
using IxdaRa;
using System;

namespace ModeSelector
{
    public class SystemSelector
    {
        public virtual ModelSystem SelectAcModel()
        {
            throw new NotSupportedException();
        }

        protected string _createNoModelErrorInfo(EPowerType powerType, string serialName, string machineType)
        {
            string retValue = "";

            EPowerAssistType isHeatPump = systemCheck.IsHeatPump;
            EPowerCurtType isDCMachine = systemCheck.IsDCMachine;
            string powerTypeString = string.Empty;
            // Any power type other than 单相220V is written as 三相380V.
            if (powerType == EPowerType.单相220V)
            {
                powerTypeString = "单相220V";
            }
            else
            {
                powerTypeString = "三相380V";
            }
            string heatPumpString = string.Empty;
            if (isHeatPump == EPowerAssistType.带辅电)
            {
                heatPumpString = "且带辅电";
            }
            else if (isHeatPump == EPowerAssistType.不带辅电)
            {
                heatPumpString = "且不带辅电";
            }
            string dcString = string.Empty;
            if (isDCMachine == EPowerCurtType.直流变频)
            {
                dcString = "含直流电机";
            }
            else if (isDCMachine == EPowerCurtType.交流变频)
            {
                dcString = "含交流电机";
            }

            // Unmatched settings such as 全部 leave their parts empty. For example, series "A",
            // machine type "B", 单相220V, 带辅电 and 全部 give "A系列的B中，没有电源为单相220V且带辅电的型号".
            retValue = string.Format("{0}系列的{1}中，没有电源为{2}{3}{4}的型号",
                                     serialName, machineType, powerTypeString,
                                     heatPumpString, dcString);

            return retValue;
        }
    }
}
