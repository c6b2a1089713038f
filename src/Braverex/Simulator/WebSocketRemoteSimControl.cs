/*
 * Runs a WebSocket server on the simulator port that passes robot commands to the sibling
 * RemoteSimControl and sends its status and response messages back to clients. WebSocketSharp
 * creates a BraverexSimService per session. That service records the socket, reports the
 * connection to RemoteSimControl and routes each text message: a PASSWORD message authenticates
 * the socket, and any other message from an authenticated socket is parsed and queued as a
 * Command. Two dictionaries keyed by socket hash code, guarded by one lock, are shared between the
 * server's session callbacks and the notify methods. Outgoing messages reach only authenticated
 * sockets, and only while the proxy is active.
 */
using Newtonsoft.Json.Linq;
using Braverex.Modules.Commands;
using Braverex.Utils;
using System;
using System.Collections.Generic;
using System.Net;
using UnityEngine;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace Braverex.Simulator
{
    [RequireComponent(typeof(RemoteSimControl))]
    public class WebSocketRemoteSimControl :
        MonoBehaviour,IRemoteSimProxy
    {
        /// <summary>
        /// Guards both connection dictionaries, which session callbacks write and which the notify
        /// methods and OnDestroy read.
        /// </summary>
        private readonly object _connectionsLock = new object();

        private string TAG = "Websocket RemoteSim Control Module";
        
        private RemoteSimControl _remoteSimControl;
        
        private WebSocketServer _webSocketServer;
        private int _port;
        /// <summary>
        /// Turns true when any socket opens and false when the last socket is removed or shutdown
        /// starts; while false, both notify methods send nothing.
        /// </summary>
        private bool _active;
        /// <summary>
        /// OnDestroy sets this before closing sockets, so the close callbacks that follow skip
        /// removal and disconnection notices.
        /// </summary>
        private bool _shuttingDown = false;
        
        /// <summary>
        /// Every opened socket, keyed by GetHashCode. The authenticated dictionary holds the
        /// sockets that passed the PASSWORD check, and only those receive status and responses.
        /// </summary>
        private Dictionary<int,WebSocket> _connections = new Dictionary<int,WebSocket>();
        private Dictionary<int,WebSocket> _connectionsAuthenticated = new Dictionary<int,WebSocket>();

        /// <summary>
        /// Default port of the websocket server, overridden by the configured simulator base port.
        /// </summary>
        private int basePort = 50505;

        /// <summary>
        /// Start sets this to the bound server address and port, joined by a colon.
        /// </summary>
        public string Address = "";

        /// <summary>
        /// LogStatus logs every outgoing status JSON; EchoMessages logs incoming messages that do
        /// not start with PASSWORD.
        /// </summary>
        public bool LogStatus = false;
        public bool EchoMessages = false;

        /// <summary>
        /// Prefix of the message a client sends to authenticate, followed by the password.
        /// </summary>
        public static readonly string PASSWORD = "PASSWORD";
        
        /// <summary>
        /// Serializes the status once and copies the authenticated sockets under the lock, then
        /// sends outside it, so a send never holds the lock that session callbacks need. Sockets
        /// that are not Open are skipped, and a send error is logged for that socket without
        /// stopping the loop.
        /// </summary>
        public void NotifyStatus(Status status)
        {
            if (_active)
            {
                String jsonStatus = JsonConverter.StatusToJson(status);
                if (LogStatus)
                {
                    Debug.Log(TAG + ": Status: " + jsonStatus);
                }

                List<WebSocket> connections;
                lock (_connectionsLock)
                {
                    connections = new List<WebSocket>(_connectionsAuthenticated.Values);
                }
                foreach(WebSocket conn in connections)
                {
                    if (conn != null)
                    {
                        if (conn.ReadyState == WebSocketState.Open)
                        {
                            try {
                                conn.Send(jsonStatus);
                            }catch(WebSocketException e) {
                                Debug.LogError(TAG + ": " + string.Format("Error notifying status: {0}", jsonStatus) + e);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same broadcast path as NotifyStatus but for a Response, and always logs the
        /// JSON whether or not LogStatus is set.
        /// </summary>
        public void NotifyReponse(Response response)
        {
            if (_active)
            {
                String jsonResponse = JsonConverter.ResponseToJson(response);
                
                Debug.Log(TAG + ": Response: " + jsonResponse);
                
                
                List<WebSocket> connections;
                lock (_connectionsLock)
                {
                    connections = new List<WebSocket>(_connectionsAuthenticated.Values);
                }
                foreach(WebSocket conn in connections)
                {
                    if (conn != null)
                    {
                        if (conn.ReadyState == WebSocketState.Open)
                        {
                            try {
                                conn.Send(jsonResponse);
                            } catch (WebSocketException e) {                              
                                Debug.LogError(TAG + ": " + string.Format("Error notifying status: {0}", jsonResponse) + e);
                            }
                        }
                    }
                }
            }
        }

        private void PutSocketConnection(WebSocketSharp.WebSocket conn)
        {
            lock (_connectionsLock)
            {
                // The key is the socket's hash code, the same number passed to RemoteSimControl as
                // the connection number; putting the same socket again overwrites its entry.
                _connections[conn.GetHashCode()] = conn;
            }
        }

        private void PutAuthenticatedConnection(WebSocketSharp.WebSocket conn)
        {
            lock (_connectionsLock)
            {
                _connectionsAuthenticated[conn.GetHashCode()] = conn;
            }
        }

        private bool IsAuthenticatedConnection(WebSocketSharp.WebSocket conn)
        {
            lock (_connectionsLock)
            {
                return _connectionsAuthenticated.ContainsKey(conn.GetHashCode());
            }
        }

        /// <summary>
        /// Drops the socket from both sets. When no sockets remain the proxy goes inactive, and
        /// broadcasts stop until another socket opens.
        /// </summary>
        private void RemoveSocketConnection(WebSocketSharp.WebSocket conn)
        {
            lock (_connectionsLock)
            {
                _connections.Remove(conn.GetHashCode());
                _connectionsAuthenticated.Remove(conn.GetHashCode());
                if (_connections.Count == 0)
                {
                    SetActive(false);
                }
            }
        }

        private void SetActive(bool active)
        {
            _active = active;
        }

        public bool IsActive()
        {
            return _active;
        }

        /// <summary>
        /// Setting shutdown also forces the proxy inactive; OnOpen and OnClose check the flag to
        /// ignore sessions during teardown.
        /// </summary>
        private void SetShuttingDown(bool shuttingDown)
        {
            _shuttingDown = shuttingDown;

            if (IsShuttingDown())
            { 
                SetActive(false);
            }
        }

        private bool IsShuttingDown()
        {
            return _shuttingDown;
        }


        protected void NotifyConnection(int connNumber)
        {
            if (_remoteSimControl != null)
            {
                _remoteSimControl.NotifyConnection(connNumber);
            }
        }
    
        protected void NotifyDisconnection(int connNumber)
        {
            if (_remoteSimControl != null)
            {
                _remoteSimControl.NotifyDisconnection(connNumber);
            }
        }
        /// <summary>
        /// The port is SimBasePort when it is positive, else 50505. Start throws if the required
        /// RemoteSimControl is absent. The proxy registers before the server starts, so
        /// RemoteSimControl already holds it when the first client connects.
        /// </summary>
        public void Start()
        {
            if (BraverexSimContext.SimBasePort > 0)
            {
                basePort = BraverexSimContext.SimBasePort;
            }
            _port = basePort;

            _remoteSimControl = GetComponent<RemoteSimControl>();
            if (_remoteSimControl == null)
            {
                throw new Exception("No found instance IRemoteSimControl.");
            }
            if (_webSocketServer == null)
            {
                _remoteSimControl.RegisterRemoteControlProxy(this);
                // First tries to listen on every interface. If creating or starting that server
                // throws, it retries the same port on loopback only; a failure there propagates
                // out of Start.
                try { 
                    _webSocketServer = new WebSocketServer(IPAddress.Any, _port);
                    _webSocketServer.ReuseAddress = true;
                    _webSocketServer
                        .AddWebSocketService<BraverexSimService>("/", rs => {
                        rs.SetupService(this);
                    });
                    _webSocketServer.Start();
                } catch (Exception) {
                    _webSocketServer = new WebSocketServer(IPAddress.Loopback, _port);
                    _webSocketServer.ReuseAddress = true;
                    _webSocketServer
                        .AddWebSocketService<BraverexSimService>("/", rs => {
                        rs.SetupService(this);
                    });
                    _webSocketServer.Start();
                }

                Debug.Log(TAG + ": " + _webSocketServer.Address + " " + _webSocketServer.Port);
                Address = _webSocketServer.Address + ":" + _webSocketServer.Port;
            }
        }

        /// <summary>
        /// Unregisters from RemoteSimControl and marks shutdown, then copies the open sockets under
        /// the lock and closes them outside it. Finally it stops the server and removes the
        /// service. An exception during teardown is logged rather than thrown.
        /// </summary>
        public void OnDestroy()
        {
            if (_remoteSimControl != null) {
                _remoteSimControl.UnregisterRemoteControlProxy(this);
            }

            if (_webSocketServer != null)
            {
                SetShuttingDown(true);
                try
                {
                    List<WebSocketSharp.WebSocket> connections = null; 
                    lock (_connectionsLock)
                    {
                        if (_connections != null)
                        { 
                            connections = new List<WebSocket>(_connections.Values);
                        }
                    }
                    if (connections != null)
                    {
                        foreach (WebSocket conn in connections)
                        {
                            if(conn != null)
                            {
                                conn.Close();
                            }
                        }
                    }

                    Debug.Log("Closing Sim Websocket Server...");
                    _webSocketServer.Stop();
                    _webSocketServer.RemoveWebSocketService("/");
                    _webSocketServer = null;
                    Debug.Log("Websocket Sim Server Closed!");
                }
                catch (Exception e)
                {
                    Debug.LogError(TAG + ": Error closing Sim WebSocketServer" + e);
                }
            }
        }

        /// <summary>
        /// Handles one session. The initializer given to AddWebSocketService in Start passes the
        /// owning proxy through SetupService, and the session callbacks use that reference.
        /// </summary>
        private class BraverexSimService : WebSocketBehavior
        {
            private WebSocketRemoteSimControl _wsrsc;


            public void SetupService(WebSocketRemoteSimControl wsrsc)
            {
                _wsrsc = wsrsc;
            }
            /// <summary>
            /// A socket that opens during shutdown is neither recorded nor announced, and does not
            /// make the proxy active.
            /// </summary>
            protected override void OnOpen()
            {
                base.OnOpen();
                if(!_wsrsc.IsShuttingDown())
                {
                    _wsrsc.PutSocketConnection(Context.WebSocket);
                    _wsrsc.NotifyConnection(Context.WebSocket.GetHashCode());
                    _wsrsc.SetActive(true);
                    Debug.Log(string.Format("Open websocket connection {0}", Context.WebSocket.Url));
                }
            }

            protected override void OnClose(CloseEventArgs e)
            {
                // During shutdown the close is ignored, because OnDestroy is closing every socket
                // itself.
                if(!_wsrsc.IsShuttingDown())
                {
                    // Wait a bit so the Status response can be sent before closing
                    System.Threading.Thread.Sleep(500);
                    _wsrsc.RemoveSocketConnection(Context.WebSocket);
                    _wsrsc.NotifyDisconnection(Context.WebSocket.GetHashCode());
                    Debug.Log(_wsrsc.TAG + ": " + string.Format("Closed websocket connection: {0}", e.Reason));

                }
            }
            
            protected override void OnError(WebSocketSharp.ErrorEventArgs e)
            {
                WebSocket ws = Context.WebSocket;
                Debug.LogError(_wsrsc.TAG + ": " + string.Format("Error WebSocket[local={0}, remote={1}]", ws.Origin, ws.Url) + e.Exception);
            }

            /// <summary>
            /// The command should have the following form.
            /// "{"moduli":{
            ///    "rob": [{"function": "setSpeed", "speedRight": 40, "speedLeft": 40, "duration": 1000}]
            /// }})"
            /// </summary>
            /// <param name="e">Message event argument</param>
            protected override void OnMessage(MessageEventArgs e)
            {
                String msg = e.Data;
                WebSocket conn = Context.WebSocket;
                

                if (string.IsNullOrEmpty(msg)) {
                    return;
                }
                // Password messages are never echoed, even with EchoMessages on.
                if (_wsrsc.EchoMessages && !msg.StartsWith(WebSocketRemoteSimControl.PASSWORD)) {
                    Debug.Log(_wsrsc.TAG + ": " + string.Format("Received message:{0}|{1}| from {2}", msg, msg.Substring(10),
                        conn.Origin));
                }

                // For example, "PASSWORD: abc " loses the prefix and becomes ": abc ", then
                // TrimStart and Trim leave "abc". The comparison ignores case, and an empty
                // expected password accepts any PASSWORD message.
                if (msg.StartsWith(WebSocketRemoteSimControl.PASSWORD)) {
                    string expectedPassword = _wsrsc._remoteSimControl.GetPassword();
                    // Password may be empty if client sent just "PASSWORD" or "PASSWORD: "
                    string providedPassword = msg.Length > WebSocketRemoteSimControl.PASSWORD.Length
                        ? msg.Substring(WebSocketRemoteSimControl.PASSWORD.Length).TrimStart(':', ' ').Trim()
                        : "";

                    // Allow either no password requirement (empty password) or matching password
                    if (string.IsNullOrEmpty(expectedPassword)
                        || providedPassword.Equals(expectedPassword, StringComparison.OrdinalIgnoreCase)) {
                        // From here the socket is in the broadcast set;
                        // LockstepManager.SendLockstepStatus is then called.
                        _wsrsc.PutAuthenticatedConnection(conn);
                        LockstepManager.SendLockstepStatus();
                    } else {
                        // A wrong password gets an ERROR status and then a DIE status on this
                        // socket; the socket stays open but is not authenticated.
                        Debug.LogError(_wsrsc.TAG + ": Incorrect password");
                        Status err = new Status("ERROR");
                        err.PutContents("error", "Incorrect password");
                        conn.Send(JsonConverter.StatusToJson(err));
                        conn.Send(JsonConverter.StatusToJson(new Status("DIE")));
                    }
                } else {
                    // Non-password messages from unauthenticated sockets are dropped without a
                    // reply; others are parsed into a Command and queued on RemoteSimControl.
                    if (_wsrsc.IsAuthenticatedConnection(conn)) {
                        Command command = JsonConverter.JsonToCommand(msg);
                        _wsrsc._remoteSimControl.QueueCommand(command);
                    }
                }
            }
        }

    }
}
