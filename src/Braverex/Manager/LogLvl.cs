/*
 * Severity of a message written through BraverexManager.Log. ERROR goes to Unity's error log, the
 * other levels to the normal log.
 */
namespace Braverex.Manager
{
    public enum LogLvl
    {
        TRACE,
        DEBUG,
        ERROR
    }
}
