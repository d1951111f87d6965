/*
 * Ties one system's link tree root to its height-difference values and its selection errors. The
 * three fall fields share names with the limits on Outdoor but are separate floats, so nothing
 * here copies one into the other or checks one against the other. SelectionInfo starts as an empty
 * instance, so errors can be added without a null check.
 */
namespace IxdaRa
{
    /// <summary>
    /// 一个系统的连接：外机连接树、落差（m）与选型错误
    /// </summary>
    public class LinkSystem
    {
        private LinkOutdoor _linkOutdoor;
        public LinkOutdoor LinkOutdoor
        {
            get { return _linkOutdoor; }
            set { _linkOutdoor = value; }
        }

        private float _upMaxFall;
        public float UpMaxFall
        {
            get { return _upMaxFall; }
            set { _upMaxFall = value; }
        }

        private float _downMaxFall;
        public float DownMaxFall
        {
            get { return _downMaxFall; }
            set { _downMaxFall = value; }
        }

        private float _maxIndoorsFall;
        public float MaxIndoorsFall
        {
            get { return _maxIndoorsFall; }
            set { _maxIndoorsFall = value; }
        }

        private SelectionInfo _selectionInfo = new SelectionInfo();
        public SelectionInfo SelectionInfo
        {
            get { return _selectionInfo; }
            set { _selectionInfo = value; }
        }
    }
}
