/*
 * Defines the contract for logging on with a name and password.
 */
using System;

namespace VALVAFENServer
{
    public interface IServerHelper
    {
        LogonResult Logon(String Name, String Password);
    }
}
