/*
 * A settings dialog with four tabs for local Windows accounts, role permissions and version
 * details. Users are read and written through the ADSI WinNT provider. Roles and operations are
 * read and changed through the current thread principal, cast to AzmanPrincipal. The group list
 * drives the user list, and every user change refreshes the view by calling
 * LstGroups_SelectedIndexChanged again. The resources manager is built first in
 * InitializeComponent and supplies all captions, images and prompt texts used later.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Threading;
using System.DirectoryServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
	
namespace Zendedor.Framework
{
	public class SettingForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Holds the localized captions, images and message keys such as admingroupname and
		/// msgdenied, so it must exist before the Load and click handlers run.
		/// </summary>
		private System.ComponentModel.ComponentResourceManager resources;
		private TabControl TabImpo;
		private TabPage TabUsers;
		private TabPage TabPermessi;
		private ListBox LstUsers;
		private ListBox LstGroups;
		private Button BtnUserDel;
		private Button BtnUserAdd;
		private Button BtnAzRoleDel;
		private Button BtnAzRoleAdd;
		private ListBox LstAzOperations;
		private ListBox LstAzRoles;
		private Button BtnDelOp;
		private Button BtnAddOp;
		private Label LblUsers;
		private Label LblGroups;
		private Label LblPermessi;
		private Label LblRoles;
		private TabPage TabMulti;
		private Label LblNetLocal;
		private ListBox LstNetLocal;
		private Label LblNetRemote;
		private ListBox LstNetRemote;
		private Button BtnRemoveSite;
		private Button BtnAddSite;
		private Button BtnSyncProd;
		private TabPage TabVersion;
		private GroupBox GroupBox1;
		private PictureBox PictureBox1;
		private Label LblVersion;
		private Label LblLicense;
			
		
		public SettingForm()
		{
			//
			// Richiesto per il supporto della finestra di progettazione Windows Form
			//
			InitializeComponent();

		}

		/// <summary>
		/// Builds a two-column table that maps fixed Windows group names to localized display
		/// names, binds it to LstGroups, and selects the first row so the user list fills.
		/// </summary>
		private void SettingForm_Load(object sender, System.EventArgs e)
		{

			//Users - Groups
			DataTable objTable = new DataTable();
			objTable.Columns.Add("Group");
			objTable.Columns.Add("Locale");

			objTable.Rows.Add(new object[]{"Administrators", resources.GetString("admingroupname")});
			objTable.Rows.Add(new object[]{"Users", resources.GetString("usersgroupname")});
			
			// The value column keeps the untranslated name, which the WinNT paths and
			// Children.Find below need, while users see only the localized column.
			LstGroups.ValueMember = "Group";
			LstGroups.DisplayMember = "Locale";
			LstGroups.DataSource = objTable;
			
			LstGroups.SelectedIndex = 0;

			//AzRoles
			LstAzRoles.DataSource = ((AzmanPrincipal)Thread.CurrentPrincipal).GetRoles;

			TabImpo.SelectedIndex = 0;

		}

		//USERS
		private void LstGroups_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Rebuilds LstUsers from scratch for the selected group, which is why the add and
			// delete handlers call this method to refresh the list.
			LstUsers.Items.Clear();
			
			DirectoryEntry deChild;
			
			DirectoryEntry dre = new DirectoryEntry("WinNT://"+ Environment.MachineName +"/"+ LstGroups.SelectedValue.ToString() +",group");
			
			try
			{
				// The native members method returns COM objects; each one is wrapped, kept only if
				// its schema class is User so nested groups are skipped, and then disposed.
				Object pMembers = dre.Invoke("members",(object[])null);
				foreach (Object pMem in (IEnumerable)pMembers)
				{
					deChild = new DirectoryEntry(pMem);
					if (deChild.SchemaEntry.Name.Equals("User"))
					{
						LstUsers.Items.Add(deChild.Name);
					}
					deChild.Dispose();
				}
			}
			catch (Exception ex)
			{
				// DirectoryEntry.Invoke wraps COM errors in a TargetInvocationException, so the
				// inner message is shown when there is one.
				MessageBox.Show((ex.InnerException ?? ex).Message);
			}
			dre.Dispose();
			
			// An empty group leaves nothing selected, so LstUsers.SelectedItem stays null.
			if (LstUsers.Items.Count > 0)
			{
				LstUsers.SelectedIndex = 0;
			}
		}
		
		//USER ADD		
		private void BtnUserAdd_Click(object sender, System.EventArgs e)
		{
			NewUser objNewUser = new NewUser();
			objNewUser.TxtUserGroup.Text = LstGroups.Text;
			
			if (objNewUser.ShowDialog() == DialogResult.OK)
			{
				
				DirectoryEntry dre = new DirectoryEntry();
				DirectoryEntry deChild = new DirectoryEntry();
				
				//crea
				try
				{
					// If any creation step fails, the error is shown and the method returns before
					// group membership is tried.
					dre = new DirectoryEntry("WinNT://"+ Environment.MachineName +",computer");
					deChild = dre.Children.Add(objNewUser.TxtUserName.Text, "user");
					deChild.Invoke("SetPassword", new object[]{objNewUser.TxtUserPass.Text});
					deChild.Invoke("Put", new object[]{"Description", "ZendeDor User"});
					deChild.Invoke("Put", new object[]{"Userflags", 0x0010000});
					deChild.CommitChanges();
				}
				catch (Exception ex) 
				{
					MessageBox.Show(ex.Message);
					return;
				}
				
				
				//aggiungi
				try
				{	
					// Finds the group by its untranslated SelectedValue and adds the new account
					// by its ADsPath, then refreshes the user list.
					DirectoryEntry grpEntry = dre.Children.Find((string)LstGroups.SelectedValue,"group");
					grpEntry.Invoke("Add",new object[]{deChild.Path});
					LstGroups_SelectedIndexChanged(new object(), new System.EventArgs());
				}
				catch(Exception ex)
				{
					// Deletes the account that was just created, so a failed group add leaves no
					// account outside the chosen group.
					dre.Children.Remove(deChild);
					
					// Access denied, wrapped by Invoke or not, gets the localized msgdenied text.
					// Every other error shows the directory's own message.
					if (Marshal.GetHRForException(ex.InnerException ?? ex) == unchecked((int)0x80070005))
					{
						MessageBox.Show(resources.GetString("msgdenied"));
					}
					else
					{
						MessageBox.Show((ex.InnerException ?? ex).Message);
					}
				}
			
			}
			
		}

		//USER DEL
		private void BtnUserDel_Click(object sender, System.EventArgs e)
		{
			DirectoryEntry localMachine = new DirectoryEntry("WinNT://"+ Environment.MachineName);
			
			try
			{
				DirectoryEntry dir = localMachine.Children.Find((string)LstUsers.SelectedItem);
				// Walks the user's groups. A member of Administrators gets the msgadmindel prompt
				// instead, and the method returns whatever the answer, so the generic prompt below
				// is only for other users.
				Object groups = dir.Invoke("Groups");
				
				PopBox objPop = new PopBox();
				
				foreach(Object group in (IEnumerable)groups)
				{
					DirectoryEntry gpEntry = new DirectoryEntry(group);
					
					// Exact, case-sensitive match on the untranslated group name.
					if (gpEntry.Name.Equals("Administrators"))
					{
						if (objPop.ShowDialog(resources.GetString("msgadmindel"), new Point(370,320)) == DialogResult.Yes)
						{
							localMachine.Children.Remove(dir);
							LstGroups_SelectedIndexChanged(new object(), new System.EventArgs());
						}
						return;
					}
				}
				
				if (objPop.ShowDialog(resources.GetString("msguserdel") +"\r\n"+ dir.Name, new Point(370,320)) == DialogResult.Yes)
				{
					localMachine.Children.Remove(dir);
					LstGroups_SelectedIndexChanged(new object(), new System.EventArgs());
				}
				
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		
		//PERMESSI
		private void LstAzRoles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Rebinds operations to the selected role; the add and remove handlers call it
			// afterwards to refresh.
			LstAzOperations.DataSource = ((AzmanPrincipal)Thread.CurrentPrincipal).GetOperations(LstAzRoles.SelectedItem.ToString());
		}

		private void BtnAddOp_Click(object sender, System.EventArgs e)
		{			
			Operations objOp = new Operations();
			
			if (objOp.ShowDialog() == DialogResult.OK)
			{
				// Each checked operation is added separately. A failure shows its message and the
				// loop goes on with the rest.
				foreach(Object obj in objOp.CheckedListBox.CheckedItems)
				{
					try
					{
						((AzmanPrincipal)Thread.CurrentPrincipal).AddOperation(LstAzRoles.SelectedItem.ToString(), obj.ToString());
						LstAzRoles_SelectedIndexChanged(LstAzRoles, new System.EventArgs());
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
				}
			}
		}

		private void BtnDelOp_Click(object sender, System.EventArgs e)
		{
			PopBox objPop = new PopBox();
			
			// Asks for confirmation, then removes the selected operation from the selected role.
			if (objPop.ShowDialog(resources.GetString("msgdelop"), new Point(370,320)) == DialogResult.Yes)
			{
				try
				{
					((AzmanPrincipal)Thread.CurrentPrincipal).RemoveOperation(LstAzRoles.SelectedItem.ToString(), LstAzOperations.SelectedItem.ToString());
					LstAzRoles_SelectedIndexChanged(new object(), new System.EventArgs());
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}
		
		private void BtnAzRoleAdd_Click(object sender, System.EventArgs e)
		{
		}

		private void BtnAzRoleDel_Click(object sender, System.EventArgs e)
		{
		}
		
		//MULTI-SITE
		private void TabMulti_Enter(object sender, System.EventArgs e)
		{
		}

		private void BtnSyncProd_Click(object sender, System.EventArgs e)
		{
		}
		
		//VERSION
		private void TabVersion_Enter(object sender, System.EventArgs e)
		{
			LblVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		/// <summary>
		/// Disposes the components container when disposing, then lets the base form dispose its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Codice generato da es. Windows Form
		/// <summary>
		/// Layout is suspended while the controls are configured and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
			this.TabImpo = new TabControl();
			this.TabUsers = new TabPage();
			this.LblUsers = new Label();
			this.LblGroups = new Label();
			this.BtnUserDel = new Button();
			this.BtnUserAdd = new Button();
			this.LstUsers = new ListBox();
			this.LstGroups = new ListBox();
			this.TabPermessi = new TabPage();
			this.LblPermessi = new Label();
			this.LblRoles = new Label();
			this.BtnDelOp = new Button();
			this.BtnAddOp = new Button();
			this.BtnAzRoleDel = new Button();
			this.BtnAzRoleAdd = new Button();
			this.LstAzOperations = new ListBox();
			this.LstAzRoles = new ListBox();
			this.TabMulti = new TabPage();
			this.BtnSyncProd = new Button();
			this.BtnRemoveSite = new Button();
			this.BtnAddSite = new Button();
			this.LblNetRemote = new Label();
			this.LstNetRemote = new ListBox();
			this.LblNetLocal = new Label();
			this.LstNetLocal = new ListBox();
			this.TabVersion = new TabPage();
			this.GroupBox1 = new GroupBox();
			this.PictureBox1 = new PictureBox();
			this.LblVersion = new Label();
			this.LblLicense = new Label();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			this.TabImpo.SuspendLayout();
			this.TabUsers.SuspendLayout();
			this.TabPermessi.SuspendLayout();
			this.TabMulti.SuspendLayout();
			this.TabVersion.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabImpo
			// 
			this.TabImpo.Controls.Add(this.TabUsers);
			this.TabImpo.Controls.Add(this.TabPermessi);
			this.TabImpo.Controls.Add(this.TabMulti);
			this.TabImpo.Controls.Add(this.TabVersion);
			this.TabImpo.ItemSize = new Size(100, 30);
			this.TabImpo.Location = new Point(0, 0);
			this.TabImpo.Name = "TabImpo";
			this.TabImpo.SelectedIndex = 0;
			this.TabImpo.Size = new Size(562, 260);
			this.TabImpo.SizeMode = TabSizeMode.Fixed;
			this.TabImpo.TabIndex = 0;
			this.TabImpo.TabStop = false;
			// 
			// TabUsers
			// 
			this.TabUsers.Controls.Add(this.LblUsers);
			this.TabUsers.Controls.Add(this.LblGroups);
			this.TabUsers.Controls.Add(this.BtnUserDel);
			this.TabUsers.Controls.Add(this.BtnUserAdd);
			this.TabUsers.Controls.Add(this.LstUsers);
			this.TabUsers.Controls.Add(this.LstGroups);
			this.TabUsers.Location = new Point(4, 34);
			this.TabUsers.Name = "TabUsers";
			this.TabUsers.Padding = new Padding(3);
			this.TabUsers.Size = new Size(554, 222);
			this.TabUsers.TabIndex = 0;
			this.TabUsers.Text = resources.GetString("TabUsers.Text");
			this.TabUsers.UseVisualStyleBackColor = true;
			// 
			// LblUsers
			// 
			this.LblUsers.AutoSize = true;
			this.LblUsers.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.LblUsers.Location = new Point(281, 9);
			this.LblUsers.Name = "LblUsers";
			this.LblUsers.Size = new Size(69, 22);
			this.LblUsers.TabIndex = 9;
			this.LblUsers.Text = resources.GetString("LblUsers.Text");
			// 
			// LblGroups
			// 
			this.LblGroups.AutoSize = true;
			this.LblGroups.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.LblGroups.Location = new Point(85, 9);
			this.LblGroups.Name = "LblGroups";
			this.LblGroups.Size = new Size(76, 22);
			this.LblGroups.TabIndex = 8;
			this.LblGroups.Text = resources.GetString("LblGroups.Text");
			// 
			// BtnUserDel
			// 
			this.BtnUserDel.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.BtnUserDel.Image = ((Image)(resources.GetObject("BtnUserDel.Image")));
			this.BtnUserDel.ImageAlign = ContentAlignment.TopLeft;
			this.BtnUserDel.Location = new Point(471, 174);
			this.BtnUserDel.Name = "BtnUserDel";
			this.BtnUserDel.Size = new Size(80, 45);
			this.BtnUserDel.TabIndex = 4;
			this.BtnUserDel.TabStop = false;
			this.BtnUserDel.Text = resources.GetString("BtnUserDel.Text");
			this.BtnUserDel.TextImageRelation = TextImageRelation.ImageAboveText;
			this.BtnUserDel.UseVisualStyleBackColor = true;
			this.BtnUserDel.Click += new System.EventHandler(this.BtnUserDel_Click);
			// 
			// BtnUserAdd
			// 
			this.BtnUserAdd.BackColor = SystemColors.Control;
			this.BtnUserAdd.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.BtnUserAdd.Image = ((Image)(resources.GetObject("BtnUserAdd.Image")));
			this.BtnUserAdd.ImageAlign = ContentAlignment.TopLeft;
			this.BtnUserAdd.Location = new Point(471, 123);
			this.BtnUserAdd.Name = "BtnUserAdd";
			this.BtnUserAdd.Size = new Size(80, 45);
			this.BtnUserAdd.TabIndex = 3;
			this.BtnUserAdd.Text = resources.GetString("BtnUserAdd.Text");
			this.BtnUserAdd.TextImageRelation = TextImageRelation.ImageAboveText;
			this.BtnUserAdd.UseVisualStyleBackColor = false;
			this.BtnUserAdd.Click += new System.EventHandler(this.BtnUserAdd_Click);
			// 
			// LstUsers
			// 
			this.LstUsers.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.LstUsers.FormattingEnabled = true;
			this.LstUsers.ItemHeight = 20;
			this.LstUsers.Location = new Point(285, 35);
			this.LstUsers.Name = "LstUsers";
			this.LstUsers.Size = new Size(180, 184);
			this.LstUsers.TabIndex = 1;
			// 
			// LstGroups
			// 
			this.LstGroups.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.LstGroups.FormattingEnabled = true;
			this.LstGroups.ItemHeight = 20;
			this.LstGroups.Location = new Point(89, 35);
			this.LstGroups.Name = "LstGroups";
			this.LstGroups.Size = new Size(180, 184);
			this.LstGroups.TabIndex = 0;
			this.LstGroups.SelectedIndexChanged += new System.EventHandler(this.LstGroups_SelectedIndexChanged);
			// 
			// TabPermessi
			// 
			this.TabPermessi.Controls.Add(this.LblPermessi);
			this.TabPermessi.Controls.Add(this.LblRoles);
			this.TabPermessi.Controls.Add(this.BtnDelOp);
			this.TabPermessi.Controls.Add(this.BtnAddOp);
			this.TabPermessi.Controls.Add(this.LstAzOperations);
			this.TabPermessi.Controls.Add(this.LstAzRoles);
			this.TabPermessi.Location = new Point(4, 34);
			this.TabPermessi.Name = "TabPermessi";
			this.TabPermessi.Size = new Size(554, 222);
			this.TabPermessi.TabIndex = 1;
			this.TabPermessi.Text = resources.GetString("TabPermessi.Text");
			this.TabPermessi.UseVisualStyleBackColor = true;
			// 
			// LblPermessi
			// 
			this.LblPermessi.AutoSize = true;
			this.LblPermessi.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.LblPermessi.Location = new Point(281, 9);
			this.LblPermessi.Name = "LblPermessi";
			this.LblPermessi.Size = new Size(98, 22);
			this.LblPermessi.TabIndex = 11;
			this.LblPermessi.Text = resources.GetString("LblPermessi.Text");
			// 
			// LblRoles
			// 
			this.LblRoles.AutoSize = true;
			this.LblRoles.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.LblRoles.Location = new Point(85, 9);
			this.LblRoles.Name = "LblRoles";
			this.LblRoles.Size = new Size(62, 22);
			this.LblRoles.TabIndex = 10;
			this.LblRoles.Text = resources.GetString("LblRoles.Text");
			// 
			// BtnDelOp
			// 
			this.BtnDelOp.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.BtnDelOp.Image = ((Image)(resources.GetObject("BtnDelOp.Image")));
			this.BtnDelOp.ImageAlign = ContentAlignment.TopLeft;
			this.BtnDelOp.Location = new Point(471, 174);
			this.BtnDelOp.Name = "BtnDelOp";
			this.BtnDelOp.Size = new Size(80, 45);
			this.BtnDelOp.TabIndex = 9;
			this.BtnDelOp.TabStop = false;
			this.BtnDelOp.Text = resources.GetString("BtnDelOp.Text");
			this.BtnDelOp.TextImageRelation = TextImageRelation.ImageAboveText;
			this.BtnDelOp.UseVisualStyleBackColor = true;
			this.BtnDelOp.Click += new System.EventHandler(this.BtnDelOp_Click);
			// 
			// BtnAddOp
			// 
			this.BtnAddOp.BackColor = SystemColors.Control;
			this.BtnAddOp.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.BtnAddOp.Image = ((Image)(resources.GetObject("BtnAddOp.Image")));
			this.BtnAddOp.ImageAlign = ContentAlignment.TopLeft;
			this.BtnAddOp.Location = new Point(471, 123);
			this.BtnAddOp.Name = "BtnAddOp";
			this.BtnAddOp.Size = new Size(80, 45);
			this.BtnAddOp.TabIndex = 8;
			this.BtnAddOp.Text = resources.GetString("BtnAddOp.Text");
			this.BtnAddOp.TextImageRelation = TextImageRelation.ImageAboveText;
			this.BtnAddOp.UseVisualStyleBackColor = false;
			this.BtnAddOp.Click += new System.EventHandler(this.BtnAddOp_Click);
			// 
			// BtnAzRoleAdd
			// 
			this.BtnAzRoleAdd.BackColor = SystemColors.Control;
			this.BtnAzRoleAdd.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.BtnAzRoleAdd.Location = new Point(3, 123);
			this.BtnAzRoleAdd.Name = "BtnAzRoleAdd";
			this.BtnAzRoleAdd.Size = new Size(80, 45);
			this.BtnAzRoleAdd.TabIndex = 5;
			this.BtnAzRoleAdd.Text = resources.GetString("BtnAzRoleAdd.Text");
			this.BtnAzRoleAdd.UseVisualStyleBackColor = false;
			this.BtnAzRoleAdd.Click += new System.EventHandler(this.BtnAzRoleAdd_Click);
			// 
			// BtnAzRoleDel
			// 
			this.BtnAzRoleDel.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.BtnAzRoleDel.Location = new Point(3, 174);
			this.BtnAzRoleDel.Name = "BtnAzRoleDel";
			this.BtnAzRoleDel.Size = new Size(80, 45);
			this.BtnAzRoleDel.TabIndex = 6;
			this.BtnAzRoleDel.TabStop = false;
			this.BtnAzRoleDel.Text = resources.GetString("BtnAzRoleDel.Text");
			this.BtnAzRoleDel.UseVisualStyleBackColor = true;
			this.BtnAzRoleDel.Click += new System.EventHandler(this.BtnAzRoleDel_Click);
			// 
			// LstAzOperations
			// 
			this.LstAzOperations.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.LstAzOperations.FormattingEnabled = true;
			this.LstAzOperations.ItemHeight = 20;
			this.LstAzOperations.Location = new Point(285, 35);
			this.LstAzOperations.Name = "LstAzOperations";
			this.LstAzOperations.Size = new Size(180, 184);
			this.LstAzOperations.TabIndex = 3;
			// 
			// LstAzRoles
			// 
			this.LstAzRoles.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.LstAzRoles.FormattingEnabled = true;
			this.LstAzRoles.ItemHeight = 20;
			this.LstAzRoles.Location = new Point(89, 35);
			this.LstAzRoles.Name = "LstAzRoles";
			this.LstAzRoles.Size = new Size(180, 184);
			this.LstAzRoles.TabIndex = 2;
			this.LstAzRoles.SelectedIndexChanged += new System.EventHandler(this.LstAzRoles_SelectedIndexChanged);
			// 
			// TabMulti
			// 
			this.TabMulti.Controls.Add(this.BtnRemoveSite);
			this.TabMulti.Controls.Add(this.BtnAddSite);
			this.TabMulti.Controls.Add(this.LblNetRemote);
			this.TabMulti.Controls.Add(this.LstNetRemote);
			this.TabMulti.Controls.Add(this.LblNetLocal);
			this.TabMulti.Controls.Add(this.LstNetLocal);
			this.TabMulti.Location = new Point(4, 34);
			this.TabMulti.Name = "TabMulti";
			this.TabMulti.Size = new Size(554, 222);
			this.TabMulti.TabIndex = 2;
			this.TabMulti.Text = resources.GetString("TabMulti.Text");
			this.TabMulti.UseVisualStyleBackColor = true;
			this.TabMulti.Enter += new System.EventHandler(this.TabMulti_Enter);
			// 
			// BtnSyncProd
			// 
			this.BtnSyncProd.BackColor = SystemColors.Control;
			this.BtnSyncProd.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.BtnSyncProd.ImageAlign = ContentAlignment.TopLeft;
			this.BtnSyncProd.Location = new Point(3, 123);
			this.BtnSyncProd.Name = "BtnSyncProd";
			this.BtnSyncProd.Size = new Size(80, 45);
			this.BtnSyncProd.TabIndex = 16;
			this.BtnSyncProd.Text = resources.GetString("BtnSyncProd.Text");
			this.BtnSyncProd.TextImageRelation = TextImageRelation.ImageAboveText;
			this.BtnSyncProd.UseVisualStyleBackColor = false;
			this.BtnSyncProd.Click += new System.EventHandler(this.BtnSyncProd_Click);
			// 
			// BtnRemoveSite
			// 
			this.BtnRemoveSite.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.BtnRemoveSite.Image = ((Image)(resources.GetObject("BtnRemoveSite.Image")));
			this.BtnRemoveSite.ImageAlign = ContentAlignment.TopLeft;
			this.BtnRemoveSite.Location = new Point(471, 174);
			this.BtnRemoveSite.Name = "BtnRemoveSite";
			this.BtnRemoveSite.Size = new Size(80, 45);
			this.BtnRemoveSite.TabIndex = 15;
			this.BtnRemoveSite.TabStop = false;
			this.BtnRemoveSite.Text = resources.GetString("BtnRemoveSite.Text");
			this.BtnRemoveSite.TextImageRelation = TextImageRelation.ImageAboveText;
			this.BtnRemoveSite.UseVisualStyleBackColor = true;
			// 
			// BtnAddSite
			// 
			this.BtnAddSite.BackColor = SystemColors.Control;
			this.BtnAddSite.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.BtnAddSite.Image = ((Image)(resources.GetObject("BtnAddSite.Image")));
			this.BtnAddSite.ImageAlign = ContentAlignment.TopLeft;
			this.BtnAddSite.Location = new Point(471, 123);
			this.BtnAddSite.Name = "BtnAddSite";
			this.BtnAddSite.Size = new Size(80, 45);
			this.BtnAddSite.TabIndex = 14;
			this.BtnAddSite.Text = resources.GetString("BtnAddSite.Text");
			this.BtnAddSite.TextImageRelation = TextImageRelation.ImageAboveText;
			this.BtnAddSite.UseVisualStyleBackColor = false;
			// 
			// LblNetRemote
			// 
			this.LblNetRemote.AutoSize = true;
			this.LblNetRemote.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.LblNetRemote.Location = new Point(281, 9);
			this.LblNetRemote.Name = "LblNetRemote";
			this.LblNetRemote.Size = new Size(84, 22);
			this.LblNetRemote.TabIndex = 13;
			this.LblNetRemote.Text = resources.GetString("LblNetRemote.Text");
			// 
			// LstNetRemote
			// 
			this.LstNetRemote.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.LstNetRemote.FormattingEnabled = true;
			this.LstNetRemote.ItemHeight = 20;
			this.LstNetRemote.Location = new Point(285, 35);
			this.LstNetRemote.Name = "LstNetRemote";
			this.LstNetRemote.Size = new Size(180, 184);
			this.LstNetRemote.TabIndex = 12;
			// 
			// LblNetLocal
			// 
			this.LblNetLocal.AutoSize = true;
			this.LblNetLocal.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.LblNetLocal.Location = new Point(85, 9);
			this.LblNetLocal.Name = "LblNetLocal";
			this.LblNetLocal.Size = new Size(75, 22);
			this.LblNetLocal.TabIndex = 10;
			this.LblNetLocal.Text = resources.GetString("LblNetLocal.Text");
			// 
			// LstNetLocal
			// 
			this.LstNetLocal.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.LstNetLocal.FormattingEnabled = true;
			this.LstNetLocal.ItemHeight = 20;
			this.LstNetLocal.Location = new Point(89, 35);
			this.LstNetLocal.Name = "LstNetLocal";
			this.LstNetLocal.Size = new Size(180, 184);
			this.LstNetLocal.TabIndex = 9;
			// 
			// TabVersion
			// 
			this.TabVersion.Controls.Add(this.GroupBox1);
			this.TabVersion.Location = new Point(4, 34);
			this.TabVersion.Name = "TabVersion";
			this.TabVersion.Size = new Size(554, 222);
			this.TabVersion.TabIndex = 2;
			this.TabVersion.Text = resources.GetString("TabVersion.Text");
			this.TabVersion.UseVisualStyleBackColor = true;
			this.TabVersion.Enter += new System.EventHandler(this.TabVersion_Enter);
			// 
			// GroupBox1
			// 
			this.GroupBox1.BackColor = Color.White;
			this.GroupBox1.Controls.Add(this.PictureBox1);
			this.GroupBox1.Controls.Add(this.LblVersion);
			this.GroupBox1.Controls.Add(this.LblLicense);
			this.GroupBox1.Location = new Point(10, 10);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new Size(534, 202);
			this.GroupBox1.TabIndex = 11;
			this.GroupBox1.TabStop = false;
			// 
			// PictureBox1
			// 
			this.PictureBox1.Image = ((Image)(resources.GetObject("PictureBox1.Image")));
			this.PictureBox1.Location = new Point(10, 25);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new Size(118, 31);
			this.PictureBox1.TabIndex = 12;
			this.PictureBox1.TabStop = false;
			// 
			// LblVersion
			// 
			this.LblVersion.AutoSize = true;
			this.LblVersion.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.LblVersion.Location = new Point(6, 60);
			this.LblVersion.Name = "LblVersion";
			// 
			// LblLicense
			// 
			this.LblLicense.Location = new Point(7, 90);
			this.LblLicense.Name = "LblLicense";
			this.LblLicense.Size = new Size(190, 42);
			this.LblLicense.TabIndex = 0;
			this.LblLicense.Text = "GNU General Public License v3\r\nMarco Verdi 2006-2013 ©\r\nhttp://www.tillsoftware.example";
			// 
			// SettingForm
			// 
			this.components = new System.ComponentModel.Container();
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(561, 260);
			this.Controls.Add(this.TabImpo);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Top = 70;
			this.Left = 232;
			this.Text = resources.GetString("SettingForm.Text");
			this.Load += new System.EventHandler(this.SettingForm_Load);
			this.TabImpo.ResumeLayout(false);
			this.TabUsers.ResumeLayout(false);
			this.TabUsers.PerformLayout();
			this.TabPermessi.ResumeLayout(false);
			this.TabPermessi.PerformLayout();
			this.TabMulti.ResumeLayout(false);
			this.TabMulti.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			this.TabVersion.ResumeLayout(false);
			this.TabVersion.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

	}
}
