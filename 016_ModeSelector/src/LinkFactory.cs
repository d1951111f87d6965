/*
 * Maps the outdoor unit's series string to a link selector by exact match on "多联机", "Free" or
 * "风管机". Any other string, including a differently cased one, throws with the series appended to
 * the message.
 */
using System;
using AlteVan;
using IxdaRa;

namespace ModeSelector
{
    public class LinkFactory
    {
        public static LinkSelector CreateLinkSelector(LinkSystem linkSystem)
        {
            string linkSerial = linkSystem.LinkOutdoor.OutdoorSerial.Serial;

            switch (linkSerial)
            {
                case "多联机":  return new ValvafenLinkSelector(linkSystem);
                case "Free":    return new FreeLinkSelector(linkSystem);
                case "风管机":  return new DuctLinkSelector(linkSystem);
                default:
                    throw new Exception("连接选型器工厂创建连接选型器时发现不能识别的机型系列" + linkSystem.LinkOutdoor.OutdoorSerial.Serial);
            }
        }
    }
}
