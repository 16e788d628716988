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
        /// The key names the resource alike in every process: its type, id and name.
        /// </summary>
        public ResourceID(Type type, object id, string name)
        {
            Type = type;
            Id = id;
            Name = name;
            Key_ = type.FullName + "/" + id + "/" + name;
        }

        /// <summary>
        /// ToString returns Key unchanged, including null.
        /// </summary>
        public override string ToString()
        {
            return Key;
        }
    }
}
