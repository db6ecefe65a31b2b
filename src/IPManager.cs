/*
 * Returns the first IPv4 address that DNS reports for the local host name, as text, or null if
 * there is none; GetIpv4 only forwards to GetIpv4Mobile.
 */
using System.Net;
using System.Net.Sockets;
using UnityEngine;

public class IPManager
{
    public static string GetIpv4()
    {
        return GetIpv4Mobile();
    }
    static string GetIpv4Mobile()
    {
        IPAddress[] AllAddress = Dns.GetHostAddresses(Dns.GetHostName());
        foreach (IPAddress IP in AllAddress)
        {
            if (IP.AddressFamily == AddressFamily.InterNetwork)
            {
                return IP.ToString();
            }
        }
        return null;
    }
}
