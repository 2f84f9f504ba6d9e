using System;
using System.IO;
using System.Net.Sockets;

namespace Liabrary
{
    public static partial class OnlineFunc
    {
        /// <summary>True when the web server (the WebServer setting) answers on its MySQL port.</summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (var c = new TcpClient())
                    return c.ConnectAsync(GlobalVars.gWebServer, 3306).Wait(2000) && c.Connected;
            }
            catch (Exception) { return false; }
        }
    }
}
