// Stand-in for the HTTP API of the Kistler 5165A4 coupler (a device on the network). A small
// HTTP server on this machine (the driver's device address, Prefs.DaqName, points at it, e.g.
// "127.0.0.1:8081") that keeps the parameters it is sent and streams the computed signal of
// SimulatedDevice.TapSignal on inputs 1-4 as four float32 values a scan, paced in real time.
// Only the requests that DaqKistler5165A4 makes are served.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using SimulatedDevice;

namespace KistlerCoupler
{
    public class CouplerServer
    {
        readonly HttpListener Listener = new HttpListener();
        readonly Dictionary<string, string> Parameters = new Dictionary<string, string>();
        string StreamKey = "";
        int StreamCount;

        /// <param name="Prefix">Address to serve, e.g. "http://127.0.0.1:8081/".</param>
        public CouplerServer(string Prefix)
        {
            Listener.Prefixes.Add(Prefix);
            Parameters["/deviceInformation/type"] = "5165A4";
            Parameters["/deviceInformation/serialNumber"] = "4711023";
            Parameters["/daq/samplingRate"] = "62500";
        }

        public void Start()
        {
            Listener.Start();
            Listener.BeginGetContext(Accept, null);
        }

        public void Stop()
        {
            lock (Parameters) StreamKey = "";
            Listener.Close();
        }

        void Accept(IAsyncResult Result)
        {
            HttpListenerContext Context;
            try
            {
                Context = Listener.EndGetContext(Result);
                Listener.BeginGetContext(Accept, null);
            }
            catch (Exception)
            {
                return;
            }
            // A download streams for the whole run, so each request gets a thread of its own.
            Thread Worker = new Thread(delegate ()
            {
                try
                {
                    Serve(Context);
                }
                catch (Exception)
                {
                }
                finally
                {
                    Context.Response.Close();
                }
            });
            Worker.IsBackground = true;
            Worker.Start();
        }

        void Serve(HttpListenerContext Context)
        {
            string Path = Context.Request.Url.AbsolutePath;
            string Body = new StreamReader(Context.Request.InputStream).ReadToEnd();
            string Reply;
            lock (Parameters)
            {
                if (Path == "/api/param/get")
                {
                    Match M = Regex.Match(Body, "\"params\"\\s*:\\s*\\[\\s*\"([^\"]*)\"");
                    string Value;
                    if (!M.Success || !Parameters.TryGetValue(M.Groups[1].Value, out Value))
                    {
                        Context.Response.StatusCode = 404;
                        return;
                    }
                    Reply = "{\"result\":{\"params\":[{\"name\":\"" + M.Groups[1].Value + "\",\"value\":\"" + Value + "\"}]}}";
                }
                else if (Path == "/api/param/set")
                {
                    foreach (Match M in Regex.Matches(Body, "\"name\"\\s*:\\s*\"([^\"]*)\"\\s*,\\s*\"value\"\\s*:\\s*\"([^\"]*)\""))
                        Parameters[M.Groups[1].Value] = M.Groups[2].Value;
                    Reply = "{\"result\":\"ok\"}";
                }
                else if (Path == "/api/daq/start")
                {
                    StreamCount++;
                    StreamKey = "stream" + StreamCount;
                    Reply = "{\"result\":{\"key\":\"" + StreamKey + "\"}}";
                }
                else if (Path == "/api/daq/stop")
                {
                    StreamKey = "";
                    Reply = "{\"result\":\"ok\"}";
                }
                else if (Path.StartsWith("/api/daq/download/") && StreamKey != "" && Path.EndsWith("/" + StreamKey))
                    Reply = null;
                else
                {
                    Context.Response.StatusCode = 404;
                    return;
                }
            }
            if (Reply != null)
            {
                byte[] Bytes = Encoding.UTF8.GetBytes(Reply);
                Context.Response.ContentType = "application/json";
                Context.Response.OutputStream.Write(Bytes, 0, Bytes.Length);
                return;
            }
            Download(Context.Response, Path.Substring(Path.LastIndexOf('/') + 1));
        }

        /// <summary>
        /// Sends scans of inputs 1-4 in 50 ms pieces until the stream is stopped or the client
        /// goes away.
        /// </summary>
        void Download(HttpListenerResponse Response, string Key)
        {
            double Rate;
            lock (Parameters)
                Rate = double.Parse(Parameters["/daq/samplingRate"].Replace(',', '.'), CultureInfo.InvariantCulture);
            Response.SendChunked = true;
            Response.ContentType = "application/octet-stream";
            int[] Inputs = { 0, 1, 2, 3 };
            int Count = Math.Max(1, (int)(Rate / 20));
            BlockClock Clock = new BlockClock();
            long Position = 0;
            byte[] Bytes = new byte[Count * 16];
            while (true)
            {
                lock (Parameters)
                    if (StreamKey != Key) return;
                double[,] Block = TapSignal.Block(Inputs, Position, Count, Rate);
                for (int n = 0; n < Count; n++)
                    for (int i = 0; i < 4; i++)
                        BitConverter.GetBytes((float)Block[i, n]).CopyTo(Bytes, n * 16 + i * 4);
                Position += Count;
                Thread.Sleep(Clock.WaitFor(Position, Rate));
                Response.OutputStream.Write(Bytes, 0, Bytes.Length);
                Response.OutputStream.Flush();
            }
        }
    }
}
