/*
 * Keeps the one MyUser object the program shares. The first read of User creates an empty
 * instance, and since there is no setter, callers fill in and change that same object rather than
 * replacing it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.ServiceModel;
using DranoRen.WCFContract;
using DranoRen.ServiceEntity;

namespace DranoRen.ServiceFacade
{
    public class UserBase
    {
        /// <summary>
        /// 定义基类中的user对象
        /// </summary>
        private static MyUser _user;
        public static MyUser User
        {
            get
            {
                if (_user == null)
                {
                    _user = new MyUser();
                }
                return _user;
            }
        }
    }
}
