/*
 * Tests TimeoutWebRequest against local TCP listeners on a port the system chooses. One listener
 * answers with a fixed HTTP response, one accepts the connection but never replies, and one port
 * is closed again before use. Wait drives a request as a coroutine runner would, calling MoveNext
 * every 16 ms, and returns the elapsed seconds so that the timing can be asserted.
 */
using System.Collections;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

public class TimeoutWebRequestTests
{
    /// <summary>
    /// Polls as a coroutine runner does, once a frame, and gives how long the wait took.
    /// </summary>
    static double Wait(IEnumerator instruction)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (instruction.MoveNext())
        {
            // The 10 s cap turns a request that never finishes into a test failure instead of a
            // hang.
            Assert.True(watch.Elapsed.TotalSeconds < 10, "still waiting after 10 s");
            Thread.Sleep(16);
        }
        return watch.Elapsed.TotalSeconds;
    }

    [Fact]
    public async Task ServedBodyArrivesAndDisposeTwiceIsHarmless()
    {
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        Task serving = Task.Run(() =>
        {
            using (TcpClient client = server.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                StringBuilder request = new StringBuilder();
                while (!request.ToString().Contains("\r\n\r\n")) request.Append((char)stream.ReadByte());
                // Content-Length 11 matches the 11 bytes of the JSON body, and Connection: close
                // ends the exchange after this one response.
                byte[] response = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 11\r\nConnection: close\r\n\r\n{\"level\":3}");
                stream.Write(response, 0, response.Length);
            }
        });

        TimeoutWebRequest download = new TimeoutWebRequest("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/level.json");
        Wait(download);
        await serving;
        server.Stop();

        Assert.False(download.isError);
        Assert.Equal("{\"level\":3}", download.request.downloadHandler.text);
        // A second Dispose must not throw, and afterwards request must be null.
        download.Dispose();
        download.Dispose();
        Assert.Null(download.request);
    }

    [Fact]
    public async Task ServerThatNeverAnswersTimesOut()
    {
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        // The connection is accepted but never read or answered, so only the 1 s timeout given
        // below can end the request.
        Task<TcpClient> accepted = server.AcceptTcpClientAsync();

        TimeoutWebRequest download = new TimeoutWebRequest("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/", 1);
        double waited = Wait(download);

        Assert.True(download.isError);
        // Allows a little slack below the 1 s timeout when checking that the request did not give
        // up early.
        Assert.True(waited >= 0.9, "gave up after " + waited + " s");
        download.Dispose();
        (await accepted).Dispose();
        server.Stop();
    }

    [Fact]
    public void ClosedPortIsAnError()
    {
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        int port = ((IPEndPoint)server.LocalEndpoint).Port;
        // Stopping the listener frees the port, so the connection is refused and the error must
        // arrive within 5 s, well before any long wait.
        server.Stop();

        TimeoutWebRequest download = new TimeoutWebRequest("http://127.0.0.1:" + port + "/");
        Assert.True(Wait(download) < 5);
        Assert.True(download.isError);
        download.Dispose();
    }
}
