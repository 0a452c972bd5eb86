// Stand-in for Microsoft.Interop.Security.AzRoles, the COM library of the Windows Authorization
// Manager, which is not here. It keeps the policy in an XML file of its own plain format:
//   <AzStore>
//     <Application Name="...">
//       <Operation Name="..." ID="1" />
//       <Task Name="..."><Operation>operation name</Operation></Task>
//       <Role Name="..."><Task>task name</Task><Member>user or group name</Member></Role>
//     </Application>
//   </AzStore>
// Only the members that Zendedor calls are here. Changes stay in memory until Submit writes the file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Xml;

namespace Microsoft.Interop.Security.AzRoles
{
    public interface AzAuthorizationStore
    {
        void Initialize(int lFlags, string bstrPolicyURL, object varReserved);
        IAzApplication OpenApplication(string bstrApplicationName, object varReserved);
    }

    public interface IAzApplication
    {
        IAzOperations Operations { get; }
        IAzRoles Roles { get; }
        IAzOperation OpenOperation(string bstrOperationName, object varReserved);
        IAzRole OpenRole(string bstrRoleName, object varReserved);
        IAzTask OpenTask(string bstrTaskName, object varReserved);
        IAzClientContext InitializeClientContextFromToken(ulong ullTokenHandle, object varReserved);
    }

    public interface IAzOperations : IEnumerable
    {
        int Count { get; }
    }

    public interface IAzRoles : IEnumerable
    {
        int Count { get; }
    }

    [ComImport, Guid("3f0c2a6e-8d57-4b1e-9a43-61d5c7e0b2f4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAzOperation
    {
        string Name { get; }
        int OperationID { get; }
    }

    public interface IAzRole
    {
        string Name { get; }
        object Tasks { get; }
        object MembersName { get; }
        void AddMemberName(string bstrProp, object varReserved);
        void Submit(int lFlags, object varReserved);
    }

    public interface IAzTask
    {
        string Name { get; }
        object Operations { get; }
        void AddOperation(string bstrOp, object varReserved);
        void DeleteOperation(string bstrOp, object varReserved);
        void Submit(int lFlags, object varReserved);
    }

    public interface IAzClientContext
    {
        object GetRoles(string bstrScopeName);
        object AccessCheck(string bstrObjectName, object varScopeNames, object varOperations, object varParameterNames,
                           object varParameterValues, object varInterfaceNames, object varInterfaceFlags, object varInterfaces);
    }

    public class AzAuthorizationStoreClass : AzAuthorizationStore
    {
        private XmlDocument document;

        public void Initialize(int lFlags, string bstrPolicyURL, object varReserved)
        {
            const string scheme = "msxml://";
            string path = bstrPolicyURL.StartsWith(scheme) ? bstrPolicyURL.Substring(scheme.Length) : "";
            if (!File.Exists(path))
                throw new COMException("The policy store " + bstrPolicyURL + " was not found.", Store.FileNotFound);
            document = new XmlDocument();
            document.Load(path);
        }

        public IAzApplication OpenApplication(string bstrApplicationName, object varReserved)
        {
            return new AzApplication(Store.Find(document.DocumentElement, "Application", bstrApplicationName));
        }
    }

    internal static class Store
    {
        internal const int FileNotFound = unchecked((int)0x80070002);
        internal const int NotFound = unchecked((int)0x80070490);
        internal const int AlreadyExists = unchecked((int)0x800700B7);

        internal static XmlElement Find(XmlElement parent, string kind, string name)
        {
            foreach (XmlElement e in parent.SelectNodes(kind))
                if (e.GetAttribute("Name") == name)
                    return e;
            throw new COMException(kind + " " + name + " was not found.", NotFound);
        }

        internal static XmlElement FindLink(XmlElement parent, string kind, string name)
        {
            foreach (XmlElement e in parent.SelectNodes(kind))
                if (e.InnerText == name)
                    return e;
            return null;
        }

        internal static object[] Links(XmlElement parent, string kind)
        {
            List<object> names = new List<object>();
            foreach (XmlElement e in parent.SelectNodes(kind))
                names.Add(e.InnerText);
            return names.ToArray();
        }

        internal static void AddLink(XmlElement parent, string kind, string name)
        {
            if (FindLink(parent, kind, name) != null)
                throw new COMException(kind + " " + name + " is already there.", AlreadyExists);
            parent.AppendChild(parent.OwnerDocument.CreateElement(kind)).InnerText = name;
        }

        internal static void Submit(XmlElement element)
        {
            XmlDocument document = element.OwnerDocument;
            document.Save(new Uri(document.BaseURI).LocalPath);
        }
    }

    internal class AzApplication : IAzApplication
    {
        private readonly XmlElement element;

        internal AzApplication(XmlElement element)
        {
            this.element = element;
        }

        public IAzOperations Operations
        {
            get { return new AzCollection(element, "Operation", e => new AzOperation(e)); }
        }

        public IAzRoles Roles
        {
            get { return new AzCollection(element, "Role", e => new AzRole(e)); }
        }

        public IAzOperation OpenOperation(string bstrOperationName, object varReserved)
        {
            return ComOperation.Wrap(new AzOperation(Store.Find(element, "Operation", bstrOperationName)));
        }

        public IAzRole OpenRole(string bstrRoleName, object varReserved)
        {
            return new AzRole(Store.Find(element, "Role", bstrRoleName));
        }

        public IAzTask OpenTask(string bstrTaskName, object varReserved)
        {
            return new AzTask(Store.Find(element, "Task", bstrTaskName));
        }

        /// <summary>
        /// A handle of zero makes WindowsIdentity throw here, while the library uses the calling
        /// thread's or process's own token in that case.
        /// </summary>
        public IAzClientContext InitializeClientContextFromToken(ulong ullTokenHandle, object varReserved)
        {
            return new AzClientContext(element, new WindowsIdentity(new IntPtr((long)ullTokenHandle)));
        }
    }

    internal class AzCollection : IAzOperations, IAzRoles
    {
        private readonly List<object> items = new List<object>();

        internal AzCollection(XmlElement parent, string kind, Func<XmlElement, object> create)
        {
            foreach (XmlElement e in parent.SelectNodes(kind))
                items.Add(create(e));
        }

        public int Count
        {
            get { return items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    internal class AzOperation : IAzOperation
    {
        private readonly XmlElement element;

        internal AzOperation(XmlElement element)
        {
            this.element = element;
        }

        public string Name
        {
            get { return element.GetAttribute("Name"); }
        }

        public int OperationID
        {
            get { return int.Parse(element.GetAttribute("ID")); }
        }
    }

    internal class AzRole : IAzRole
    {
        private readonly XmlElement element;

        internal AzRole(XmlElement element)
        {
            this.element = element;
        }

        public string Name
        {
            get { return element.GetAttribute("Name"); }
        }

        public object Tasks
        {
            get { return Store.Links(element, "Task"); }
        }

        public object MembersName
        {
            get { return Store.Links(element, "Member"); }
        }

        /// <summary>
        /// Stores the name as given, while the library resolves an account name to its security
        /// identifier and fails for a name it cannot resolve.
        /// </summary>
        public void AddMemberName(string bstrProp, object varReserved)
        {
            Store.AddLink(element, "Member", bstrProp);
        }

        /// <summary>
        /// lFlags is ignored and the whole file is saved, including pending changes of every object
        /// in it. The library's Submit saves only this object, and can discard its changes instead
        /// when the flags ask for it.
        /// </summary>
        public void Submit(int lFlags, object varReserved)
        {
            Store.Submit(element);
        }
    }

    internal class AzTask : IAzTask
    {
        private readonly XmlElement element;

        internal AzTask(XmlElement element)
        {
            this.element = element;
        }

        public string Name
        {
            get { return element.GetAttribute("Name"); }
        }

        public object Operations
        {
            get { return Store.Links(element, "Operation"); }
        }

        public void AddOperation(string bstrOp, object varReserved)
        {
            // Only an operation that the application defines can be linked.
            Store.Find((XmlElement)element.ParentNode, "Operation", bstrOp);
            Store.AddLink(element, "Operation", bstrOp);
        }

        public void DeleteOperation(string bstrOp, object varReserved)
        {
            XmlElement link = Store.FindLink(element, "Operation", bstrOp);
            if (link == null)
                throw new COMException("Operation " + bstrOp + " is not linked to task " + Name + ".", Store.NotFound);
            element.RemoveChild(link);
        }

        public void Submit(int lFlags, object varReserved)
        {
            Store.Submit(element);
        }
    }

    internal class AzClientContext : IAzClientContext
    {
        private const int AccessDenied = 5;
        private readonly XmlElement application;
        private readonly WindowsIdentity identity;

        internal AzClientContext(XmlElement application, WindowsIdentity identity)
        {
            this.application = application;
            this.identity = identity;
        }

        /// <summary>
        /// Matches members by name: the user's short or full name, Administrators, or a group name.
        /// The library instead compares security identifiers taken from the token.
        /// </summary>
        private bool IsMember(string member)
        {
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            string user = identity.Name.Substring(identity.Name.LastIndexOf('\\') + 1);
            if (member.Equals(user, StringComparison.OrdinalIgnoreCase) || member.Equals(identity.Name, StringComparison.OrdinalIgnoreCase))
                return true;
            if (member.Equals("Administrators", StringComparison.OrdinalIgnoreCase))
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            if (principal.IsInRole(member))
                return true;
            // Windows matches group names without case, Mono's IsInRole with case: ask again under the local group's own name
            foreach (string line in File.ReadLines("/etc/group"))
            {
                string group = line.Split(':')[0];
                if (group.Equals(member, StringComparison.OrdinalIgnoreCase) && principal.IsInRole(group))
                    return true;
            }
            return false;
        }

        private List<XmlElement> UserRoles()
        {
            List<XmlElement> roles = new List<XmlElement>();
            foreach (XmlElement role in application.SelectNodes("Role"))
                foreach (object member in Store.Links(role, "Member"))
                    if (IsMember((string)member))
                    {
                        roles.Add(role);
                        break;
                    }
            return roles;
        }

        /// <summary>
        /// The scope name is ignored, and every role with a matching member is returned.
        /// </summary>
        public object GetRoles(string bstrScopeName)
        {
            return UserRoles().ConvertAll(role => (object)role.GetAttribute("Name")).ToArray();
        }

        /// <summary>
        /// Only varOperations is read; scopes, business-rule parameters and interfaces are ignored.
        /// The result codes, 0 for granted and 5 for denied, follow the library.
        /// </summary>
        public object AccessCheck(string bstrObjectName, object varScopeNames, object varOperations, object varParameterNames,
                                  object varParameterValues, object varInterfaceNames, object varInterfaceFlags, object varInterfaces)
        {
            HashSet<int> granted = new HashSet<int>();
            foreach (XmlElement role in UserRoles())
                foreach (object task in Store.Links(role, "Task"))
                    foreach (object operation in Store.Links(Store.Find(application, "Task", (string)task), "Operation"))
                        granted.Add(new AzOperation(Store.Find(application, "Operation", (string)operation)).OperationID);

            object[] operations = (object[])varOperations;
            object[] results = new object[operations.Length];
            for (int i = 0; i < operations.Length; i++)
                results[i] = granted.Contains(Convert.ToInt32(operations[i])) ? 0 : AccessDenied;
            return results;
        }
    }

    /// <summary>
    /// Hands an operation out as a real COM object, as the COM library does, so that callers can
    /// release it with Marshal.ReleaseComObject. The object is a block holding a vtable pointer;
    /// the vtable's IUnknown and getter slots call back into the managed operation.
    /// </summary>
    internal static class ComOperation
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int QueryInterfaceCall(IntPtr self, ref Guid iid, out IntPtr result);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int CountCall(IntPtr self);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int NameCall(IntPtr self, out IntPtr name);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int IdCall(IntPtr self, out int id);

        private const int NoInterface = unchecked((int)0x80004002);
        private static readonly Guid IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        private static readonly Dictionary<IntPtr, AzOperation> objects = new Dictionary<IntPtr, AzOperation>();
        private static readonly Dictionary<IntPtr, int> counts = new Dictionary<IntPtr, int>();
        private static readonly Delegate[] slots =
        {
            new QueryInterfaceCall(QueryInterface), new CountCall(AddRef), new CountCall(Release),
            new NameCall(GetName), new IdCall(GetOperationID),
        };
        private static readonly IntPtr vtable = MakeVtable();

        private static IntPtr MakeVtable()
        {
            IntPtr table = Marshal.AllocHGlobal(IntPtr.Size * slots.Length);
            for (int i = 0; i < slots.Length; i++)
                Marshal.WriteIntPtr(table, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(slots[i]));
            return table;
        }

        internal static IAzOperation Wrap(AzOperation operation)
        {
            IntPtr self = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(self, vtable);
            lock (objects)
            {
                objects[self] = operation;
                counts[self] = 1;
            }
            object wrapper = Marshal.GetObjectForIUnknown(self);
            Release(self);
            return (IAzOperation)wrapper;
        }

        private static int QueryInterface(IntPtr self, ref Guid iid, out IntPtr result)
        {
            if (iid != IUnknown && iid != typeof(IAzOperation).GUID)
            {
                result = IntPtr.Zero;
                return NoInterface;
            }
            AddRef(self);
            result = self;
            return 0;
        }

        private static int AddRef(IntPtr self)
        {
            lock (objects)
                return ++counts[self];
        }

        private static int Release(IntPtr self)
        {
            lock (objects)
            {
                int count = --counts[self];
                if (count == 0)
                {
                    objects.Remove(self);
                    counts.Remove(self);
                    Marshal.FreeHGlobal(self);
                }
                return count;
            }
        }

        private static int GetName(IntPtr self, out IntPtr name)
        {
            lock (objects)
                name = Marshal.StringToBSTR(objects[self].Name);
            return 0;
        }

        private static int GetOperationID(IntPtr self, out int id)
        {
            lock (objects)
                id = objects[self].OperationID;
            return 0;
        }
    }
}
