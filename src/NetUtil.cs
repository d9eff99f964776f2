using System.Net.NetworkInformation;
using System.Net.Sockets;
using static MyBaiduYun.PathMagage;


namespace MyBaiduYun
{
    class NetUtil
    {
        /// <summary>
        /// Returns the first IPv4 address of the adapter named exactly "WLAN", or an empty string
        /// if there is no such adapter, it has no IPv4 address, or the lookup throws.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            try
            {
                NetworkInterface[] fNetworkInterface;
                fNetworkInterface = NetworkInterface.GetAllNetworkInterfaces();

                int fCount = fNetworkInterface.Length;
                for (int fIndex = 0; fIndex < fCount; fIndex++)
                {
                    if (fNetworkInterface[fIndex].Name == "WLAN")
                    {
                        foreach (UnicastIPAddressInformation fIpAddr in fNetworkInterface[fIndex].GetIPProperties().UnicastAddresses)
                        {
                            // Skips IPv6 addresses so the result is always a dotted IPv4 string.
                            if (fIpAddr.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                return fIpAddr.Address.ToString();
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                return "";
            }
            return "";
        }
    }
}
