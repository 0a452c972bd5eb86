/*
 * Drives the settings dialog through its tabs, which list and change users per group, list and
 * change the operations linked to each role, and show the version. Each test deletes the accounts
 * file, installs a new store copy and clears the dialog state. Modal dialogs raised by button
 * clicks are answered in the order queued through Dialogs, which also records each message box
 * text. Tests that check persistence close the form and then reopen it, or reread the store file.
 */
using System;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zendedor.Framework;

namespace Zendedor.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Deleted before each test so users and groups from one test do not carry into the next;
        /// one test writes it to leave out the Users group.
        /// </summary>
        private static readonly string accounts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.xml");
        private readonly string store;

        public SettingsTests()
        {
            File.Delete(accounts);
            // The path is kept so that stored operations can be reread from the file after the
            // form closes.
            store = Shell.UseStore();
            // Clears answers left unused and messages recorded by an earlier test.
            Dialogs.Reset();
        }

        /// <summary>The dialog on one of its tabs, with one of the groups chosen.</summary>
        private static SettingForm Open(int group, int tab = 0)
        {
            SettingForm form = new SettingForm();
            form.Show();
            Shell.Get<ListBox>(form, "LstGroups").SelectedIndex = group;
            Shell.Get<TabControl>(form, "TabImpo").SelectedIndex = tab;
            // Pumping lets the selection handlers run and gives the answer timer time to close any
            // dialog opened while loading.
            Shell.Pump(100);
            return form;
        }

        private static string[] Items(Form form, string list)
        {
            return Shell.Get<ListBox>(form, list).Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        /// <summary>Adds a user through NewUser, then answers the message boxes that follow.</summary>
        private static void AddUser(SettingForm form, string name, params DialogResult[] then)
        {
            Dialogs.Answer(dialog =>
            {
                NewUser newUser = (NewUser)dialog;
                // The NewUser dialog is answered first; its group text is recorded, so Messages
                // shows which group the new user will join before any later message box.
                Dialogs.Messages.Add(newUser.TxtUserGroup.Text);
                newUser.TxtUserName.Text = name;
                newUser.TxtUserPass.Text = "secret";
                newUser.DialogResult = DialogResult.OK;
            });
            Dialogs.Answer(then);
            // The click blocks in the modal dialogs, and the answer timer keeps ticking inside
            // their message loop to close them.
            Shell.Get<Button>(form, "BtnUserAdd").PerformClick();
        }

        [Fact]
        public void ChoosingAGroupListsItsUsers()
        {
            SettingForm form = Open(0);
            Assert.Equal(new[] { Environment.UserName }, Items(form, "LstUsers"));
            Shell.Get<ListBox>(form, "LstGroups").SelectedIndex = 1;
            Assert.Empty(Items(form, "LstUsers"));
            form.Close();
        }

        [Fact]
        public void AnAddedUserIsListedAndStaysAfterARestart()
        {
            SettingForm form = Open(1);
            AddUser(form, "anna");
            Assert.Equal(new[] { "Users" }, Dialogs.Messages);
            Assert.Equal(new[] { "anna" }, Items(form, "LstUsers"));
            form.Close();

            form = Open(1);
            // A new form reads the users again, so seeing the added user here shows it was stored.
            Assert.Equal(new[] { "anna" }, Items(form, "LstUsers"));
            form.Close();
        }

        [Fact]
        public void AnEmptyOrTakenNameShowsTheDirectorysMessageAndAddsNothing()
        {
            SettingForm form = Open(1);
            AddUser(form, "anna");
            AddUser(form, "ANNA", DialogResult.OK);
            AddUser(form, " ", DialogResult.OK);

            // Trace: the first add records only "Users". The second records "Users" and then the
            // error for the name differing only in case. The third records "Users" and then the
            // invalid-name message, which embeds the single space between two others.
            Assert.Equal(new[] { "Users", "Users", "The account ANNA already exists.", "Users", "The user name   is not valid." }, Dialogs.Messages);
            Assert.Equal(new[] { "anna" }, Items(form, "LstUsers"));
            form.Close();
        }

        [Fact]
        public void AMissingGroupIsShownAndAUserThatCannotJoinItIsRemovedAgain()
        {
            File.WriteAllText(accounts, "<Accounts><Group Name=\"Administrators\" /></Accounts>");
            // Queued before opening, because loading group 1 raises the missing-group message at
            // once.
            Dialogs.Answer(DialogResult.OK);
            SettingForm form = Open(1);
            string missing = "The group name Users could not be found.";
            Assert.Equal(new[] { missing }, Dialogs.Messages);
            AddUser(form, "anna", DialogResult.OK);

            Assert.Equal(new[] { missing, "Users", missing }, Dialogs.Messages);
            // Once joining the group fails, the account is removed again, so asking for its groups
            // through the WinNT provider throws.
            Assert.Throws<TargetInvocationException>(() => new DirectoryEntry("WinNT://" + Environment.MachineName + "/anna,user").Invoke("Groups"));
            form.Close();
        }

        [Fact]
        public void DeletingAUserAsksFirstAndAdministratorsGetTheirOwnQuestion()
        {
            SettingForm form = Open(1);
            AddUser(form, "anna");
            // Clears the messages so they hold only the deletion prompts.
            Dialogs.Reset();

            Dialogs.Answer(DialogResult.No);
            Shell.Get<Button>(form, "BtnUserDel").PerformClick();
            Assert.Equal(new[] { "anna" }, Items(form, "LstUsers"));
            Dialogs.Answer(DialogResult.Yes);
            Shell.Get<Button>(form, "BtnUserDel").PerformClick();
            Assert.Empty(Items(form, "LstUsers"));

            Shell.Get<ListBox>(form, "LstGroups").SelectedIndex = 0;
            Dialogs.Answer(DialogResult.No);
            Shell.Get<Button>(form, "BtnUserDel").PerformClick();
            Assert.Equal(new[] { Environment.UserName }, Items(form, "LstUsers"));
            // Both prompts for the added user name it after a line break. Administrators get a
            // different question, and answering No keeps the current user.
            Assert.Equal(new[] { "Delete this user?\r\nanna", "Delete this user?\r\nanna", "This user is an administrator. Delete it anyway?" }, Dialogs.Messages);
            form.Close();
        }

        private static string[] StoredOperations(string store, string role)
        {
            // The change function ignores the shipped text and uses the saved file, so the new
            // principal sees what the form stored.
            Shell.UseStore(text => File.ReadAllText(store));
            return ((AzmanPrincipal)Thread.CurrentPrincipal).GetOperations(role).Cast<string>().ToArray();
        }

        [Fact]
        public void ChoosingARoleListsTheOperationsOfItsFirstTaskAndNoneWithoutATask()
        {
            SettingForm form = Open(0);
            ListBox roles = Shell.Get<ListBox>(form, "LstAzRoles");
            Assert.Equal(new[] { "Administrators", "Users" }, Items(form, "LstAzRoles"));
            // Administrators is selected first, and its list shows the operations of its first
            // task.
            Assert.Equal(new[] { "Zendedor_Load", "Browser_Load", "Printer_Header" }, Items(form, "LstAzOperations"));
            roles.SelectedIndex = 1;
            Assert.Equal(new[] { "Browser_Load" }, Items(form, "LstAzOperations"));
            form.Close();

            // With the Users task reference removed, the role has no task and its operation list
            // is empty.
            Shell.UseStore(text => text.Replace("<Task>Users tasks</Task>", ""));
            form = Open(0);
            Shell.Get<ListBox>(form, "LstAzRoles").SelectedIndex = 1;
            Assert.Empty(Items(form, "LstAzOperations"));
            form.Close();
        }

        [Fact]
        public void CheckedOperationsAreLinkedToTheRoleAndStored()
        {
            SettingForm form = Open(0, 1);
            Shell.Get<ListBox>(form, "LstAzRoles").SelectedIndex = 1;
            Dialogs.Answer(dialog =>
            {
                // The Operations dialog lists every operation; the first two are checked and
                // confirmed.
                CheckedListBox operations = ((Operations)dialog).CheckedListBox;
                Dialogs.Messages.AddRange(operations.Items.Cast<string>());
                operations.SetItemChecked(0, true);
                operations.SetItemChecked(1, true);
                dialog.DialogResult = DialogResult.OK;
            });
            Shell.Get<Button>(form, "BtnAddOp").PerformClick();

            Assert.Equal(new[] { "Zendedor_Load", "Browser_Load", "Printer_Header" }, Dialogs.Messages);
            // Browser_Load was already linked to Users and is not added twice; only Zendedor_Load
            // is appended.
            Assert.Equal(new[] { "Browser_Load", "Zendedor_Load" }, Items(form, "LstAzOperations"));
            form.Close();
            Assert.Equal(new[] { "Browser_Load", "Zendedor_Load" }, StoredOperations(store, "Users"));
        }

        [Fact]
        public void RemovingAnOperationAsksAndUnlinksIt()
        {
            SettingForm form = Open(0, 1);
            ListBox operations = Shell.Get<ListBox>(form, "LstAzOperations");
            // Index 1 in the Administrators list is Browser_Load; answering No keeps all three.
            operations.SelectedIndex = 1;
            Dialogs.Answer(DialogResult.No);
            Shell.Get<Button>(form, "BtnDelOp").PerformClick();
            Assert.Equal(3, operations.Items.Count);

            operations.SelectedIndex = 1;
            Dialogs.Answer(DialogResult.Yes);
            Shell.Get<Button>(form, "BtnDelOp").PerformClick();
            Assert.Equal(new[] { "Remove this operation from the role?", "Remove this operation from the role?" }, Dialogs.Messages);
            Assert.Equal(new[] { "Zendedor_Load", "Printer_Header" }, Items(form, "LstAzOperations"));
            form.Close();
            // The removal is saved to the store file when the form closes.
            Assert.Equal(new[] { "Zendedor_Load", "Printer_Header" }, StoredOperations(store, "Administrators"));
        }

        [Fact]
        public void TheVersionTabShowsTheAssemblysVersion()
        {
            SettingForm form = Open(0, 3);
            // Tab 3 shows the assembly version in its ToString form.
            Assert.Equal(typeof(SettingForm).Assembly.GetName().Version.ToString(), Shell.Get<Label>(form, "LblVersion").Text);
            form.Close();
        }
    }
}
