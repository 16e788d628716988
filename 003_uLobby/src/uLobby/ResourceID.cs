using System;

namespace uLobby
{
    public class ResourceID
    {
        private Type Type;
        private object Id;
        private string Name;
        public string Key { get { return Key_; } }
        private string Key_;

        /// <summary>
        /// ToString returns Key unchanged, including null.
        /// </summary>
        public override string ToString()
        {
            return Key;
        }
    }
}
