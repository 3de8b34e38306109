// Stand-ins for the time server and the network check: the machine's local time and network interfaces.
// Both are virtual, so a test can bind its own in their place.
using System;
using System.Net.NetworkInformation;

namespace TabTale
{
    public class ServerTime
    {
        public virtual DateTime GetLocalTime()
        {
            return DateTime.Now;
        }
    }

    public class NetworkCheck
    {
        public virtual bool HasInternetConnection()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
