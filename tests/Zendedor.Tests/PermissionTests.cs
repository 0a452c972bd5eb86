/*
 * Builds principals on copies of the shipped store in which the member text of the Users role is
 * replaced, then checks operation access and role membership for the current identity and a second
 * one. The last test checks that unknown names and a missing store file raise errors.
 */
using System;
using System.Security.Principal;
using System.Threading;
using Xunit;
using Zendedor.Framework;

namespace Zendedor.Tests
{
    public class PermissionTests
    {
        /// <summary>
        /// A shared identity built from a fixed handle value, used wherever a test needs an
        /// identity other than WindowsIdentity.GetCurrent().
        /// </summary>
        private static readonly WindowsIdentity nobody = new WindowsIdentity(new IntPtr(65534));

        private static AzmanPrincipal Principal(string usersMember, WindowsIdentity identity)
        {
            // UseStore writes the changed copy and installs it as Thread.CurrentPrincipal, which
            // is then read back and cast.
            Shell.UseStore(store => store.Replace("<Member>Users</Member>", "<Member>" + usersMember + "</Member>"), identity);
            return (AzmanPrincipal)Thread.CurrentPrincipal;
        }

        [Fact]
        public void AccessFollowsTheRolesOfTheUserByNameGroupOrAdministrator()
        {
            // With the store unchanged, the current user reaches all three operations and is an
            // Administrator but not in Users.
            AzmanPrincipal root = Principal("Users", WindowsIdentity.GetCurrent());
            Assert.True(root.HasAccess("Zendedor_Load") && root.HasAccess("Browser_Load") && root.HasAccess("Printer_Header"));
            Assert.True(((IPrincipal)root).IsInRole("Administrators"));
            Assert.False(((IPrincipal)root).IsInRole("Users"));

            // Naming the member by user name, by group name, or by the group name in another case
            // each grants Browser_Load only; Engine.HasAccess reads the same thread principal and
            // must agree.
            foreach (string member in new[] { "nobody", "nogroup", "NoGroup" })
            {
                AzmanPrincipal user = Principal(member, nobody);
                Assert.True(user.HasAccess("Browser_Load"));
                Assert.False(user.HasAccess("Zendedor_Load"));
                Assert.True(Engine.HasAccess("Browser_Load"));
            }

            // With the original member, the second identity gets no access and no role.
            AzmanPrincipal stranger = Principal("Users", nobody);
            Assert.False(stranger.HasAccess("Browser_Load"));
            Assert.False(((IPrincipal)stranger).IsInRole("Users"));
        }

        [Fact]
        public void UnknownOperationsAndAMissingStoreAreErrors()
        {
            AzmanPrincipal principal = Principal("Users", WindowsIdentity.GetCurrent());
            Assert.Throws<AzMethodException>(() => principal.HasAccess("Nothing_Load"));
            Assert.Throws<AzMethodException>(() => principal.AddOperation("Users", "Nothing_Load"));
            // Zendedor_Load is not linked to Users, so removing it throws rather than doing
            // nothing.
            Assert.Throws<AzMethodException>(() => principal.RemoveOperation("Users", "Zendedor_Load"));
            Assert.Throws<AzMethodException>(() => principal.GetOperations("Nobody"));
            // A missing store file fails with exactly Exception, since Assert.Throws matches the
            // exact type.
            Assert.Throws<Exception>(() => new AzmanPrincipal(WindowsIdentity.GetCurrent(), "/nonexistent/store.xml"));
        }
    }
}
