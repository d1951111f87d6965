/*
 * Gives the program one shared service proxy. The first read of Face asks a static ServiceFactory
 * to build it from NetManager.M_ServerUri, and later reads return the same object. Assigning Face
 * replaces it, and assigning null makes the next read build a new one.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using DranoRen.WCFContract;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Windows.Controls.Primitives;
using DranoRen.ServiceEntity;

namespace DranoRen.ServiceFacade
{
    public class ServiceBase
    {
        private static ServiceFactory factory = new ServiceFactory();

        /// <summary>
        /// 用PORXY装一下，否则问题多多
        /// </summary>
        private static IServerFace _face;
        public static IServerFace Face
        {
            get 
            {
                if (_face == null)
                {
                    // If CreateServerFace throws, _face stays null and the next read tries again.
                    _face = factory.CreateServerFace();
                }
                return _face; 
            }
            set { _face = value; }
        }

    }
}
