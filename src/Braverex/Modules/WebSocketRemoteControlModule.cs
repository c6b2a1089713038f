/*
 * Runs one WebSocket server per robot and connects it to RemoteControlModule. Start picks the
 * port, and Startup registers this object as a status proxy and binds the server. Each
 * connection's BraverexService callbacks track sockets, rate-limit messages, authenticate through
 * a PASSWORD message and queue JSON commands. The connection maps are shared between socket
 * callbacks and Unity calls and are guarded by _connectionsLock. Outgoing messages go only to
 * authenticated open sockets, and Shutdown, also run from OnDestroy, stops state changes before it
 * closes the sockets.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Braverex.Manager;
using Braverex.Modules.Commands;
using Braverex.Simulator;
using Braverex.Simulator.UI;
using Braverex.Utils;
using UnityEngine;
using UnityEngine.Serialization;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace Braverex.Modules
{
  /// <summary>
  ///   Module to activate a Remote Control for a Braverex in a simulation
  /// </summary>
  /// <remarks>
  ///   This Remote Control of the Braverex is based in the two-way independent communication socket library (Websocket).
  /// </remarks>
  public class WebSocketRemoteControlModule :
    MonoBehaviour, IRemoteControlProxy
  {
    private string TAG = "Websocket RC Module";

    /// <summary>
    /// Prefix that marks an authentication message; any message starting with it is treated as a
    /// password attempt and is never queued as a command.
    /// </summary>
    public static readonly string PASSWORD = "PASSWORD";

    private readonly object _connectionsLock = new object();
    /// <summary>
    /// All open sockets, keyed by WebSocket.GetHashCode; the same int is the connection number
    /// passed to listeners.
    /// </summary>
    private Dictionary<int, WebSocket> _connections = new Dictionary<int, WebSocket>();
    /// <summary>
    /// Subset of sockets that sent an accepted password; only these receive statuses and responses
    /// and may queue commands.
    /// </summary>
    private Dictionary<int, WebSocket> _connectionsAuthenticated = new Dictionary<int, WebSocket>();
    /// <summary>
    /// Default first port; Start replaces it with BraverexSimContext.BasePort when that value is
    /// positive.
    /// </summary>
    private int basePort = 40404;
    /// <summary>
    /// True after any connection opens and false once the last one closes or shutdown begins; it
    /// gates all sending.
    /// </summary>
    private bool _active;
    private bool _shuttingDown;

    private BraverexManager _braverexManager;
    private RemoteControlModule _remoteControlModule;
    private WebSocketServer _webSocketServer;
    private int _port;
    /// <summary>
    /// When set, every outgoing status is logged in its serialized form.
    /// </summary>
    public bool LogStatus = false;
    /// <summary>
    /// When set, incoming messages are logged at TRACE level, with password attempts shown as the
    /// bare prefix.
    /// </summary>
    public bool EchoMessages = false;
    public string Address = "";

    /// <summary>
    /// Serializes once, copies the authenticated sockets under the lock and sends outside it, so a
    /// slow send never holds the lock. A failed send is logged for that socket only, and the
    /// remaining sockets still receive the status.
    /// </summary>
    public void NotifyStatus(Status status)
    {
      // Authenticated connections are the only ones that we need to update
      try
      {
        if (_active)
        {
          var serializedMessage = JsonConverter.StatusToJson(status);
          if (LogStatus)
          {
            _braverexManager.Log(TAG, "Status: " + serializedMessage);
          }

          List<WebSocket> socketsCopy;
          lock (_connectionsLock)
          {
            socketsCopy = new List<WebSocket>(_connectionsAuthenticated.Values);
          }
          foreach (var con in socketsCopy)
          {
            if (con != null && con.ReadyState == WebSocketState.Open)
            {
              try
              {
                con.Send(serializedMessage);
              }
              catch (WebSocketException e)
              {
                _braverexManager.LogError(TAG, String.Format("Error notifying status: {0}",
                  serializedMessage), e);
              }
            }
          }
        }
      }
      catch (InvalidOperationException e)
      {
        // An InvalidOperationException from anywhere in the block is logged rather than rethrown.
        _braverexManager.Log(TAG, String.Format("Invalid Operation: {0}", e.Message));
      }
    }

    /// <summary>
    /// Follows the same delivery rules as NotifyStatus, except that the serialized response is
    /// always logged.
    /// </summary>
    public void NotifyReponse(Response response)
    {
      try
      {
        if (_active)
        {
          var serializedMessage = JsonConverter.ResponseToJson(response);
          _braverexManager.Log(TAG, "Response: " + serializedMessage);
          
          List<WebSocket> socketsCopy;
          lock (_connectionsLock)
          {
            socketsCopy = new List<WebSocket>(_connectionsAuthenticated.Values);
          }
          foreach (var con in socketsCopy)
          {
            if (con != null && con.ReadyState == WebSocketState.Open)
            {
              try
              {
                con.Send(serializedMessage);
              }
              catch (WebSocketException e)
              {
                _braverexManager.LogError(TAG, String.Format("Error notifying status: {0}",
                  serializedMessage), e);
              }
            }
          }
        }
      }
      catch (InvalidOperationException e)
      {
        _braverexManager.Log(TAG, String.Format("Invalid Operation: {0}", e.Message));
      }
    }

    private void PutSocketConnection(WebSocket conn)
    {
      lock (_connectionsLock)
      {
        // Uses indexer assignment, so adding the same socket again replaces its entry instead of
        // throwing.
        _connections[conn.GetHashCode()] = conn;
      }
    }

    private void PutAuthenticatedConnection(WebSocket conn)
    {
      lock (_connectionsLock)
      {
        _connectionsAuthenticated[conn.GetHashCode()] = conn;
      }
    }

    private bool IsAuthenticatedConnection(WebSocket conn)
    {
      lock (_connectionsLock)
      {
        return _connectionsAuthenticated.ContainsKey(conn.GetHashCode());
      }
    }

    /// <summary>
    /// Removing the last open socket deactivates the module, which stops all sending until a new
    /// connection opens.
    /// </summary>
    private void RemoveSocketConnection(WebSocket conn)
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
    /// Entering shutdown also deactivates the module; clearing the flag leaves _active unchanged.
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

    /// <summary>
    /// These forward events only after Startup has found the RemoteControlModule.
    /// </summary>
    protected void NotifyConnection(int connNumber)
    {
      if (_remoteControlModule != null)
      {
        _remoteControlModule.NotifyConnection(connNumber);
      }
    }

    protected void NotifyDisconnection(int connNumber)
    {
      if (_remoteControlModule != null)
      {
        _remoteControlModule.NotifyDisconnection(connNumber);
      }
    }

    protected void NotifyAuthentication(int connNumber)
    {
      if (_remoteControlModule != null)
      {
        _remoteControlModule.NotifyAuthentication(connNumber);
      }
    }

    /// <summary>Class for all the sockets connections to send responses after receiving messages
    /// </summary>
    private class BraverexService : WebSocketBehavior
    {
      /// <summary>
      /// Set by the initializer passed to AddWebSocketService, which runs before any callback uses
      /// it.
      /// </summary>
      private WebSocketRemoteControlModule _wsrc;
      private int _messageAvgSpan = 50;
      /// <summary>
      /// Arrival ticks for this service instance's one-second window, oldest first; cleared on open
      /// and on close.
      /// </summary>
      private List<long> _messageTimestamps = new List<long>();
      private float _avgMessageTime = 0f;

      public void SetupService(WebSocketRemoteControlModule wsrc)
      {
        _wsrc = wsrc;
      }

      /// <summary>
      /// Ignored during shutdown; otherwise the socket is recorded, listeners are told, and the
      /// module becomes active.
      /// </summary>
      protected override void OnOpen()
      {
        base.OnOpen();

        if (!_wsrc.IsShuttingDown())
        {
          lock (_messageTimestamps)
          {
            _messageTimestamps.Clear();
            _avgMessageTime = 0f;
          }
          _wsrc.PutSocketConnection(Context.WebSocket);
          _wsrc.NotifyConnection(Context.WebSocket.GetHashCode());
          _wsrc.SetActive(true);
          Debug.Log(String.Format("Open websocket connection {0}", Context.WebSocket.Url));
        }
      }

      /// <summary>
      /// Blocks this callback thread for 500 ms before the socket is removed. During shutdown
      /// nothing is removed here, because Shutdown closes the sockets itself.
      /// </summary>
      protected override void OnClose(CloseEventArgs e)
      {
        if (!_wsrc.IsShuttingDown())
        {
          // lets wait for half a second until we are really sure that the socket is closed
          Thread.Sleep(500);
          lock (_messageTimestamps)
          {
            _messageTimestamps.Clear();
            _avgMessageTime = 0f;
          }
          _wsrc.RemoveSocketConnection(Context.WebSocket);
          _wsrc.NotifyDisconnection(Context.WebSocket.GetHashCode());
          if (e != null)
          {
            _wsrc._braverexManager.Log(LogLvl.DEBUG, _wsrc.TAG,
              String.Format("Closed websocket connection: {0}", e.Reason));
          }
        }
      }

      /// <summary>
      /// Errors are only logged; connection state is left to OnClose.
      /// </summary>
      protected override void OnError(ErrorEventArgs e)
      {
        var socket = Context.WebSocket;
        _wsrc._braverexManager.LogError(_wsrc.TAG,
          String.Format("Error WebSocket[local={0}, remote={1}]", socket.Origin, socket.Url), e.Exception);
      }

      /// <summary>
      /// Order matters: the rate check comes first, so password attempts also count. Authentication
      /// follows, and commands are accepted only from authenticated sockets.
      /// </summary>
      protected override void OnMessage(MessageEventArgs e)
      {
        var command = e.Data;
        if (_wsrc._remoteControlModule == null)
          return;

        if (command == null || command.Length == 0)
          return;

        var socket = Context.WebSocket;
        int messageCount = 0;
        long currentTime = DateTime.Now.Ticks;
        // DateTime ticks are 100 ns, so one second is 10,000,000 ticks; stamps older than now
        // minus one second are trimmed.
        long timeWindow = currentTime - TimeSpan.TicksPerSecond; // 1 second window
        lock (_messageTimestamps)
        {
          // Remove messages older than 1 second
          while (_messageTimestamps.Count > 0 && _messageTimestamps[0] < timeWindow)
          {
            _messageTimestamps.RemoveAt(0);
          }
          _messageTimestamps.Add(currentTime);
          messageCount = _messageTimestamps.Count;
          
          // Calculate average message time
          if (_messageTimestamps.Count > 1)
          {
            TimeSpan timeSpan = TimeSpan.FromTicks(_messageTimestamps[_messageTimestamps.Count - 1] - _messageTimestamps[0]);
            // Mean gap in seconds: three stamps 0.5 s apart span 1.0 s, which gives 1.0 / 2 = 0.5.
            _avgMessageTime = timeSpan.TotalSeconds > 0 ? (float)timeSpan.TotalSeconds / (_messageTimestamps.Count - 1) : 0f;
          }
          else
          {
            _avgMessageTime = 0f;
          }
        }

        // More than HardCommandsPerSecond messages within one second closes the socket; at
        // NORMAL's 30, the 31st message in that second disconnects it. A limit of int.MaxValue
        // turns the check off.
        if (_wsrc._remoteControlModule.HardCommandsPerSecond != int.MaxValue &&
            messageCount > _wsrc._remoteControlModule.HardCommandsPerSecond)
        {
          if (_wsrc._remoteControlModule != null && _wsrc._remoteControlModule.MessageManager != null)
          {
            _wsrc._remoteControlModule.MessageManager.QueueMessage(
              "You have sent too many messages at once. The robot has disconnected",
              DisplayMessageManager.MessageIcon.ERROR, 5f, true);
          }
          Context.WebSocket.Close();
          return;
        }

        if (_wsrc.EchoMessages)
        {
          var loggedMessage = command.StartsWith(PASSWORD) ? PASSWORD : command;
          _wsrc._braverexManager.Log(LogLvl.TRACE, _wsrc.TAG,
            String.Format("Received message:{0}|{1}| from {2}", loggedMessage, loggedMessage.Length >= 10 ? loggedMessage.Substring(10) : loggedMessage, socket.Origin));
        }
        if (command.StartsWith(PASSWORD))
        {
          // authentication process
          var password = _wsrc._remoteControlModule.GetPassword();
          // Extract password: handle "PASSWORD:<value>" format and trim spaces/colons
          var providedPassword = command.Length > PASSWORD.Length 
            ? command.Substring(PASSWORD.Length).TrimStart(':', ' ').Trim()
            : "";
          // Example: "PASSWORD: abc " yields "abc". An empty or null configured password accepts
          // any attempt; otherwise the match is exact and case-sensitive.
          if (string.IsNullOrEmpty(password) || providedPassword.Equals(password, StringComparison.Ordinal))
          {
            _wsrc.PutAuthenticatedConnection(socket);
            _wsrc.NotifyAuthentication(socket.GetHashCode());
          }
          else
          {
            // A wrong password sends an ERROR status and then a DIE status, to this socket only.
            _wsrc._braverexManager.Log(LogLvl.ERROR, _wsrc.TAG, "Incorrect password");
            var error = new Status("ERROR");
            error.PutContents("error", "Incorrect password");
            socket.Send(JsonConverter.StatusToJson(error));
            socket.Send(JsonConverter.StatusToJson(new Status("DIE")));
          }
        }
        else
        {
          // Messages from sockets that never authenticated are dropped without a reply.
          if (_wsrc.IsAuthenticatedConnection(socket))
          {
            // Parsed on the socket thread; QueueCommand then applies the soft warning and the
            // queue cap.
            var cmd = JsonConverter.JsonToCommand(command);
            _wsrc._remoteControlModule.QueueCommand(cmd);
          }
        }
      }
    }

    // RemoteControlProxy methods

    public void Start()
    {
      // Ports are spaced ten apart per robot: a base of 40404 and a BraverexIDX of 2 give 40424.
      var framework = GetComponent<BraverexFramework>();
      if (BraverexSimContext.BasePort > 0)
      {
        basePort = BraverexSimContext.BasePort;
      }
      _port = basePort + framework.BraverexIDX * 10;
      Startup(framework.GetBraverexManager());
    }

    public void Startup(BraverexManager manager)
    {
      // Requires a RemoteControlModule on the same manager; without one, Startup throws before
      // anything is registered or bound.
      _remoteControlModule = (RemoteControlModule) manager.GetModuleInstance(typeof(RemoteControlModule));
      if (_remoteControlModule == null)
      {
        throw new Exception("No found instance IRemoteControlModule.");
      }
      _braverexManager = manager;
      _remoteControlModule.RegisterRemoteControlProxy(this);

      // Close existing server before creating a new one to avoid Bind failed errors
      if (_webSocketServer != null)
      {
        try
        {
          _webSocketServer.Stop();
        }
        catch
        {
          // Ignore errors during cleanup
        }
        _webSocketServer = null;
      }

      // Try to listen on all interfaces, fall back to loopback if it fails
      // ReuseAddress allows rebinding to the same port if the server didn't clean up properly
      try
      {
        // First tries every interface; any exception falls back to loopback only, and a failure
        // there propagates out of Startup.
        _webSocketServer = new WebSocketServer(IPAddress.Any, _port);
        _webSocketServer.ReuseAddress = true;
        // The initializer hands this module to each service instance, so its callbacks can reach
        // the connection maps.
        _webSocketServer.AddWebSocketService<BraverexService>("/", rs => rs.SetupService(this));
        _webSocketServer.Start();
      }
      catch (Exception)
      {
        _webSocketServer = new WebSocketServer(IPAddress.Loopback, _port);
        _webSocketServer.ReuseAddress = true;
        _webSocketServer.AddWebSocketService<BraverexService>("/", rs => rs.SetupService(this));
        _webSocketServer.Start();
      }

      _braverexManager.Log(TAG, $"{_webSocketServer.Address} {_webSocketServer.Port}");
      Address = $"{_webSocketServer.Address}:{_webSocketServer.Port}";
    }

    /// <summary>
    /// Setting the flag first stops OnOpen and OnClose from changing the maps while sockets are
    /// closed; the sockets are copied under the lock and closed outside it.
    /// </summary>
    public void Shutdown()
    {
      SetShuttingDown(true);
      try
      {
        if (_remoteControlModule != null)
        {
          _remoteControlModule.UnregisterRemoteControlProxy(this);
        }

        List<WebSocket> conList = null;
        lock (_connectionsLock)
        {
          if (_connections != null)
          {
            conList = new List<WebSocket>(_connections.Values);
          }
        }
        if (conList != null)
        {
          foreach (var conn in conList)
          {
            if (conn != null)
            {
              conn.Close();
            }
          }
        }

        if (_webSocketServer != null)
        {
          Debug.Log($"Closing Websocket Server...");
          _webSocketServer.Stop();
          // Clean up the service
          _webSocketServer.RemoveWebSocketService("/");
          // Cleared so that a later Startup finds no server left to stop.
          _webSocketServer = null;
          Debug.Log($"Websocket Server Closed!");
        }
      }
      catch (Exception e)
      {
        // Logs through the manager when one exists, and otherwise through Unity's console.
        if (_braverexManager != null)
        {
          _braverexManager.LogError(TAG, "Error closing WebSocketServer", e);
        }
        else
        {
          Debug.LogError($"{TAG}: Error closing WebSocketServer - {e.Message}");
        }
      }
    }

    /// <summary>
    /// Runs the same Shutdown, so the server is stopped even when the object is destroyed without
    /// an explicit Shutdown call.
    /// </summary>
    private void OnDestroy()
    {
      // Ensure WebSocket server is properly closed when Braverex is destroyed
      Shutdown();
    }

    public string GetModuleInfo()
    {
      return "WebSocket Remote Control Module";
    }

    public string GetModuleVersion()
    {
      return "0.3.1";
    }
  }
}
