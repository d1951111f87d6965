/*
 * List view with optimized double buffering that also receives notify messages. It passes each
 * notify message to the base handler except the single message code filtered below.
 */
using System.Windows.Forms;

namespace VALVAFEN.UIUtil
{
    public class MyListView : ListView
    {
        public MyListView()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint| ControlStyles.OptimizedDoubleBuffer,true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
        }
        protected override void OnNotifyMessage(System.Windows.Forms.Message m)
        {
            //Filter out the WM_ERASEBKGND message
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }

        }
    }
}
