/*
 * One state of a FiniteStateMachine. The machine hands each call its context (the owner), so a
 * state keeps no data of its own and one instance can serve every machine.
 */
namespace Braverex.Simulator.ITS
{
    public abstract class FSMState<T>
    {
        /// <summary>Called once when the machine enters this state.</summary>
        public abstract void Enter(T owner);

        /// <summary>Called on every tick of the machine while this state is current.</summary>
        public abstract void Execute(T owner);

        /// <summary>Called once when the machine leaves this state for another.</summary>
        public abstract void Exit(T owner);
    }
}
