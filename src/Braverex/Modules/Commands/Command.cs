/*
 * A remote command as it arrives on the robot and simulator channels, e.g.
 * {"id": 7, "name": "MOVE", "parameters": {"lspeed": "50", "rspeed": "50", "time": "1"}}. Utils
 * JsonConverter reads it with Newtonsoft, which matches the camelCase keys to these properties.
 * Parameter values stay the strings they were sent as; each executor parses what it needs.
 */
using System.Collections.Generic;

namespace Braverex.Modules.Commands
{
    public class Command
    {
        public int Id { get; set; }

        /// <summary>
        /// Selects the executor registered under the same name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Empty when the JSON has no "parameters" object; null only when it sends null.
        /// </summary>
        public Dictionary<string, string> Parameters { get; set; } = new Dictionary<string, string>();
    }
}
