/*
 * A reply to a command, passed to RemoteControlModule.PostResponse and sent by the WebSocket
 * proxies through NotifyReponse as Utils JsonConverter writes it. No code builds one yet, so it
 * carries no fields: the command replies in use are Status messages.
 */
namespace Braverex.Modules.Commands
{
    public class Response
    {
    }
}
