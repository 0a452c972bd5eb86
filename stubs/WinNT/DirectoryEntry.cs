// Stand-in for the local account database of Windows, reached through the WinNT provider of
// System.DirectoryServices: that host is not here, and Mono's System.DirectoryServices has no WinNT
// provider. It keeps the machine's users and the groups Administrators and Users in the file
// accounts.xml beside the executable, so they last from one start to the next:
//   <Accounts>
//     <User Name="..." Password="SHA-256 of the password" Description="..." Userflags="..." />
//     <Group Name="Administrators"><Member>user name</Member></Group>
//   </Accounts>
// Only the members that Zendedor calls are here, answering as the directory does.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace System.DirectoryServices
{
    public class DirectoryEntry : System.ComponentModel.Component
    {
        private const int BadUserName = unchecked((int)0x8007089A);
        private const int UserExists = unchecked((int)0x800708B0);
        private const int NotFound = unchecked((int)0x800708AD);
        private const int AlreadyMember = unchecked((int)0x80070562);

        private static readonly string file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.xml");
        private readonly Dictionary<string, string> pending = new Dictionary<string, string>();
        private string name = "";
        private string schemaClass = "Computer";
        private bool committed = true;

        public DirectoryEntry()
        {
        }

        /// <summary>
        /// Binds to WinNT://machine (the computer), WinNT://machine,computer,
        /// WinNT://machine/name,group, WinNT://machine/name,user or WinNT://machine/name.
        /// </summary>
        public DirectoryEntry(string path)
        {
            string[] parts = path.Substring("WinNT://".Length).Split(',');
            // Any machine name binds to the local accounts file, unlike the WinNT provider, which
            // binds to the named computer.
            string[] names = parts[0].Split('/');
            if (names.Length > 1)
            {
                name = names[names.Length - 1];
                schemaClass = parts.Length > 1 ? Capitalize(parts[1]) : ClassOf(Load(), name);
            }
        }

        /// <summary>Wraps an object that Invoke("members") or Invoke("Groups") gave.</summary>
        public DirectoryEntry(object adsObject)
        {
            // Takes only an entry of this stub and throws InvalidCastException on anything else,
            // whereas the real constructor wraps a native ADSI object.
            DirectoryEntry entry = (DirectoryEntry)adsObject;
            name = entry.name;
            schemaClass = entry.schemaClass;
        }

        private DirectoryEntry(string name, string schemaClass, bool committed)
        {
            this.name = name;
            this.schemaClass = schemaClass;
            this.committed = committed;
        }

        /// <summary>
        /// For the computer entry this is empty, whereas the WinNT provider names it after the
        /// machine.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Rebuilt from the machine and name, so a class suffix given at construction is dropped,
        /// whereas the real Path returns the path the entry was bound with.
        /// </summary>
        public string Path
        {
            get { return "WinNT://" + Environment.MachineName + (name.Length > 0 ? "/" + name : ""); }
        }

        public DirectoryEntry SchemaEntry
        {
            get { return new DirectoryEntry(schemaClass, "Class", true); }
        }

        public DirectoryEntries Children
        {
            get { return new DirectoryEntries(this); }
        }

        public object Invoke(string methodName, params object[] args)
        {
            try
            {
                return Call(methodName.ToLowerInvariant(), args ?? new object[0]);
            }
            catch (Exception e)
            {
                throw new TargetInvocationException(e);
            }
        }

        private object Call(string method, object[] args)
        {
            if (method == "setpassword" || method == "put")
            {
                string key = method == "put" ? (string)args[0] : "Password";
                string value = method == "put" ? args[1].ToString() : Hash((string)args[0]);
                // A committed entry writes Put and SetPassword values to the file at once, whereas
                // the real directory caches Put values until CommitChanges.
                if (committed)
                    Change(accounts => Element(accounts).SetAttribute(key, value));
                else
                    pending[key] = value;
                return null;
            }
            XmlElement self = Element(Load());
            List<object> found = new List<object>();
            if (method == "members" && schemaClass == "Group")
            {
                foreach (XmlElement member in self.SelectNodes("Member"))
                    found.Add(new DirectoryEntry(member.InnerText, ClassOf(self.OwnerDocument, member.InnerText), true));
                // Returns a List of stub entries, where the WinNT provider returns a COM
                // collection object; callers wrap each item with DirectoryEntry(object).
                return found;
            }
            if (method == "groups" && schemaClass == "User")
            {
                foreach (XmlElement group in self.OwnerDocument.DocumentElement.SelectNodes("Group"))
                    if (Member(group, name) != null)
                        found.Add(new DirectoryEntry(group.GetAttribute("Name"), "Group", true));
                return found;
            }
            if (method == "add" && schemaClass == "Group")
            {
                DirectoryEntry user = new DirectoryEntry((string)args[0]);
                Change(accounts =>
                {
                    XmlElement group = Element(accounts);
                    user.Element(accounts);
                    if (Member(group, user.name) != null)
                        throw new COMException("The specified account name is already a member of the group.", AlreadyMember);
                    group.AppendChild(accounts.CreateElement("Member")).InnerText = user.name;
                });
                return null;
            }
            throw new NotSupportedException("The " + schemaClass + " object has no method " + method + ".");
        }

        /// <summary>Creates an account added under Children; an entry that exists is already saved.</summary>
        public void CommitChanges()
        {
            if (committed)
                return;
            Change(accounts =>
            {
                if (name.Trim().Length == 0 || name.IndexOfAny("\"/\\[]:;|=,+*?<>@".ToCharArray()) >= 0)
                    throw new COMException("The user name " + name + " is not valid.", BadUserName);
                if (Find(accounts, name) != null)
                    throw new COMException("The account " + name + " already exists.", UserExists);
                XmlElement user = (XmlElement)accounts.DocumentElement.AppendChild(accounts.CreateElement("User"));
                user.SetAttribute("Name", name);
                foreach (KeyValuePair<string, string> property in pending)
                    user.SetAttribute(property.Key, property.Value);
            });
            committed = true;
        }

        internal static XmlDocument Load()
        {
            XmlDocument accounts = new XmlDocument();
            if (File.Exists(file))
            {
                accounts.Load(file);
                return accounts;
            }
            // Without the file, the only user is the current one, who is in Administrators, and
            // Users is empty; none of this is saved until a change.
            accounts.LoadXml("<Accounts><User Name=\"\" /><Group Name=\"Administrators\"><Member /></Group><Group Name=\"Users\" /></Accounts>");
            accounts.SelectSingleNode("Accounts/User/@Name").Value = Environment.UserName;
            accounts.SelectSingleNode("Accounts/Group/Member").InnerText = Environment.UserName;
            return accounts;
        }

        internal static void Change(Action<XmlDocument> change)
        {
            XmlDocument accounts = Load();
            change(accounts);
            accounts.Save(file);
        }

        internal XmlElement Element(XmlDocument accounts)
        {
            XmlElement element = Find(accounts, name);
            if (element == null || element.Name != schemaClass)
                throw new COMException("The " + schemaClass.ToLowerInvariant() + " name " + name + " could not be found.", NotFound);
            return element;
        }

        internal static XmlElement Find(XmlDocument accounts, string name)
        {
            foreach (XmlElement e in accounts.DocumentElement.ChildNodes)
                if (e.GetAttribute("Name").Equals(name, StringComparison.OrdinalIgnoreCase))
                    return e;
            return null;
        }

        private static XmlElement Member(XmlElement group, string name)
        {
            foreach (XmlElement member in group.SelectNodes("Member"))
                if (member.InnerText.Equals(name, StringComparison.OrdinalIgnoreCase))
                    return member;
            return null;
        }

        /// <summary>The schema class of an account: Group, or User for a user or a name not there.</summary>
        internal static string ClassOf(XmlDocument accounts, string name)
        {
            XmlElement element = Find(accounts, name);
            return element == null ? "User" : element.Name;
        }

        private static string Capitalize(string schemaClass)
        {
            return char.ToUpperInvariant(schemaClass[0]) + schemaClass.Substring(1).ToLowerInvariant();
        }

        private static string Hash(string password)
        {
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(password))).Replace("-", "");
        }

        internal static DirectoryEntry Create(string name, string schemaClass, bool committed)
        {
            return new DirectoryEntry(name, Capitalize(schemaClass), committed);
        }
    }

    public class DirectoryEntries
    {
        private readonly DirectoryEntry parent;

        internal DirectoryEntries(DirectoryEntry parent)
        {
            this.parent = parent;
        }

        /// <summary>The new entry exists only after its CommitChanges.</summary>
        public DirectoryEntry Add(string name, string schemaClassName)
        {
            return DirectoryEntry.Create(name, schemaClassName, false);
        }

        public DirectoryEntry Find(string name)
        {
            return Find(name, DirectoryEntry.ClassOf(DirectoryEntry.Load(), name));
        }

        public DirectoryEntry Find(string name, string schemaClassName)
        {
            DirectoryEntry entry = DirectoryEntry.Create(name, schemaClassName, true);
            entry.Element(DirectoryEntry.Load());
            return entry;
        }

        /// <summary>Deletes the account, and takes it out of every group.</summary>
        public void Remove(DirectoryEntry entry)
        {
            DirectoryEntry.Change(accounts =>
            {
                XmlElement element = entry.Element(accounts);
                element.ParentNode.RemoveChild(element);
                foreach (XmlElement member in accounts.SelectNodes("Accounts/Group/Member"))
                    if (member.InnerText.Equals(entry.Name, StringComparison.OrdinalIgnoreCase))
                        member.ParentNode.RemoveChild(member);
            });
        }
    }
}
