/*
 * Root of the link tree, holding the chosen outdoor unit, its series, its power wire and the tubes
 * that leave it. Unlike LinkBranch and LinkIndoor it does not derive from EnergyCell and defines
 * no energy of its own. Values further down the tree are read through its tubes' FailEnergy and
 * length properties.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 连接树的根：外机、其系列、电源线与外机后的各连接管
    /// </summary>
    public class LinkOutdoor
    {
        private Outdoor _outdoor;
        public Outdoor Outdoor
        {
            get { return _outdoor; }
            set { _outdoor = value; }
        }

        private OutdoorSerial _outdoorSerial;
        public OutdoorSerial OutdoorSerial
        {
            get { return _outdoorSerial; }
            set { _outdoorSerial = value; }
        }

        private AssistMaterial _wire;
        public AssistMaterial Wire
        {
            get { return _wire; }
            set { _wire = value; }
        }

        private List<LinkTube> _failTubes = new List<LinkTube>();
        public List<LinkTube> FailTubes
        {
            get { return _failTubes; }
            set { _failTubes = value; }
        }
    }
}
