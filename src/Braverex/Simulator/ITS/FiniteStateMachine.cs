/*
 * A state machine over a context of type T: Configure sets the context and enters the first state,
 * ChangeState leaves the current state and enters the new one, Update ticks the current state.
 */
namespace Braverex.Simulator.ITS
{
    public class FiniteStateMachine<T>
    {
        private T _owner;
        private FSMState<T> _currentState;

        public void Configure(T owner, FSMState<T> initialState)
        {
            _owner = owner;
            ChangeState(initialState);
        }

        public void ChangeState(FSMState<T> newState)
        {
            // Configure enters the first state with no state to leave.
            if (_currentState != null)
            {
                _currentState.Exit(_owner);
            }
            _currentState = newState;
            _currentState.Enter(_owner);
        }

        public void Update()
        {
            _currentState.Execute(_owner);
        }
    }
}
