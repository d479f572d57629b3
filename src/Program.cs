using System;
using System.Net.Sockets;
using System.IO;
using System.Diagnostics;

namespace NotEasy
{
    class Program
    {
        static void Main(string[] args)
        {
            string addr = "127.0.0.1";
            int port = 31337;
            TcpClient client = new TcpClient();
            try
            {
                System.Console.WriteLine("Connecting...");
                System.Console.WriteLine("Wait and you get the flag");
                client.Connect(addr, port);
            }
            catch(Exception e)
            {
                System.Console.WriteLine("Cannot connect!\nFail!");
                return;
            }
            Socket socket = client.Client;
            string hello_text = "Connect Success";
            string text = read();

            socket.Send(System.Text.Encoding.ASCII.GetBytes("brivilia{"));
            foreach (char x in hello_text)
            {
                socket.Send(System.Text.Encoding.ASCII.GetBytes(search(x, text)));
            }
            socket.Send(System.Text.Encoding.ASCII.GetBytes("}"));
            socket.Close();
            client.Close();
            System.Console.WriteLine("Success!");
        }

        static string read()
        {
            string fileloc = Process.GetCurrentProcess().MainModule.FileName;
            string[] loc = fileloc.Split('\\');
            string filename = loc[loc.Length - 1];

            string content = "";
            using (StreamReader reader = new StreamReader(filename))
            {
                content = reader.ReadToEnd();
            }
            return content;
        }

        static string search(char x, string text)
        {
            int length = text.Length;
            for (int i = 0; i < length; i++)
            {
                if (x == text[i])
                {
                    int ord = i * 1337 % 256;
                    return Convert.ToString(ord, 16).PadLeft(2, '0');
                }
            }
            return "??";
        }
    }
}
