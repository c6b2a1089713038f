/*
 * Converts remote-protocol commands, responses and statuses to and from JSON with Newtonsoft.Json.
 * Serialization writes indented JSON with camelCase property names. Deserialization uses default
 * settings, and Newtonsoft matches property names case-insensitively by default. As a result,
 * camelCase JSON produced here maps back onto the C# members. The three pairs of methods are
 * identical apart from the type they handle.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Braverex.Modules.Commands;

namespace Braverex.Utils
{
    public class JsonConverter
    {

        /**
		 * 
		 * 
		 * COMMAND
		 * 
		 * 
		 */
        public static string CommandToJson(Command com)
        {
            // A new resolver is built on every call. CamelCaseNamingStrategy's default constructor
            // renames properties but leaves dictionary keys unchanged, so parameter and content
            // keys are written exactly as stored.
            DefaultContractResolver contractResolver = new DefaultContractResolver()
            {
                NamingStrategy = new CamelCaseNamingStrategy()
            };

            return JsonConvert.SerializeObject(com, new JsonSerializerSettings()
            {
                ContractResolver = contractResolver,  // Camel case resolver
                Formatting = Formatting.Indented,
            });
        }

        public static Command JsonToCommand(string json)
        {
            // The JSON literal null yields a null Command, so callers should check the result.
            return JsonConvert.DeserializeObject<Command>(json);
        }

        /**
		 * 
		 * 
		 * RESPONSE
		 * 
		 * 
		 */
        public static string ResponseToJson(Response r)
        {
            // Same settings as CommandToJson: camelCase property names, dictionary keys unchanged,
            // indented output.
            DefaultContractResolver contractResolver = new DefaultContractResolver()
            {
                NamingStrategy = new CamelCaseNamingStrategy()
            };

            return JsonConvert.SerializeObject(r, new JsonSerializerSettings()
            {
                ContractResolver = contractResolver,  // Camel case resolver
                Formatting = Formatting.Indented,
            });
        }

        public static Response JsonToResponse(string json)
        {
            // Uses default settings, so camelCase names written by ResponseToJson still bind to
            // the C# properties.
            return JsonConvert.DeserializeObject<Response>(json);
        }

        /**
		 * 
		 * 
		 * STATUS
		 * 
		 * 
		 */
        public static string StatusToJson(Status st)
        {
            // Same settings as the other serializers. Status contents added through PutContents
            // keep their keys as written, for example "emotion".
            DefaultContractResolver contractResolver = new DefaultContractResolver()
            {
                NamingStrategy = new CamelCaseNamingStrategy()
            };

            return JsonConvert.SerializeObject(st, new JsonSerializerSettings()
            {
                ContractResolver = contractResolver,  // Camel case resolver
                Formatting = Formatting.Indented,
            });
        }

        public static Status JsonToStatus(string json)
        {
            // Mirror of StatusToJson. A JSON null literal gives a null Status.
            return JsonConvert.DeserializeObject<Status>(json);
        }
    }
}
