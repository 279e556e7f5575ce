/*
 * Sends one "CancelALL" UDP datagram to local port 5556, waits up to five seconds for a reply and
 * prints it as UTF-8 text. The loop retries every 10 ms only while an exception escapes the inner
 * handler.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
namespace CancelALL
{
    class Program
    {

        //FireWall-> 入站規則。 建立新規則(連接埠開 TCP->5556 和 UDP->5556)
        static void Main(string[] args)
        {
             //先找到Server IP
            var ip = IPAddress.Parse("127.0.0.1");
            var endPoint = new IPEndPoint(ip, 5556);
            UdpClient client = new UdpClient();
            // Makes Receive throw a TimedOut SocketException after five seconds instead of
            // blocking forever.
            client.Client.ReceiveTimeout = 5000;
            var sent = false;
            while (!sent)
            {
                try
                {
                    string cmd ="CancelALL";
                    byte[] sendbuf = Encoding.UTF8.GetBytes(cmd);
                    client.Send(sendbuf, sendbuf.Length, endPoint);
                    try
                    {
                        // Receive overwrites endPoint with the address of whoever replied.
                        Console.WriteLine(Encoding.UTF8.GetString(client.Receive(ref endPoint)));
                       
                        
                    }
                    catch (SocketException E)
                    { 
                        // Any other socket error code is reported as the API not running.
                        if(E.SocketErrorCode == SocketError.TimedOut)
                        Console.WriteLine("Timeout");
                        else
                        Console.WriteLine("請開啟Smart API");
                    }
                    // Set even after a receive error, so a missing reply causes no resend.
                    sent = true;
               

                }
                catch (Exception )
                {
                    Console.WriteLine("請開啟Smart API");
                }
                //延遲0.01秒
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
