/*
 * Runs the player as a separate dotnet process and talks to it over WebSockets. The constructor
 * picks two free ports and passes them as -port and -simPort after the caller's arguments. It also
 * points HOME and the working folder at a fresh temporary folder and gathers every stdout and
 * stderr line into a log that the waits and assertion messages read. Connect waits for the
 * server's log line for a port, retries the connection, then sends the first message; WsClient
 * queues each JSON message on a background thread for Expect and Drain. The assembly attribute
 * turns off test parallelisation, so test classes never run side by side.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Braverex.Tests
{
    /// <summary>
    /// The player started as a process, as a user starts it, with its own HOME, working folder and ports.
    /// </summary>
    public sealed class PlayerRun : IDisposable
    {
        private readonly Process _process;
        /// <summary>
        /// Shared by the two output handlers, which run on other threads, and by Log; each access
        /// takes its lock.
        /// </summary>
        private readonly List<string> _log = new List<string>();
        /// <summary>
        /// Every client made by Connect, aborted by Dispose before the process is killed.
        /// </summary>
        private readonly List<WsClient> _clients = new List<WsClient>();

        /// <summary>
        /// A new folder under the system temp path with the prefix braverex-; it serves as HOME and
        /// working folder, and Dispose deletes it.
        /// </summary>
        public readonly string Home = Directory.CreateTempSubdirectory("braverex-").FullName;
        public readonly int RobotPort;
        public readonly int SimPort;

        public PlayerRun(params string[] args) : this(null, args)
        {
        }

        /// <summary>
        /// prepareHome runs after the ports are picked and before the process starts, so a test can
        /// put files into HOME before the player reads it.
        /// </summary>
        public PlayerRun(Action<string> prepareHome, params string[] args)
        {
            RobotPort = FreePort();
            SimPort = FreePort();
            prepareHome?.Invoke(Home);
            ProcessStartInfo info = new ProcessStartInfo("dotnet")
            {
                WorkingDirectory = Home,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            // The first argument is the path of the assembly holding Player.Program, which dotnet
            // runs.
            info.ArgumentList.Add(typeof(Player.Program).Assembly.Location);
            // The port flags always come last, after the caller's arguments.
            foreach (string a in args.Concat(new[] { "-port", RobotPort.ToString(), "-simPort", SimPort.ToString() }))
            {
                info.ArgumentList.Add(a);
            }
            // Files the player writes under the user's home folder land in this run's folder.
            info.Environment["HOME"] = Home;
            _process = Process.Start(info);
            // A null Data marks the end of a stream and is not logged.
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (_log) _log.Add(e.Data); };
            _process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (_log) _log.Add(e.Data); };
            // Reading begins only here, after both handlers are attached, so no early line is
            // missed.
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
        }

        /// <summary>A port that is free now, with the next one free too (the camera stream's).</summary>
        internal static int FreePort()
        {
            // Port 0 lets the system choose a free loopback port; only the number is kept. The
            // next port is then bound on all interfaces, and if that throws SocketException
            // another pair is drawn. Nothing holds either port afterwards, so both are known free
            // only at the moment of the check.
            while (true)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                try
                {
                    TcpListener next = new TcpListener(IPAddress.Any, port + 1);
                    next.Start();
                    next.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }

        public string Log
        {
            // Each read joins a copy of the whole log under the lock.
            get { lock (_log) return string.Join("\n", _log); }
        }

        public bool WaitForLog(string text, int ms = 20000)
        {
            return Until(() => Log.Contains(text), ms);
        }

        public static bool Until(Func<bool> condition, int ms)
        {
            // Polls every 20 ms until ms has passed, then checks once more, so a condition that
            // turns true right at the deadline still counts; with ms 0 it checks once.
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(20);
            }
            return condition();
        }

        public int WaitForExit(int ms = 30000)
        {
            // A timeout fails the test with the whole log as the message.
            Assert.True(_process.WaitForExit(ms), "the player did not exit:\n" + Log);
            // The call without a timeout waits for the redirected output handlers to finish, so
            // Log is complete once this returns.
            _process.WaitForExit();
            return _process.ExitCode;
        }

        /// <summary>Connects to a port and sends the first message; the connection is closed with the run.</summary>
        public WsClient Connect(int port, string firstMessage)
        {
            Assert.True(WaitForLog("0.0.0.0 " + port), "no server on port " + port + ":\n" + Log);
            WsClient client = null;
            // Each attempt builds a new WsClient, and any exception counts as not yet ready;
            // retries go on for up to 30 s.
            Assert.True(Until(() =>
            {
                try
                {
                    client = new WsClient(port);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }, 30000), "no server on port " + port + ":\n" + Log);
            // Registered before the first message is sent, so Dispose closes it even if a later
            // step fails.
            _clients.Add(client);
            // websocket-sharp drops a message that arrives while it still opens the connection
            // on the server (see README), so the first message waits a little.
            Thread.Sleep(200);
            // A null first message leaves the connection silent.
            if (firstMessage != null)
            {
                client.Send(firstMessage);
            }
            return client;
        }

        public WsClient Sim() => Connect(SimPort, "PASSWORD: REMOTE-SIM");

        /// <summary>Connects the robot and the simulator clients, each answered with LOCKSTEP-STATUS.</summary>
        public PlayerRun Clients(out WsClient robot, out WsClient sim)
        {
            // The robot is connected and answered before the simulator client opens; returning
            // this lets construction and Clients chain in one using line.
            robot = Robot();
            robot.Expect("LOCKSTEP-STATUS");
            sim = Sim();
            sim.Expect("LOCKSTEP-STATUS");
            return this;
        }

        public WsClient Robot() => Connect(RobotPort, "PASSWORD");

        public void Dispose()
        {
            // Clients go first, then the process: Kill(true) ends the whole process tree, and up
            // to 5 s is allowed for it to exit.
            foreach (WsClient c in _clients)
            {
                c.Dispose();
            }
            if (!_process.HasExited)
            {
                _process.Kill(true);
                _process.WaitForExit(5000);
            }
            // An IOException while deleting HOME is ignored, so a file still held open does not
            // fail the test.
            try
            {
                Directory.Delete(Home, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>A WebSocket client that keeps every JSON message it receives.</summary>
    public sealed class WsClient : IDisposable
    {
        private readonly ClientWebSocket _socket = new ClientWebSocket();
        /// <summary>
        /// Filled by the receive thread and taken by Expect and Drain; it is completed when the
        /// connection ends or fails.
        /// </summary>
        private readonly BlockingCollection<JObject> _inbox = new BlockingCollection<JObject>();
        /// <summary>
        /// Messages taken from the inbox but not yet handed out: Expect looks here first, and Drain
        /// returns and clears them.
        /// </summary>
        private readonly List<JObject> _seen = new List<JObject>();

        public WsClient(int port)
        {
            // ConnectAsync is given 5 s; the State check then turns a slow or refused connection
            // into an exception, which Connect's retry loop catches.
            _socket.ConnectAsync(new Uri($"ws://127.0.0.1:{port}/"), CancellationToken.None).Wait(5000);
            if (_socket.State != WebSocketState.Open)
            {
                throw new InvalidOperationException("not connected");
            }
            // A background thread, so an open connection never keeps the test process alive.
            new Thread(Receive) { IsBackground = true }.Start();
        }

        private void Receive()
        {
            // A 1 MiB buffer is read into again and again; the fragments of one message are joined
            // in text until EndOfMessage.
            byte[] buffer = new byte[1 << 20];
            try
            {
                while (_socket.State == WebSocketState.Open)
                {
                    StringBuilder text = new StringBuilder();
                    WebSocketReceiveResult result;
                    do
                    {
                        result = _socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).Result;
                        text.Append(Encoding.UTF8.GetString(buffer, 0, result.Count));
                    } while (!result.EndOfMessage && result.MessageType != WebSocketMessageType.Close);
                    // A Close frame ends the loop without parsing.
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        break;
                    }
                    // Each message must be a JSON object; anything else makes JObject.Parse throw
                    // and ends the receiving.
                    _inbox.Add(JObject.Parse(text.ToString()));
                }
            }
            catch (Exception e)
            {
                // The exception is kept in Error, which Expect adds to its timeout message.
                Error = e;
            }
            // Completing the inbox in every case lets Expect stop waiting once nothing more can
            // arrive.
            _inbox.CompleteAdding();
        }

        public bool IsOpen => _socket.State == WebSocketState.Open;

        public Exception Error { get; private set; }

        public void Send(string text)
        {
            // ClientWebSocket allows one send at a time, so this lock serialises callers; each
            // send waits up to 5 s.
            lock (_socket)
            {
                _socket.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(text)), WebSocketMessageType.Text, true, CancellationToken.None).Wait(5000);
            }
        }

        public void Command(string name, object parameters = null, int id = 1)
        {
            // The command carries name, a numeric id and parameters; null parameters become an
            // empty object, and id defaults to 1.
            JObject cmd = new JObject { ["name"] = name, ["id"] = id, ["parameters"] = JObject.FromObject(parameters ?? new { }) };
            Send(cmd.ToString());
        }

        /// <summary>Waits for the next status with that name (earlier ones of other names are kept).</summary>
        public JObject Expect(string name, int ms = 20000, Func<JObject, bool> where = null)
        {
            // Set-aside messages are searched first, oldest first, so a status that arrived while
            // waiting for another is still found. New ones are then taken 50 ms at a time, and
            // those that do not match join the set-aside list in arrival order.
            Stopwatch sw = Stopwatch.StartNew();
            lock (_seen)
            {
                JObject old = _seen.FirstOrDefault(s => Name(s) == name && (where == null || where(s)));
                if (old != null)
                {
                    _seen.Remove(old);
                    return old;
                }
            }
            while (sw.ElapsedMilliseconds < ms)
            {
                if (_inbox.TryTake(out JObject msg, 50))
                {
                    if (Name(msg) == name && (where == null || where(msg)))
                    {
                        return msg;
                    }
                    lock (_seen)
                    {
                        _seen.Add(msg);
                    }
                }
                else if (_inbox.IsCompleted)
                {
                    // A completed, empty inbox means the connection has ended, so no match can
                    // still arrive.
                    break;
                }
            }
            // The timeout lists the names of all set-aside messages and any receive error.
            throw new TimeoutException("no " + name + "; got: " + string.Join(", ", _seen.Select(Name)) + " " + Error);
        }

        /// <summary>All messages received so far without waiting.</summary>
        public List<JObject> Drain(int ms = 300)
        {
            // The pause lets messages already in flight arrive before the inbox is emptied without
            // waiting.
            Thread.Sleep(ms);
            while (_inbox.TryTake(out JObject msg))
            {
                lock (_seen)
                {
                    _seen.Add(msg);
                }
            }
            lock (_seen)
            {
                // Every set-aside message, including those Expect passed over, is returned and
                // then cleared, so a later Expect will not find them.
                List<JObject> all = _seen.ToList();
                _seen.Clear();
                return all;
            }
        }

        /// <summary>
        /// Accepts either name or Name as the key.
        /// </summary>
        public static string Name(JObject status) => (string)(status["name"] ?? status["Name"]);

        /// <summary>
        /// Reads from the status's contents, where values arrive as strings, parsed with the
        /// invariant culture.
        /// </summary>
        public static float Num(JObject status, string key) =>
            float.Parse((string)status["contents"][key], System.Globalization.CultureInfo.InvariantCulture);

        public static List<JObject> Named(List<JObject> statuses, string name) => statuses.Where(s => Name(s) == name).ToList();

        /// <summary>Sends STEP and waits for its STEP-COMPLETE.</summary>
        public JObject Step(object parameters)
        {
            // Sent with id 1; a STEP-COMPLETE still in the set-aside list is returned before any
            // new one.
            Command("STEP", parameters);
            return Expect("STEP-COMPLETE");
        }

        /// <summary>
        /// Ticks are sent as a string, like every parameter value these tests send.
        /// </summary>
        public JObject Step(int ticks) => Step(new { ticks = ticks.ToString() });

        public void Dispose()
        {
            try
            {
                // Abort drops the socket without a close handshake; the receive loop then stops
                // and completes the inbox, and any exception here is ignored.
                _socket.Abort();
            }
            catch (Exception)
            {
            }
        }
    }
}
