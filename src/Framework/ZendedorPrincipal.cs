/* USES AZMANPRINCIPAL! */
using System;
using System.Security.Principal;
using Microsoft.Interop.Security.AzRoles;
using System.Runtime.InteropServices;

namespace Zendedor.Framework
{
	/// <summary>
	/// This class implement the IPrincipar interface. Provides the single implementation
	/// for AZMAN authentication.
	/// 
	/// This class also provides lots of methods to manage AZMAN policies at runtime. 
	/// 
	/// PLEASE USE CAUTION WHEN MANAGING AZMAN POLICY DESIGN
	/// </summary>
	///
	internal class AzmanPrincipal : IPrincipal
	{
		#region Private Data

		private WindowsIdentity m_identity;
		
		// create an instance of AZStore to access the principal's current policy store
		// note that 'AzAuthorizationStoreClass' is the concrete implementation of the
		// 'IAzAuthorizationStore' interface (i would have named the class as 'AzAuthorizationStore'
		// but probably its too late to change already) 
		private AzAuthorizationStore AzStore = new AzAuthorizationStoreClass();
		private IAzApplication Azapp;
		private string[] m_cache;
		#endregion

		/// <summary>
		/// Default constructor. The policy store is always opened as an 'msxml' store;
		/// filepath provides the full file path to the store.
		/// </summary>
		public AzmanPrincipal(WindowsIdentity identity, string filepath)
		{
			if (identity == null)
			{
				throw new ArgumentNullException("Identity");
			}

			m_identity = identity;
			try
			{
				// The flags value 0 opens an existing store rather than creating one, so a missing
				// file fails here.
				AzStore.Initialize(0, "msxml://" + filepath, null);
				// open POS app
				Azapp = AzStore.OpenApplication("Zendedor", null);

				// The operation names are read once, so operations added later by other processes
				// do not appear in CachedOps.
				m_cache = _cacheOps(Azapp.Operations);
			}
			catch (Exception e)
			{
				// Only the message is kept; the exception type, the COM error code and the stack
				// trace of the failure are lost.
				throw new Exception(e.Message);
			}
		}

		#region IPrincipal Members

		/// <summary>
		/// Provides a security principal's identity.
		/// </summary>
		IIdentity IPrincipal.Identity
		{
			get
			{ return m_identity; }
		}

		/// <summary>
		/// Provides cached operations
		/// </summary>
		internal string[] CachedOps
		{
			get { return m_cache; }
		}

		/// <summary>
		/// Determines whether the current principal belongs to the specified role.
		/// </summary>
		bool IPrincipal.IsInRole(string role)
		{
			// A fresh client context is built from the identity's token on every call, so role
			// membership reflects the store as it is now, not as it was at construction.
			IAzClientContext clientCtx = Azapp.InitializeClientContextFromToken((ulong)m_identity.Token, null);
			object[] userRoles = (object[])clientCtx.GetRoles("");

			if (userRoles == null)
				return false;

			foreach (object rl in userRoles)
			{
				// Role names are compared with ordinal, case-sensitive equality, so "Cashier" and
				// "cashier" are different roles here.
				if (rl != null && rl.ToString() == role)
					return true;
			}

			return false;
		}

		/// <summary> 
		/// A helper property that returns the name of all roles
		/// that this application has
		/// </summary>
		internal string[] GetRoles
		{
			get
			{
				// browse through the current application and get the count of all roles
				string[] roles = new string[Azapp.Roles.Count];

				int i = 0;
				// itretate through the roles collection and assing the role
				// name to the 'roles' array
				foreach (IAzRole role in Azapp.Roles)
				{
					// Return members Of each role.
					roles[i] = role.Name;
					i++;
				}
				
				return roles;
			}

		} // end - GetRoles
		#endregion

		#region AZMAN Managment Methods

		internal object[] GetOperations(string role)
		{
			if (role == null)
				throw new ArgumentException();
			IAzTask IAzt;
			try
			{

				IAzRole IAzr = Azapp.OpenRole(role, null);
				// Only the first task linked to the role is used; a role with no tasks has no
				// operations.
				object[] tasks = (object[])IAzr.Tasks;
				if (tasks.Length == 0)
					return new object[0];
				IAzt = Azapp.OpenTask(tasks[0].ToString(), null);
			}
			catch (COMException ce)
			{
				throw new AzMethodException(ce,"IAzClientContext.GetOperations");
			}
			return (object[])IAzt.Operations;
		}

		internal void AddOperation(string role, string operation)
		{
			if (role == null || operation==null)
				throw new ArgumentException();
			try
			{
				IAzRole IAzr = Azapp.OpenRole(role, null);
				IAzTask IAzt = Azapp.OpenTask(((object[])IAzr.Tasks)[0].ToString(), null);
				// The operation must already exist in the application; this only links it to the
				// role's first task.
				IAzt.AddOperation(operation, null);
				// Changes stay in memory until Submit writes them to the store file; without it
				// the next session would not see them.
				IAzt.Submit(0, null);
			}
            catch (COMException ce)
            {
                // http://social.technet.microsoft.com/Forums/en-US/winserverGP/thread/745cf68a-345a-4404-a017-c78787985a60
                if (ce.ErrorCode == unchecked((int)0x800700B7))
                    return; // operation already exists

                throw new AzMethodException(ce, "IAzRole.AddOperation");
            }
        }

		internal void RemoveOperation(string role, string operation)
		{
			if (role == null || operation == null)
				throw new ArgumentException();
			try
			{
				IAzRole IAzr = Azapp.OpenRole(role, null);
				IAzTask IAzt = Azapp.OpenTask(((object[])IAzr.Tasks)[0].ToString(), null);
				IAzt.DeleteOperation(operation, null);
				IAzt.Submit(0, null);
			}
			catch (COMException ce)
			{
				throw new AzMethodException(ce, "IAzRole.RemoveOperation");
			}
		}

		internal object[] GetUsers(string role)
		{
			if (role == null)
				throw new ArgumentException();
			IAzRole IAzr;
			try
			{				
				IAzr = Azapp.OpenRole(role, null);
			}
			catch (COMException ce)
			{
				throw new AzMethodException(ce,"IAzClientContext.GetUsers");
			}
			// MembersName holds the members by name as stored, such as users and groups, not the
			// SIDs.
			return (object[])IAzr.MembersName;
		}

        internal void AddUser(string role, string group)
        {
            if (role == null || group == null)
                throw new ArgumentException();
            try
            {

                IAzRole IAzr = Azapp.OpenRole(role, null);                
                // Despite the method name, any account name the store accepts can be added,
                // including a group.
                IAzr.AddMemberName(group, null);
                IAzr.Submit(0, null);
                
            }
            catch (COMException ce)
            {
                // http://social.technet.microsoft.com/Forums/en-US/winserverGP/thread/745cf68a-345a-4404-a017-c78787985a60
                if (ce.ErrorCode == unchecked((int)0x800700B7))
                    return; // member already exists
            
                throw new AzMethodException(ce, "IAzRole.AddUser");
            }
        }

		/// <summary>
		/// Checks whether a user has acces to the current opeation.
		/// 
		/// *** DAILY OPERATION ***
		/// 
		/// The user will not be considered has access in the following conditions
		/// 1. the specified operation has not been assigned to any role.
		/// 2. the user (which runs this application) does not belong 
		/// to any of the application groups.
		/// 
		/// Thus for every operation that the user intend to carryout, POS first 
		/// calls this method to understand whether the user has the right to go 
		/// ahead.
		/// </summary>
		/// <param name="opname">
		/// The name to operation
		/// </param>
		/// <returns>
		/// True : If the user has acceess to the specified operation
		/// </returns>
		internal bool HasAccess(string opname)
		{
			// The only scope name is empty, the application's default scope. AccessCheck returns
			// one result per operation, so the single operation's result is results[0].
			object[] scopeNames = { "" };
			object[] operations = null;

			try
			{
				IAzOperation op = Azapp.OpenOperation(opname, null);
				// AccessCheck is given operation IDs, not names, so the name is resolved to its ID
				// first and the COM object is released straight after.
				operations = new object[] { op.OperationID };
				Marshal.ReleaseComObject(op);
			}
			catch (COMException ce)
			{
				// An unknown operation name surfaces as an exception, not as a denial.
				throw new AzMethodException(ce, "AzManPrincipal.OperationNotFound");
			
			}
			
			IAzClientContext clientCtx = Azapp.InitializeClientContextFromToken((ulong)m_identity.Token, null);

			object[] results = (object[])clientCtx.AccessCheck("Prova", scopeNames, operations,
                                                                null, null, null, null, null);
			// The result is a Win32 status per operation: 0 means granted, and any non-zero value
			// such as access denied means no access.
			int res = (int)results[0];

			if (res == 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Checks whether a user has acces to the current opeation by using operation id.
		/// 
		/// *** DAILY OPERATION ***
		/// 
		/// The user will not be considered has access in the following conditions
		/// 1. the specified operation has not been assigned to any role.
		/// 2. the user (which runs this application) does not belong 
		/// to any of the application groups.
		/// 
		/// Thus for every operation that the user intend to carryout, POS to
		/// call this method to understand whether the user has the right to go 
		/// ahead.
		/// </summary>
		/// <param name="opid">
		/// The id of the operation
		/// </param>
		/// <returns>
		/// True : If the user has acceess to the specified operation
		/// </returns>
		internal bool HasAccess(int opid)
		{
			object[] scopeNames = { "" };
			object[] operations = null;
			object[] results = null;

			try
			{
				
				// The ID is not checked against the store, so an ID that no operation uses simply
				// gets a non-zero result.
				operations = new object[] { opid };

				IAzClientContext clientCtx = Azapp.InitializeClientContextFromToken((ulong)m_identity.Token, null);

				results = (object[])clientCtx.AccessCheck("Prova", scopeNames, operations,
                                                                null, null, null, null, null);
			}
			catch (COMException ce)
			{
				throw new AzMethodException(ce, "AzManPrincipal.OperationNotFound");

			}

			int res = (int)results[0];

			if (res == 0)
				return true;
			else
				return false;
		}

		#endregion

		#region Private Methods

		// This method caches the array of all operations
		private string[] _cacheOps(IAzOperations ops)
		{
			// The array is sized from Count before enumeration, so the collection must not change
			// while it is being filled.
			string[] opArray=new string[ops.Count];
			int idx=0;

			foreach (IAzOperation op in ops)
			{
				opArray[idx] = op.Name;
				idx++;
			}
			return opArray;
		}

		#endregion

		#region Hidden Operations Structure
		private struct OpItem
		{
			internal int id;
			internal string name;
			public int names {get {return names;}}
		}
		#endregion
	}

	internal class AzMethodException : System.ApplicationException
    {
        public readonly int errorcode;

        public AzMethodException(COMException x, string methodName)
            :				
            base(string.Format(x.Message + "The method called was {0}, and the error code was {1}.", methodName, x.ErrorCode))

        {
            // The raw COM HRESULT is kept so callers can test for specific failures without
            // parsing the message.
            errorcode = x.ErrorCode;
        }

    }
}
