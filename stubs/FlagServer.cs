// Stand-in for the server that receives the flag: listens on 127.0.0.1:31337 and prints what each connection sends.
using System.Net;
using System.Net.Sockets;

var listener = new TcpListener(IPAddress.Loopback, 31337);
listener.Start();
Console.WriteLine("Listening on 127.0.0.1:31337");
while (true)
{
    using var client = listener.AcceptTcpClient();
    using var reader = new StreamReader(client.GetStream());
    Console.WriteLine(reader.ReadToEnd());
}
