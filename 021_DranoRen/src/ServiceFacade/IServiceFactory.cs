/*
 * Declares a factory contract that yields an IServerFace service proxy.
 */
using DranoRen.WCFContract;

namespace DranoRen.ServiceFacade
{
    public interface IServiceFactory
    {
        IServerFace CreateServerFace();
    }
}
