/*
 * A status message sent to the remote clients: a name and string contents, which Utils
 * JsonConverter writes as {"name": "WHEELS", "contents": {"wheelPosR": "12", ...}}. The content
 * keys are written exactly as they were put.
 */
using System.Collections.Generic;

namespace Braverex.Modules.Commands
{
    public class Status
    {
        public string Name { get; set; }

        public Dictionary<string, string> Contents { get; set; } = new Dictionary<string, string>();

        public Status(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Putting a key again replaces its value.
        /// </summary>
        public void PutContents(string key, string value)
        {
            Contents[key] = value;
        }
    }
}
