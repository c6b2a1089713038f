/*
 * Collects remote commands from socket threads into a thread-safe queue and runs them on the Unity
 * side. QueueCommand records each arrival in a one-second window, applies the soft warning and the
 * hard queue cap, and adds the command. ProcessCommands, driven by FixedUpdate and by Update
 * during a lockstep pause, takes up to 50 commands per call and invokes the executor registered
 * under each command name. Registered proxies receive statuses, subscribed listeners receive
 * connection events, and SetFrequencyMode swaps all three limits together as one preset.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Braverex.Manager;
using Braverex.Modules.Commands;
using Braverex.Simulator;
using Braverex.Simulator.UI;
using UnityEngine;

namespace Braverex.Modules
{
  /// <summary>
  /// Presets for SetFrequencyMode; UNLIMITED is the only one that sets every limit to int.MaxValue,
  /// which the rate checks treat as no limit at all.
  /// </summary>
  public enum FrequencyMode
  {
    LOW,
    NORMAL,
    HIGH,
    MAX,
    UNLIMITED
  }

  /// <summary>
  ///   Module to activate a Remote Control for a Braverex in a simulation
  /// </summary>
  /// <remarks>
  ///   This Remote Control of the Braverex is based in the two-way independent communication socket library (Websocket).
  /// </remarks>
  [DefaultExecutionOrder(-1000)]
  public class RemoteControlModule :
    MonoBehaviour, IRemoteControlModule
  {
    private static string TAG = "RemoteControlModule";

    /// <summary>
    /// A HashSet, so subscribing the same listener twice stores it once and each Notify call
    /// reaches it once.
    /// </summary>
    private HashSet<IRemoteListener> _listeners = new HashSet<IRemoteListener>();

    /// <summary>
    /// Receivers of PostStatus; the WebSocket proxy adds itself here in its Startup and removes
    /// itself in its Shutdown.
    /// </summary>
    private HashSet<IRemoteControlProxy> _remoteControlProxies = new HashSet<IRemoteControlProxy>();

    /// <summary>
    ///   Command queue that executes directives stored in queue
    /// </summary>
    private BlockingCollection<Command> _commands = new BlockingCollection<Command>();

    /// <summary>
    /// Maps a command name to its executor; names are unique because Dictionary.Add throws
    /// ArgumentException on a duplicate key.
    /// </summary>
    private Dictionary<string, ExecuteCommand> _commandsExecutors = new Dictionary<string, ExecuteCommand>();

    /// <summary>
    /// Guards _commandsExecutors for lookups and for RegisterCommandExecutor; RegisterCommand adds
    /// entries without taking it.
    /// </summary>
    private readonly object _lockCommandsExecutors = new object();
    private BraverexManager _braverexManager;
    /// <summary>
    /// Per-connection message limit per second, read by the WebSocket service, which closes any
    /// socket that exceeds it; set by SetFrequencyMode.
    /// </summary>
    public int HardCommandsPerSecond = 30;

    // Command Frequency variables
    public int HardQueueCap = 50;
    /// <summary>
    /// Taken from the UI controller's object when one exists and left null otherwise; every warning
    /// path checks it for null before queuing a message.
    /// </summary>
    public DisplayMessageManager MessageManager;

    private string _password = "";

    /// <summary>
    /// When true, QueueCommand drops new commands and ProcessCommands leaves the queued ones in
    /// place until the flag is cleared.
    /// </summary>
    public bool queueIsPaused = false;

    public string currentCommand;

    /// <summary>
    /// Snapshot of the queue length, taken at the start of each ProcessCommands call before any
    /// command is taken.
    /// </summary>
    public int commandQueueSize = 0;

    /// <summary>
    /// Set in Startup to 1 / HardCommandsPerSecond, e.g. 1 / 30 ≈ 0.033 s at the default of 30.
    /// </summary>
    private float _hardCommandDelay = 0.5f;

    private float _lastCommandTime = 0f;
    /// <summary>
    /// Clock for the arrival window: a running sum of deltaTime added in Update and again in
    /// ProcessCommands, not wall time.
    /// </summary>
    private float _lastReceivedCommandTime = 0f;
    /// <summary>
    /// Holds the number of arrivals within one unit of the current _lastReceivedCommandTime, not a
    /// mean; for example, 12 arrivals in that span give 12.
    /// </summary>
    public float AvgCommandsPerSecondIn = 0f;
    private int _commandAvgSpan = 50;
    /// <summary>
    /// Arrival times in _lastReceivedCommandTime units, oldest first; locked wherever it is read or
    /// changed, because QueueCommand is called from the WebSocket service callbacks.
    /// </summary>
    private List<float> _commandTimestamps = new List<float>();
    /// <summary>
    /// Arrival count at which QueueCommand shows a slow-down warning; the command that triggers it
    /// is still queued.
    /// </summary>
    public int SoftCommandsPerSecond = 10;
    public FrequencyMode MessageFrequency = FrequencyMode.NORMAL;
    private float _avgCommandTime = 0f;

    /// <summary>
    /// Preset values applied by SetFrequencyMode; each mode sets the queue cap, the soft rate and
    /// the hard rate together.
    /// </summary>
    private static int _LOW_QUEUE_CAP = 30;
    private static int _NORMAL_QUEUE_CAP = 50;
    private static int _HIGH_QUEUE_CAP = 75;
    private static int _MAX_QUEUE_CAP = 500;
    private static int _LOW_SOFT_COMMAND_PER_SEC = 5;
    private static int _NORMAL_SOFT_COMMAND_PER_SEC = 10;
    private static int _HIGH_SOFT_COMMAND_PER_SEC = 50;
    private static int _MAX_SOFT_COMMAND_PER_SEC = 500;
    private static int _LOW_HARD_COMMAND_PER_SEC = 20;
    private static int _NORMAL_HARD_COMMAND_PER_SEC = 30;
    private static int _HIGH_HARD_COMMAND_PER_SEC = 100;
    private static int _MAX_HARD_COMMAND_PER_SEC = 1000;

    /// <summary>
    /// Advances both timers by frame time; during a lockstep pause it also drains the queue here,
    /// so queued commands run every frame instead of waiting for FixedUpdate.
    /// </summary>
    public void Update()
    {
      _lastCommandTime += Time.deltaTime;
      _lastReceivedCommandTime += Time.deltaTime;
      if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused)
      {
        if (_commands.Count > 0)
          ProcessCommands();
      }
    }

    /// <summary>
    /// Regular drain point: ProcessCommands runs on every fixed step, even with an empty queue, so
    /// the arrival window is still trimmed.
    /// </summary>
    public void FixedUpdate()
    {
        ProcessCommands();
    }

    /// <summary>
    /// Registration with LockstepManager follows the component's enabled state.
    /// </summary>
    void OnEnable()
    {
      LockstepManager.RegisterRemoteControl(this);
    }

    void OnDisable()
    {
      LockstepManager.UnregisterRemoteControl(this);
    }

    /// <summary>
    /// Each command that fails to resolve or that throws is logged and skipped, so one bad command
    /// never stops the rest of the batch.
    /// </summary>
    public void ProcessCommands()
    {
      // Start runs before BraverexFramework has made the manager and found the interface, so
      // both are taken on first use.
      if (_braverexManager == null)
      {
        var framework = GetComponent<BraverexFramework>();
        _braverexManager = framework.GetBraverexManager();
        if (framework.GetUIController() != null)
        {
          MessageManager = framework.GetUIController().gameObject.GetComponent<DisplayMessageManager>();
        }
      }
      commandQueueSize = _commands.Count;
      if (_commands.Count > 0 && !queueIsPaused)
      {
        // At most 50 per call: with 120 queued, this call runs 50 and later calls take the
        // remaining 70.
        int maxProcess = Mathf.Min(_commands.Count, 50);
        for (int i = 0; i < maxProcess; i++)
        {
          // TryTake can come up empty when ClearCommandsQueue drains the queue after Count was
          // read, which ends the batch early.
          if (!_commands.TryTake(out var command))
            break;

          currentCommand = command.Name;

          ExecuteCommand commandExecutor = null;
          try
          {
            commandExecutor = GetCommandExecutor(command.Name);
          }
          catch (Exception ex)
          {
            _braverexManager.LogError(TAG, "Error processing command. Failed to get command", ex);
          }

          // Also reached for an unregistered name, because GetCommandExecutor logs and returns
          // null rather than throwing; that case is therefore logged twice.
          if (commandExecutor == null)
          {
            _braverexManager.Log(TAG,
              "Error processing command. Not found ICommandExecutor to process Command[id=" + command.Id + ", name=" +
              command.Name + "]");
            continue;
          }

          try
          {
            // The executor receives this module as well as the command, so it can call back into
            // the module.
            commandExecutor.Invoke(command, this);
          }
          catch (Exception e)
          {
            _braverexManager.LogError(TAG,
              "Error processing command [id=" + command.Id + ", name=" + command.Name + "]", e);
          }
        }

        _lastCommandTime = 0.0f;
      }

      _lastCommandTime += Time.deltaTime;
      _lastReceivedCommandTime += Time.deltaTime;

      lock (_commandTimestamps)
      {
        // Remove commands that are too old
        float cutoffTime = _lastReceivedCommandTime - 1.0f;
        // Trims arrivals older than one unit before the clock; for example, a clock of 10.4 drops
        // stamps below 9.4.
        while (_commandTimestamps.Count > 0 && _commandTimestamps[0] < cutoffTime)
        {
          _commandTimestamps.RemoveAt(0);
        }
        
        AvgCommandsPerSecondIn = _commandTimestamps.Count;
        
        if (_commandTimestamps.Count > 1)
        {
          // Mean gap between arrivals: stamps 2.0, 2.2 and 2.6 give 0.6 / 2 = 0.3. With fewer than
          // two stamps there is nothing to divide, so it is 0.
          float timeSpan = _commandTimestamps[_commandTimestamps.Count - 1] - _commandTimestamps[0];
          _avgCommandTime = timeSpan > 0 ? timeSpan / (_commandTimestamps.Count - 1) : 0f;
        }
        else
        {
          _avgCommandTime = 0f;
        }
      }
    }

    public void SetQueuePaused(bool state)
    {
      queueIsPaused = state;
    }

    /// <summary>
    /// Drains without blocking, because TryTake returns false once the queue is empty and ends the
    /// loop. The rate statistics are reset too, so the next arrival starts a fresh window.
    /// </summary>
    public void ClearCommandsQueue()
    {
      // Dump all command structs
      while (_commands.TryTake(out Command command)) ;

      lock (_commandTimestamps)
      {
        _commandTimestamps.Clear();
        AvgCommandsPerSecondIn = 0;
        _avgCommandTime = 0;
      }
      
    }

    public string GetModuleInfo()
    {
      return "Remote Control Module";
    }

    public string GetModuleVersion()
    {
      return "0.3.1";
    }

    public string GetPassword()
    {
      return _password;
    }

    /// <summary>
    /// Each Notify method passes the WebSocket connection's hash code unchanged to every subscribed
    /// listener.
    /// </summary>
    public void NotifyConnection(int connNumber)
    {
      foreach (var listener in _listeners) listener.OnConnection(connNumber);
    }

    public void NotifyDisconnection(int connNumber)
    {
      foreach (var listener in _listeners) listener.OnDisconnection(connNumber);
    }

    public void NotifyAuthentication(int connNumber)
    {
      foreach (var listener in _listeners) listener.OnAuthentication(connNumber);
    }

    public void PostResponse(Response response)
    {
    }

    /// <summary>
    /// Null statuses are dropped before the fan-out, so proxies never receive null.
    /// </summary>
    public void PostStatus(Status status)
    {
      if (status == null)
        return;

      foreach (var proxy in _remoteControlProxies)
        proxy.NotifyStatus(status);
    }

    public void RegisterRemoteControlProxy(IRemoteControlProxy proxy)
    {
      _remoteControlProxies.Add(proxy);
    }

    /// <summary>
    /// An empty password makes the WebSocket service accept any PASSWORD message as valid.
    /// </summary>
    public void SetPassword(string password)
    {
      _password = password;
    }

    public void Shutdown()
    {
    }

    /// <summary>
    /// Registers KEEP-ALIVE with an empty executor, so such messages are accepted and do nothing; a
    /// second Startup call throws, because that name is already a key.
    /// </summary>
    public void Startup(BraverexManager manager)
    {
      // List available Commands
      RegisterCommand("KEEP-ALIVE", (Command c, IRemoteControlModule rcmodule) => { });
      _hardCommandDelay = 1.0f / HardCommandsPerSecond;
      _lastCommandTime = _hardCommandDelay;
      commandQueueSize = _commands.Count;
    }

    /// <summary>
    /// Calls Startup once; if the manager or the message manager is still unset here,
    /// ProcessCommands fetches them on first use.
    /// </summary>
    public void Start()
    {
      var framework = GetComponent<BraverexFramework>();
      _braverexManager = framework.GetBraverexManager();
      MessageManager = null;
      if (framework.GetUIController() != null)
      {
        MessageManager = framework.GetUIController().gameObject
          .GetComponent<DisplayMessageManager>();
      }

      Startup(_braverexManager);
    }

    public void Suscribe(IRemoteListener listener)
    {
      _listeners.Add(listener);
    }

    public void UnregisterRemoteControlProxy(IRemoteControlProxy proxy)
    {
      _remoteControlProxies.Remove(proxy);
    }

    public void Unsuscribe(IRemoteListener listener)
    {
      _listeners.Remove(listener);
    }

    /// <summary>
    /// Adds without the executor lock and without null checks; a duplicate name throws
    /// ArgumentException.
    /// </summary>
    public void RegisterCommand(string commandName, ExecuteCommand module)
    {
      _commandsExecutors.Add(commandName, module);
    }

    /// <summary>
    /// A null name throws; a name that is not registered is logged and returns null.
    /// </summary>
    private ExecuteCommand GetCommandExecutor(string commandExecutorName)
    {
      if (commandExecutorName == null)
        throw new NullReferenceException("The parameter command can not be null");

      lock (_lockCommandsExecutors)
        try
        {
          return _commandsExecutors[commandExecutorName];
        }
        catch (KeyNotFoundException e)
        {
          _braverexManager.LogError(TAG, "Command " + commandExecutorName + " is not registered", e);
          return null;
        }
    }

    /// <summary>
    /// A null name or a null executor throws NullReferenceException; a duplicate name throws
    /// ArgumentException from Add.
    /// </summary>
    public void RegisterCommandExecutor(string commandName, ExecuteCommand commandExecutor)
    {
      if (commandName == null)
        throw new NullReferenceException("The parameter command can not be null");

      if (commandExecutor == null)
        throw new NullReferenceException("The parameter commandExecutor can not be null");

      lock (_lockCommandsExecutors)
      {
        _commandsExecutors.Add(commandName, commandExecutor);
      }
    }

    /// <summary>
    /// Called from WebSocket service callbacks. The arrival is recorded before the cap check, so a
    /// command that is rejected still counts toward the rate.
    /// </summary>
    public void QueueCommand(Command command)
    {
      if (command == null)
        throw new NullReferenceException("The parameter command can not be null");

      // Reject command if queue is paused
      if (queueIsPaused)
        return;

      try
      {
        // Track incoming command rate (using timestamps with 1 second window)
        lock (_commandTimestamps)
        {
          // Remove commands that are too old (older than 1 second)
          float cutoffTime = _lastReceivedCommandTime - 1.0f;
          while (_commandTimestamps.Count > 0 && _commandTimestamps[0] < cutoffTime)
          {
            _commandTimestamps.RemoveAt(0);
          }
          
          // Add new timestamp
          _commandTimestamps.Add(_lastReceivedCommandTime);
          AvgCommandsPerSecondIn = _commandTimestamps.Count;
          
          // Calculate average command time
          if (_commandTimestamps.Count > 1)
          {
            float timeSpan = _commandTimestamps[_commandTimestamps.Count - 1] - _commandTimestamps[0];
            _avgCommandTime = timeSpan > 0 ? timeSpan / (_commandTimestamps.Count - 1) : 0f;
          }
          else
          {
            _avgCommandTime = 0f;
          }
        }

        // The soft limit only warns: with NORMAL's limit of 10, the tenth arrival inside the
        // window shows the warning and is still queued.
        if (SoftCommandsPerSecond != int.MaxValue && AvgCommandsPerSecondIn >= SoftCommandsPerSecond &&
            MessageManager != null)
        {
          MessageManager.QueueMessage(
            "You are sending too many messages, please slow down",
            DisplayMessageManager.MessageIcon.WARNING, 2.0f, false);
        }

        // The hard cap discards the command: with NORMAL's cap of 50, a command arriving while 50
        // are waiting is dropped, and a UI message appears only if MessageManager exists.
        if (_commands.Count >= HardQueueCap)
        {
          if (MessageManager != null)
          {
            MessageManager.QueueMessage(
              "Command Queue is full, command " + command.Name + " wasn't added",
              DisplayMessageManager.MessageIcon.ERROR, 2.0f, false);
          }
        }
        else
        {
          _commands.Add(command);
        }
      }
      catch (ThreadInterruptedException e)
      {
        // Rethrows a thread interruption as a SystemException, with the original as its inner
        // exception.
        throw new SystemException(
          "The command can not be added to the CommandQueueProcessor.", e);
      }
    }

    /// <summary>
    /// Sets all three limits as one preset; the new HardCommandsPerSecond is applied from the next
    /// socket message onward.
    /// </summary>
    public void SetFrequencyMode(FrequencyMode freq)
    {
      MessageFrequency = freq;
      switch (freq)
      {
        case FrequencyMode.LOW:
          HardQueueCap = _LOW_QUEUE_CAP;
          SoftCommandsPerSecond = _LOW_SOFT_COMMAND_PER_SEC;
          HardCommandsPerSecond = _LOW_HARD_COMMAND_PER_SEC;
          break;
        case FrequencyMode.NORMAL:
          HardQueueCap = _NORMAL_QUEUE_CAP;
          SoftCommandsPerSecond = _NORMAL_SOFT_COMMAND_PER_SEC;
          HardCommandsPerSecond = _NORMAL_HARD_COMMAND_PER_SEC;
          break;
        case FrequencyMode.HIGH:
          HardQueueCap = _HIGH_QUEUE_CAP;
          SoftCommandsPerSecond = _HIGH_SOFT_COMMAND_PER_SEC;
          HardCommandsPerSecond = _HIGH_HARD_COMMAND_PER_SEC;
          break;
        case FrequencyMode.MAX:
          HardQueueCap = _MAX_QUEUE_CAP;
          SoftCommandsPerSecond = _MAX_SOFT_COMMAND_PER_SEC;
          HardCommandsPerSecond = _MAX_HARD_COMMAND_PER_SEC;
          break;
        case FrequencyMode.UNLIMITED:
          HardQueueCap = int.MaxValue;
          SoftCommandsPerSecond = int.MaxValue;
          HardCommandsPerSecond = int.MaxValue;
          break;
        // Reached only for a value outside the enum, such as a cast integer; it falls back to the
        // NORMAL values.
        default:
          HardQueueCap = _NORMAL_QUEUE_CAP;
          SoftCommandsPerSecond = _NORMAL_SOFT_COMMAND_PER_SEC;
          HardCommandsPerSecond = _NORMAL_HARD_COMMAND_PER_SEC;
          break;
      }
    }

    public FrequencyMode GetFrequencyMode()
    {
      return MessageFrequency;
    }
  }
}
