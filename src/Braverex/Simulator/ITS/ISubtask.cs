/*
 * A part of a tutoring task; TaskManager keeps a list of them.
 */
namespace Braverex.Simulator.ITS
{
    public interface ISubtask
    {
    }
}
