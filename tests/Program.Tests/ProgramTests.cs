using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace NotEasy.Tests
{
    public class ProgramTests
    {
        static readonly string Exe = Path.Combine(AppContext.BaseDirectory, "Program");

        static Task<string> Run()
        {
            var process = Process.Start(new ProcessStartInfo(Exe) { RedirectStandardOutput = true });
            return process.StandardOutput.ReadToEndAsync();
        }

        [Fact]
        public async Task SendsTheFlag()
        {
            using var listener = new TcpListener(IPAddress.Loopback, 31337);
            listener.Start();
            var output = Run();
            string flag;
            using (var client = await listener.AcceptTcpClientAsync().WaitAsync(TimeSpan.FromSeconds(30)))
                flag = await new StreamReader(client.GetStream()).ReadToEndAsync();

            Assert.Matches("^brivilia\\{[0-9a-f]{30}\\}$", flag);
            string Pair(int i) => flag.Substring(9 + 2 * i, 2);
            foreach (var (a, b) in new[] { (2, 3), (5, 10), (5, 11), (4, 12), (13, 14) })
                Assert.Equal(Pair(a), Pair(b));
            int first = File.ReadAllText(Exe).IndexOf('C') * 1337 % 256;
            Assert.Equal(first.ToString("x2"), Pair(0));
            Assert.EndsWith("Success!", (await output).TrimEnd());
        }

        [Fact]
        public async Task ReportsFailedConnection()
        {
            string output = await Run();
            Assert.Contains("Cannot connect!", output);
            Assert.Contains("Fail!", output);
            Assert.DoesNotContain("Success!", output);
        }
    }
}
