/*
 * Helpers over log argument arrays: ToString joins every argument and writes "Null" for nulls, and
 * ObjectOf returns the first argument of type T, or null.
 */
namespace uLobby
{
    public static class LogUtility
    {
        public static string ToString(object[] args)
        {
            string result = "";
            foreach (var arg in args) result += arg ?? "Null";
            return result;
        }

        public static T ObjectOf<T>(object[] args) where T : class
        {
            foreach (var arg in args)
            {
                if (arg is T)
                    return arg as T;
            }

            return null;
        }
    }
}
