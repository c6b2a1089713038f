/*
 * The phone's orientation sensor (AOrientationModule), which tells its local listeners of every
 * change.
 */
namespace Braverex.Modules
{
    public interface IOrientationModule : IModule
    {
        void Suscribe(IOrientationListener listener);

        void Unsuscribe(IOrientationListener listener);
    }
}
