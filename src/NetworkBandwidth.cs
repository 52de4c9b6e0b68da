using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace NetworkBandwidthMonitor
{
    public class NetworkBandwidth
    {
        // available adapters on the machine
        private NetworkInterface[] Adapters;

        public NetworkBandwidth()
        {
        }
        //Function to return valid network objects
        public List<NetworkInterface> GetNetInteface()
        {
            // The adapters are re-queried on every call, so the list reflects adapters added or
            // removed since the last change event.
            this.Adapters = NetworkInterface.GetAllNetworkInterfaces();
            // Only Ethernet, PPP and Wi-Fi adapters are returned.
            NetworkInterfaceType[] allowedNetTypes = { NetworkInterfaceType.Ethernet, NetworkInterfaceType.Ppp, NetworkInterfaceType.Wireless80211 };


            //create empty list
            List<NetworkInterface> validNets = new List<NetworkInterface>();

            //for each adapter
            foreach (NetworkInterface adapt in this.Adapters)
            {
                //check its type against allowed types
                if (inArrayNetType(allowedNetTypes, adapt.NetworkInterfaceType))
                {
                    // The list keeps the order of GetAllNetworkInterfaces, and it is empty when no
                    // adapter matches.
                    validNets.Add(adapt);
                }
            }

            //return valid nets list
            return validNets;
        }

        private bool inArrayNetType(NetworkInterfaceType[] arr, NetworkInterfaceType match)
        {
            foreach (var x in arr)
            {
                if (x.Equals(match))
                    return true;
            }
            return false;
        }

    }
}
