// Stand-in for the maker's service: its users, one "name<TAB>password" a line in users.txt of its folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace StandInServer
{
    public class UserStore
    {
        private readonly string usersFile;
        private readonly string softwareFile;
        private readonly object sync = new object();

        public UserStore(string folder)
        {
            Directory.CreateDirectory(folder);
            usersFile = Path.Combine(folder, "users.txt");
            softwareFile = Path.Combine(folder, "software.txt");
        }

        /// <summary>
        /// True when the users file holds the name with this password.
        /// </summary>
        public bool CheckPassword(string userName, string password)
        {
            string stored;
            return Read().TryGetValue(userName ?? "", out stored) && stored == password;
        }

        /// <summary>
        /// Adds a new user; false, and nothing changed, when the name is taken.
        /// </summary>
        public bool Add(string userName, string password)
        {
            lock (sync)
            {
                Dictionary<string, string> users = Read();
                if (users.ContainsKey(userName))
                {
                    return false;
                }
                users[userName] = password;
                StringBuilder text = new StringBuilder();
                foreach (KeyValuePair<string, string> user in users)
                {
                    text.Append(user.Key).Append('\t').Append(user.Value).Append('\n');
                }
                File.WriteAllText(usersFile, text.ToString(), new UTF8Encoding(false));
            }
            return true;
        }

        public bool Contains(string userName)
        {
            return Read().ContainsKey(userName ?? "");
        }

        /// <summary>
        /// Appends one line of what a known user's program reports (state, version, address).
        /// </summary>
        public bool Record(string userName, params string[] values)
        {
            if (!Contains(userName))
            {
                return false;
            }
            lock (sync)
            {
                File.AppendAllText(softwareFile, DateTime.Now.ToString("s") + "\t" + userName + "\t" + string.Join("\t", values) + "\n", new UTF8Encoding(false));
            }
            return true;
        }

        private Dictionary<string, string> Read()
        {
            Dictionary<string, string> users = new Dictionary<string, string>();
            if (!File.Exists(usersFile))
            {
                return users;
            }
            foreach (string line in File.ReadAllLines(usersFile, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length >= 2 && parts[0].Trim() != "")
                {
                    users[parts[0].Trim()] = parts[1];
                }
            }
            return users;
        }
    }
}
