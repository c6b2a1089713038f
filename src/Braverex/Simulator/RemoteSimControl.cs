/*
 * Works as the central command hub. Transports on any thread push commands with QueueCommand into
 * a thread-safe queue. The main thread drains that queue in both Update and FixedUpdate and hands
 * each command by name to an executor registered by modules such as the location and control
 * modules. Status reports travel the other way: PostStatus sends each one to every registered
 * proxy, and connection events go to subscribed listeners. Because executors run on the Unity main
 * thread, they may touch scene objects directly.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Braverex.Modules;
using Braverex.Modules.Commands;
using Braverex.Simulator.Commands;
using UnityEngine;

namespace Braverex.Simulator
{
    /// <summary>
    /// Order -1000 runs this before default-order modules, so commands dispatched in a step are
    /// applied before those modules read or report state.
    /// </summary>
    [DefaultExecutionOrder(-1000)]
    public class RemoteSimControl : MonoBehaviour
    {
        private static string TAG = "RemoteSimControl";

        /// <summary>
        /// Being HashSets, registering the same listener or proxy twice has no further effect.
        /// </summary>
        private HashSet<IRemoteSimListener> _listeners = new HashSet<IRemoteSimListener>();
        private HashSet<IRemoteSimProxy> _remoteSimProxies = new HashSet<IRemoteSimProxy>();

        //---------
        // Commands
        //---------
        //Queue of commands received to be executed
        private BlockingCollection<Command> _commands = new BlockingCollection<Command>();
        //Whether the Queue is paused or not
        public bool queueIsPaused;

        //Command Executors
        private Dictionary<string, ExecuteSimCommand> _commandsExecutors = new Dictionary<string, ExecuteSimCommand>();
        /// <summary>
        /// Held for executor lookups and for RegisterCommandExecutor.
        /// </summary>
        private System.Object _lockCommandsExecutors = new System.Object();
        
        //Debug purposes
        public string currentCommand;
        /// <summary>
        /// Queue length sampled at the start of each ProcessCommands call, for inspection.
        /// </summary>
        public int commandQueueSize;
        
        //Passwords
        private string _password = "REMOTE-SIM";

        //----------
        //Update Loop
        //----------
        public void Update()
        {
            // Draining in both loops means commands run at the next frame or physics step,
            // whichever comes first.
            ProcessCommands();
        }

        public void FixedUpdate()
        {
            ProcessCommands();
        }


        private void OnEnable()
        {
            // Registration follows the enabled state, so a disabled instance is not known to
            // LockstepManager.
            LockstepManager.RegisterSimControl(this);
        }

        private void OnDisable()
        {
            LockstepManager.UnregisterSimControl(this);
        }

        //----------
        //Queue Handling
        //----------
        public void ProcessCommands()
        {
            commandQueueSize = _commands.Count;
            if (_commands.Count > 0 && !queueIsPaused)
            {
                // At most 50 commands run per call, counted from the queue size at this moment.
                // With 120 queued, 50 run now and 70 wait for the next Update or FixedUpdate, and
                // commands added meanwhile also wait.
                int limit = Mathf.Min(_commands.Count, 50);
                for (int i = 0; i < limit; i++)
                {
                    Command command;
                    if (!_commands.TryTake(out command)) 
                    {
                        break;
                    }
                    else {
                        currentCommand = command.Name;
                        ExecuteSimCommand commandExecutor = null;
                        try
                        {
                            // A null name throws and is logged here; the executor then stays null
                            // and the command is skipped below.
                            commandExecutor = GetCommandExecutor(command.Name);
                        }
                        catch (Exception e)
                        {
                            Debug.LogError(TAG + ": " + string.Format("Error processing command. Failed to get command", new object[] { }) + e);
                        }

                        if (commandExecutor == null) {
                            Debug.Log(TAG + ": " + String.Format("Error processing command. Not found ICommandExecutor to process Command[id={0}, name={1}]", command.Id, command.Name));
                            continue;
                        }

                        // Exceptions are caught per command, so one failing executor does not stop
                        // the rest of the batch.
                        try {
                            commandExecutor(command,this);
                        }catch (Exception ex) {
                            Debug.LogError(TAG + ": " + string.Format("Error processing command [id={0}, name={1}]", command.Id, command.Name) + ex);
                        }
                    }
                }
            }
        }

        //Pauses or unpauses the queue
        public void SetQueuePaused(bool state)
        {
            // Pausing stops draining, and QueueCommand also discards new commands while paused;
            // commands already queued stay and run after resuming.
            queueIsPaused = state;
        }

        //Clears the commands' queue
        public void ClearCommandsQueue()
        {
            Command discard;

            while (_commands.TryTake(out discard)) { };
        }

        public string GetPassword()
        {
            // Returns the value last passed to SetPassword, or the field's initial value if none
            // was set.
            return _password;
        }

        //Notifies connections
        public void NotifyConnection(int connNumber)
        {
            foreach (IRemoteSimListener listener in _listeners)
            {
                listener.OnConnection(connNumber);
            }
        }

        //Notifies disconnections
        public void NotifyDisconnection(int connNumber)
        {
            foreach (IRemoteSimListener listener in _listeners)
            {
                listener.OnDisconnection(connNumber);
            }
        }

        //Posts status
        public void PostStatus(Status status)
        {
            // A null status is ignored; otherwise every registered proxy receives the same Status
            // object.
            if(status == null) {
                return;
            }
            foreach (IRemoteSimProxy proxy in _remoteSimProxies)
            {
                proxy.NotifyStatus(status);
            }
        }

        //Remote sim proxies
        public void RegisterRemoteControlProxy(IRemoteSimProxy proxy)
        {
            _remoteSimProxies.Add(proxy);
        }

        //Sets a password
        public void SetPassword(string password)
        {
            _password = password;
        }

        //Suscribes a listener
        public void Suscribe(IRemoteSimListener listener)
        {
            _listeners.Add(listener);
        }

        //Unregisters a proxy
        public void UnregisterRemoteControlProxy(IRemoteSimProxy proxy)
        {
            _remoteSimProxies.Remove(proxy);
        }

        //Unsuscribes a listener
        public void Unsuscribe(IRemoteSimListener listener)
        {
            _listeners.Remove(listener);
        }

        //Registers a command to the Command Executors dictionary
        public void RegisterCommand(string commandName, ExecuteSimCommand executor)
        {
            // Adds without taking the lock and without null checks; registering a name twice
            // throws ArgumentException, so each module must register its commands only once.
            _commandsExecutors.Add(commandName, executor);
        }

        //Gets a commmand executor from the dictionary
        private ExecuteSimCommand GetCommandExecutor(string commandExecutorName)
        {
            if (commandExecutorName == null)
            {
                throw new NullReferenceException("The parameter command can not be null");
            }
            //Add a lock here not to block the dictionary when calling getCommandExecutor meanwhile registering commands
            lock (_lockCommandsExecutors)
            {
                try { 
                    // An unknown name is logged here and returns null; ProcessCommands then logs
                    // it again and skips the command.
                    return _commandsExecutors[commandExecutorName];
                } catch (KeyNotFoundException ex) {
                    Debug.LogError (String.Format("{0} : Command {1} is not registered. {2}",TAG, commandExecutorName,ex));
                    return null;
                }
            }
        }

        //Register command executors in the "commandsExecutors" dictionary
        //other plugins can call this with their own executors
        public void RegisterCommandExecutor(string commandName, ExecuteSimCommand commandExecutor)
        {
            if (commandName == null)
            {
                throw new NullReferenceException("The parameter command can not be null");
            }
            if (commandExecutor == null)
            {
                throw new NullReferenceException("The parameter commandExecutor can not be null");
            }
            //Add a lock here not to block the dictionary when calling getCommandExecutor meanwhile registering commands
            lock (_lockCommandsExecutors)
            {
                // Same rule for duplicates as RegisterCommand: Dictionary.Add throws
                // ArgumentException when the name already exists.
                _commandsExecutors.Add(commandName, commandExecutor);
            }
        }

        //Adds a command to the concurrent queue. The tread safe implementation allows other threads, such as thread with a server module, 
        //accept connections in server mode and push the commands in parallel to the concurrent queue.
        public void QueueCommand(Command command)
        {
            if(command == null) {
                throw new NullReferenceException("The parameter command can not be null");
            }
            // While paused, the command is discarded without any signal to the caller.
            if (!queueIsPaused) {
                try {
                    // This BlockingCollection has no capacity bound, so Add does not wait; the
                    // catch rewraps a thread interruption as SystemException.
                    _commands.Add(command);
                } 
                catch(System.Threading.ThreadInterruptedException e) {
                    throw new SystemException(String.Format("The command can not be added to the CommandQueueProcessor."), e);
                }
            }
        }
    }
}
