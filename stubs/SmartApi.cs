// A plain stand-in for Smart API, the Windows trading program, which is not rebuilt here.
// It holds the open order numbers named on its command line; each CancelALL datagram on
// UDP 127.0.0.1:5556 cancels them all and is answered with their numbers, or Nodata.
using System.Net;
using System.Net.Sockets;
using System.Text;

var orders = new List<string>(args);
var server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 5556));
while (true)
{
    var sender = new IPEndPoint(IPAddress.Any, 0);
    if (Encoding.UTF8.GetString(server.Receive(ref sender)) != "CancelALL")
        continue;
    var answer = orders.Count > 0 ? "Cancel " + string.Join(",", orders) : "Nodata";
    orders.Clear();
    var sendbuf = Encoding.UTF8.GetBytes(answer);
    server.Send(sendbuf, sendbuf.Length, sender);
}
