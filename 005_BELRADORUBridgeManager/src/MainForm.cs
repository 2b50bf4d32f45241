/*
 * Hosts two bridge manager forms, one per platform, inside a single top-level window and shows
 * only the one that matches the current Platform. The constructor embeds both forms as child
 * controls and swaps their connect, disconnect, exit and about menu and toolbar entries for items
 * wired to this form's handlers. It then restores the saved platform. When the window first
 * appears, the login dialog opens, and the chosen platform's form does the actual connect or
 * disconnect. Its Connected and Disconnected events drive the window title and which commands are
 * enabled. UpdateMenuAndToolBars must run before UpdateControls, because the button and item
 * fields it uses are only assigned there.
 */
using System;
using System.Windows.Forms;

using BELRADOR.UBridge.Manager.Enums;
using BELRADOR.UBridge.Manager.Forms;

using FBridgeMainForm = BELRADOR.FreedomBridge.Manager.MainForm;
using MBridgeMainForm = BELRADOR.MT5Bridge.Manager.MainForm;

using UBridgeManager = BELRADOR.UBridge.Manager.Properties;

namespace BELRADOR.UBridge.Manager
{
	public class MainForm : Form
	{
		/// <summary>
		/// Backing field for Platform; read through the property so the visible embedded form and
		/// this value stay in step.
		/// </summary>
		private Platform _platform;
		private FBridgeMainForm _mt4MainForm;
		private MBridgeMainForm _mt5MainForm;
		/// <summary>
		/// Login captured from the dialog before connecting, so OnConnected can put it at the front
		/// of the window title.
		/// </summary>
		private string _userName;
		private System.ComponentModel.IContainer components;

		public MainForm()
		{
			InitializeComponent();

			// The embedded form's own connection prompt is switched off so that login goes only
			// through this host's LoginForm.
			_mt4MainForm = new FBridgeMainForm();
			_mt4MainForm.ShowConnectionForm = false;
			_mt4MainForm.Disconnected += OnDisconnected;
			// The MT4 event carries its demo flag inside its event args, so a lambda unwraps it;
			// the MT5 event below already matches OnConnected's signature.
			_mt4MainForm.Connected += (s, e) => OnConnected(s, e.IsDemoReadOnly);
			_mt4MainForm.FormBorderStyle = FormBorderStyle.None;
			// TopLevel must be false before a Form can be added to another form's Controls
			// collection; Dock Fill lets whichever form is visible take up the whole client area.
			_mt4MainForm.TopLevel = false;
			_mt4MainForm.Dock = DockStyle.Fill;
			Controls.Add(_mt4MainForm);

			_mt5MainForm = new MBridgeMainForm();
			_mt5MainForm.ShowLoginForm = false;
			_mt5MainForm.Disconnected += OnDisconnected;
			_mt5MainForm.Connected += OnConnected;
			_mt5MainForm.FormBorderStyle = FormBorderStyle.None;
			_mt5MainForm.TopLevel = false;
			_mt5MainForm.Dock = DockStyle.Fill;
			Controls.Add(_mt5MainForm);

			// Creates the host-owned buttons and menu items; UpdateControls below would hit null
			// fields if this call came later.
			UpdateMenuAndToolBars();

			// The stored int is cast straight to the enum; any value that maps to neither platform
			// makes the setter throw, and the constructor fails.
			Platform = (Platform)UBridgeManager.Settings.Default.Platform;
			UpdateControls(false);
		}

		/// <summary>
		/// Setting this property also switches the visible embedded form: it hides the other
		/// platform's form and shows this one's, and checks Visible first to avoid redundant Hide
		/// and Show calls.
		/// </summary>
		private Platform Platform
		{
			get { return _platform; }
			set 
			{
				_platform = value;
				switch (_platform)
				{
					case Platform.MetaTrader4:
						if (_mt5MainForm.Visible)
							_mt5MainForm.Hide();
						if (!_mt4MainForm.Visible)
							_mt4MainForm.Show();
						break;
					case Platform.MetaTrader5:
						if (_mt4MainForm.Visible)
							_mt4MainForm.Hide();
						if (!_mt5MainForm.Visible)
							_mt5MainForm.Show();
						break;
					default: throw new NotSupportedException();
				}
			}
		}

		#region Menu and Tool Strip Code

		private ToolStripMenuItem _mt4ConnectItem;
		private ToolStripMenuItem _mt4DisconnectItem;
		private ToolStripMenuItem _mt4AboutItem;
		private ToolStripMenuItem _mt4ExitItem;
		private ToolStripButton _mt4ConnectBtn;
		private ToolStripButton _mt4DisconnectBtn;
		private ToolStripButton _mt4AboutBtn;

		private ToolStripMenuItem _mt5ConnectItem;
		private ToolStripMenuItem _mt5DisconnectItem;
		private ToolStripMenuItem _mt5AboutItem;
		private ToolStripMenuItem _mt5ExitItem;
		private ToolStripButton _mt5ConnectBtn;
		private ToolStripButton _mt5DisconnectBtn;
		private ToolStripButton _mt5AboutBtn;

		/// <summary>
		/// Swaps entries at fixed indices in the embedded forms' own strips: connect and disconnect
		/// at toolbar slots 0 and 1, about as the last toolbar item, and exit and about in the
		/// menus. Each RemoveAt followed by Insert at the same index keeps the new item in the old
		/// item's place. The indices (File item 9 for MT4 and item 4 for MT5, Help menu 3 for MT4
		/// and menu 2 for MT5) depend on the layout of each embedded form.
		/// </summary>
		private void UpdateMenuAndToolBars()
		{
			_mt4MainForm.MainToolStrip.Items.RemoveAt(0);
			_mt4MainForm.MainToolStrip.Items.Insert(0, _mt4ConnectBtn = new ToolStripButton()
			{
				DisplayStyle = ToolStripItemDisplayStyle.Image,
				Image = Properties.Resources.connect,
				ImageTransparentColor = System.Drawing.Color.Magenta,
				Name = "btnConnect",
				Size = new System.Drawing.Size(23, 22),
				Text = "Connect..."
			});
			_mt4ConnectBtn.Click += new EventHandler(connectToolStripMenuItem_Click);

			_mt4MainForm.MainToolStrip.Items.RemoveAt(1);
			_mt4MainForm.MainToolStrip.Items.Insert(1, _mt4DisconnectBtn = new ToolStripButton()
			{
				DisplayStyle = ToolStripItemDisplayStyle.Image,
				Image = Properties.Resources.disconnect,
				ImageTransparentColor = System.Drawing.Color.Magenta,
				Name = "btnDisconnect",
				Size = new System.Drawing.Size(23, 22),
				Text = "Disconnect"
			});
			_mt4DisconnectBtn.Click += new EventHandler(disconnectToolStripMenuItem_Click);

			// Removing the last item and then calling Add puts the replacement back at the end,
			// whatever the item count is.
			_mt4MainForm.MainToolStrip.Items.RemoveAt(_mt4MainForm.MainToolStrip.Items.Count - 1);
			_mt4MainForm.MainToolStrip.Items.Add(_mt4AboutBtn = new ToolStripButton()
			{
				DisplayStyle = ToolStripItemDisplayStyle.Image,
				Image = Properties.Resources.application,
				ImageTransparentColor = System.Drawing.Color.Magenta,
				Name = "btnAbout",
				Size = new System.Drawing.Size(23, 22),
				Text = "About..."
			});
			_mt4AboutBtn.Click += new EventHandler(aboutToolStripMenuItem_Click);

			((ToolStripMenuItem)_mt4MainForm.MainMenuStrip.Items[0]).DropDownItems.RemoveAt(0);
			((ToolStripMenuItem)_mt4MainForm.MainMenuStrip.Items[0]).DropDownItems.Insert(0, _mt4ConnectItem = new ToolStripMenuItem()
			{
				Image = Properties.Resources.connect,
				Name = "connectToolStripMenuItem",
				Size = new System.Drawing.Size(133, 22),
				Text = "Connect..."
			});
			_mt4ConnectItem.Click += new EventHandler(connectToolStripMenuItem_Click);

			((ToolStripMenuItem)_mt4MainForm.MainMenuStrip.Items[0]).DropDownItems.RemoveAt(1);
			((ToolStripMenuItem)_mt4MainForm.MainMenuStrip.Items[0]).DropDownItems.Insert(1, _mt4DisconnectItem = new ToolStripMenuItem()
			{
				Image = Properties.Resources.disconnect,
				Name = "disconnectToolStripMenuItem",
				Size = new System.Drawing.Size(133, 22),
				Text = "Disconnect"
			});
			_mt4DisconnectItem.Click += new EventHandler(disconnectToolStripMenuItem_Click);

			((ToolStripMenuItem)_mt4MainForm.MainMenuStrip.Items[0]).DropDownItems.RemoveAt(9);
			((ToolStripMenuItem)_mt4MainForm.MainMenuStrip.Items[0]).DropDownItems.Insert(9, _mt4ExitItem = new ToolStripMenuItem()
			{
				Image = Properties.Resources.door_open,
				Name = "exitToolStripMenuItem",
				Size = new System.Drawing.Size(23, 22),
				Text = "Exit"
			});
			_mt4ExitItem.Click += new EventHandler(exitToolStripMenuItem_Click);

			((ToolStripMenuItem)_mt4MainForm.MainMenuStrip.Items[3]).DropDownItems.RemoveAt(0);
			((ToolStripMenuItem)_mt4MainForm.MainMenuStrip.Items[3]).DropDownItems.Insert(0, _mt4AboutItem = new ToolStripMenuItem()
			{
				Image = Properties.Resources.application,
				Name = "aboutToolStripMenuItem",
				Size = new System.Drawing.Size(133, 22),
				Text = "About..."
			});
			_mt4AboutItem.Click += new EventHandler(aboutToolStripMenuItem_Click);

			_mt5MainForm.MainToolStrip.Items.RemoveAt(0);
			_mt5MainForm.MainToolStrip.Items.Insert(0, _mt5ConnectBtn = new ToolStripButton()
			{
				DisplayStyle = ToolStripItemDisplayStyle.Image,
				Image = Properties.Resources.connect,
				ImageTransparentColor = System.Drawing.Color.Magenta,
				Name = "btnConnect",
				Size = new System.Drawing.Size(23, 22),
				Text = "Connect..."
			});
			_mt5ConnectBtn.Click += new EventHandler(connectToolStripMenuItem_Click);

			_mt5MainForm.MainToolStrip.Items.RemoveAt(1);
			_mt5MainForm.MainToolStrip.Items.Insert(1, _mt5DisconnectBtn = new ToolStripButton()
			{
				DisplayStyle = ToolStripItemDisplayStyle.Image,
				Image = Properties.Resources.disconnect,
				ImageTransparentColor = System.Drawing.Color.Magenta,
				Name = "btnDisconnect",
				Size = new System.Drawing.Size(23, 22),
				Text = "Disconnect"
			});
			_mt5DisconnectBtn.Click += new EventHandler(disconnectToolStripMenuItem_Click);

			_mt5MainForm.MainToolStrip.Items.RemoveAt(_mt5MainForm.MainToolStrip.Items.Count - 1);
			_mt5MainForm.MainToolStrip.Items.Add(_mt5AboutBtn = new ToolStripButton()
			{
				DisplayStyle = ToolStripItemDisplayStyle.Image,
				Image = Properties.Resources.application,
				ImageTransparentColor = System.Drawing.Color.Magenta,
				Name = "btnAbout",
				Size = new System.Drawing.Size(23, 22),
				Text = "About..."
			});
			_mt5AboutBtn.Click += new EventHandler(aboutToolStripMenuItem_Click);

			((ToolStripMenuItem)_mt5MainForm.MainMenuStrip.Items[0]).DropDownItems.RemoveAt(0);
			((ToolStripMenuItem)_mt5MainForm.MainMenuStrip.Items[0]).DropDownItems.Insert(0, _mt5ConnectItem = new ToolStripMenuItem()
			{
				Image = Properties.Resources.connect,
				Name = "connectToolStripMenuItem",
				Size = new System.Drawing.Size(133, 22),
				Text = "Connect..."
			});
			_mt5ConnectItem.Click += new EventHandler(connectToolStripMenuItem_Click);

			((ToolStripMenuItem)_mt5MainForm.MainMenuStrip.Items[0]).DropDownItems.RemoveAt(1);
			((ToolStripMenuItem)_mt5MainForm.MainMenuStrip.Items[0]).DropDownItems.Insert(1, _mt5DisconnectItem = new ToolStripMenuItem()
			{
				Image = Properties.Resources.disconnect,
				Name = "disconnectToolStripMenuItem",
				Size = new System.Drawing.Size(133, 22),
				Text = "Disconnect"
			});
			_mt5DisconnectItem.Click += new EventHandler(disconnectToolStripMenuItem_Click);

			((ToolStripMenuItem)_mt5MainForm.MainMenuStrip.Items[0]).DropDownItems.RemoveAt(4);
			((ToolStripMenuItem)_mt5MainForm.MainMenuStrip.Items[0]).DropDownItems.Insert(4, _mt5ExitItem = new ToolStripMenuItem()
			{
				Image = Properties.Resources.door_open,
				Name = "exitToolStripMenuItem",
				Size = new System.Drawing.Size(23, 22),
				Text = "Exit"
			});
			_mt5ExitItem.Click += new EventHandler(exitToolStripMenuItem_Click);

			((ToolStripMenuItem)_mt5MainForm.MainMenuStrip.Items[2]).DropDownItems.RemoveAt(0);
			((ToolStripMenuItem)_mt5MainForm.MainMenuStrip.Items[2]).DropDownItems.Insert(0, _mt5AboutItem = new ToolStripMenuItem()
			{
				Image = Properties.Resources.application,
				Name = "aboutToolStripMenuItem",
				Size = new System.Drawing.Size(133, 22),
				Text = "About..."
			});
			_mt5AboutItem.Click += new EventHandler(aboutToolStripMenuItem_Click);
		}

		/// <summary>
		/// Takes back the decoration OnConnected added. Example: "bob - uBridge Manager [DEMO -
		/// READ ONLY !!!]" finds the first " - " at index 3, keeps the text from index 6 on, then
		/// cuts off the demo suffix, which leaves "uBridge Manager".
		/// </summary>
		private void OnDisconnected(object sender, EventArgs e)
		{
			// Because IndexOf finds the first match, the " - " inside the demo suffix is not the
			// one used while the user-name prefix is still there.
			var dashIndex = Text.IndexOf(" - ");
			if (dashIndex > 0)
			{
				dashIndex += 3;
				Text = Text.Substring(dashIndex, Text.Length - dashIndex);
			}
			var demoIndex = Text.IndexOf(" [DEMO - READ ONLY !!!]");
			if (demoIndex > -1)
				Text = Text.Substring(0, demoIndex);
			UpdateControls(false);
		}

		/// <summary>
		/// Prefixes the title with the login and adds the demo marker when the connection is
		/// read-only, then enables only the Disconnect commands.
		/// </summary>
		private void OnConnected(object sender, bool demoReadOnly)
		{
			Text = string.Format("{0} - {1}", _userName, Text);
			if (demoReadOnly)
				Text += " [DEMO - READ ONLY !!!]";
			UpdateControls(true);
		}

		private void connectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The same dialog instance is reused on every retry, so the host, login and platform
			// the user typed stay filled in after a failed attempt.
			using (var dialog = new LoginForm())
			{
				dialog.Platform = (Platform)UBridgeManager.Settings.Default.Platform;
				dialog.Host = UBridgeManager.Settings.Default.Server;
				dialog.Login = UBridgeManager.Settings.Default.Login;
				bool success;
				// Loops until a connect succeeds; Cancel returns at once without saving settings.
				do
				{
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						_userName = dialog.Login;
						// Switches the visible form before connecting, so the form doing the
						// connect is the one shown.
						Platform = dialog.Platform;
						success = false;
						switch (Platform)
						{
							case Platform.MetaTrader4:
								success = _mt4MainForm.ExternalConnect(dialog.Host, dialog.Login, dialog.Password);
								break;
							case Platform.MetaTrader5:
								success = _mt5MainForm.ExternalConnect(dialog.Host, dialog.Login, dialog.Password);
								break;
							default: throw new NotSupportedException();
						}
					}
					else return;
				} while (!success);
				// Settings are saved only after a successful connect, and any failure while saving
				// is ignored, so the connection stays up.
				try
				{
					UBridgeManager.Settings.Default.Platform = (int)dialog.Platform;
					UBridgeManager.Settings.Default.Server = dialog.Host;
					// The "superadmin" login is never stored as the remembered login; the platform
					// and server are still saved.
					if (dialog.Login != "superadmin")
						UBridgeManager.Settings.Default.Login = dialog.Login;
					UBridgeManager.Settings.Default.Save();
				}
				catch { }
			}
		}

		/// <summary>
		/// Sends the disconnect to whichever form is active; title and button state are reset
		/// through its Disconnected event, not here.
		/// </summary>
		private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (Platform)
			{
				case Platform.MetaTrader4:
					_mt4MainForm.ExternalDisconnect();
					break;
				case Platform.MetaTrader5:
					_mt5MainForm.ExternalDisconnect();
					break;
				default: throw new NotSupportedException();
			}
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (var dialog = new AboutBox())
				dialog.ShowDialog();
		}

		/// <summary>
		/// Opens the login flow as soon as the window is first displayed, so the dialog has a
		/// visible owner behind it.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			connectToolStripMenuItem_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Closing depends on the active form's ExternalDisconnect: a false result cancels the
		/// close. The base call comes afterwards, so FormClosing subscribers see the Cancel value
		/// already decided.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			switch (Platform)
			{
				case Platform.MetaTrader4:
					e.Cancel = !_mt4MainForm.ExternalDisconnect();
					break;
				case Platform.MetaTrader5:
					e.Cancel = !_mt5MainForm.ExternalDisconnect();
					break;
				default: throw new NotSupportedException();
			}
			base.OnFormClosing(e);
		}

		/// <summary>
		/// Both platforms' buttons and items are set together, so the state stays correct after the
		/// user switches platform in the login dialog.
		/// </summary>
		private void UpdateControls(bool connected)
		{
			_mt4ConnectBtn.Enabled = _mt4ConnectItem.Enabled = _mt5ConnectBtn.Enabled = _mt5ConnectItem.Enabled = !connected;
			_mt4DisconnectBtn.Enabled = _mt4DisconnectItem.Enabled = _mt5DisconnectBtn.Enabled = _mt5DisconnectItem.Enabled = connected;
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The title "uBridge Manager" set here is the base text that OnConnected wraps and
		/// OnDisconnected restores.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			SuspendLayout();
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1264, 681);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			Name = "MainForm";
			Text = "uBridge Manager";
			ResumeLayout(false);
		}
	}
}
