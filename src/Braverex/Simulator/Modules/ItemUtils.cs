/*
 * Converts LoadableItem values to and from the lowercase strings used as item names.
 */
using Braverex.Simulator.Scenes.Objects;

namespace Braverex.Simulator.Modules
{
    internal static class ItemUtils
    {
        public static string GetString(this LoadableItem item)
        {
            return item.ToString().ToLower();
        }

        /// <summary>
        /// Only the exact, case-sensitive string "box" maps to BOX. Any other string, including
        /// "Box", gives NONE.
        /// </summary>
        public static LoadableItem FromString(string s)
        {
            if (s == "box")
                return LoadableItem.BOX;

            return LoadableItem.NONE;
        }
    }
}
