using BELRADOR.MT5Bridge.Manager.Properties;

namespace BELRADOR.MT5Bridge.Manager.Views {
	partial class LogViewBase {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._copyContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._findContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._findNextContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._refreshContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this._autoresizeColumnsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._headerPanel.SuspendLayout();
			this._contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// _contextMenuStrip
			// 
			this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._copyContextMenuItem,
            this._findContextMenuItem,
            this._findNextContextMenuItem,
            this._refreshContextMenuItem,
            this._toolStripSeparator1,
            this._autoresizeColumnsContextMenuItem});
			this._contextMenuStrip.Name = "_contextMenuStrip";
			this._contextMenuStrip.Size = new System.Drawing.Size(181, 120);
			// 
			// _copyContextMenuItem
			// 
			this._copyContextMenuItem.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.copy;
			this._copyContextMenuItem.Name = "_copyContextMenuItem";
			this._copyContextMenuItem.Size = new System.Drawing.Size(180, 22);
			this._copyContextMenuItem.Text = "Copy";
			this._copyContextMenuItem.Click += new System.EventHandler(this.Copy_Click);
			// 
			// _findContextMenuItem
			// 
			this._findContextMenuItem.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.find;
			this._findContextMenuItem.Name = "_findContextMenuItem";
			this._findContextMenuItem.Size = new System.Drawing.Size(180, 22);
			this._findContextMenuItem.Text = "Find...";
			this._findContextMenuItem.Click += new System.EventHandler(this.Find_Click);
			// 
			// _findNextContextMenuItem
			// 
			this._findNextContextMenuItem.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.find_next;
			this._findNextContextMenuItem.Name = "_findNextContextMenuItem";
			this._findNextContextMenuItem.Size = new System.Drawing.Size(180, 22);
			this._findNextContextMenuItem.Text = "Find Next";
			this._findNextContextMenuItem.Click += new System.EventHandler(this.FindNext_Click);
			// 
			// _refreshContextMenuItem
			// 
			this._refreshContextMenuItem.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.refresh;
			this._refreshContextMenuItem.Name = "_refreshContextMenuItem";
			this._refreshContextMenuItem.Size = new System.Drawing.Size(180, 22);
			this._refreshContextMenuItem.Text = "Refresh";
			this._refreshContextMenuItem.Click += new System.EventHandler(this.Refresh_Click);
			// 
			// _toolStripSeparator1
			// 
			this._toolStripSeparator1.Name = "_toolStripSeparator1";
			this._toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
			// 
			// _autoresizeColumnsContextMenuItem
			// 
			this._autoresizeColumnsContextMenuItem.Name = "_autoresizeColumnsContextMenuItem";
			this._autoresizeColumnsContextMenuItem.Size = new System.Drawing.Size(180, 22);
			this._autoresizeColumnsContextMenuItem.Text = "Autoresize Columns";
			this._autoresizeColumnsContextMenuItem.Click += new System.EventHandler(this.AutoresizeColumns_Click);
			// 
			// _copyMenuItem
			// 
			this._copyMenuItem.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.copy;
			this._copyMenuItem.Name = "_copyMenuItem";
			this._copyMenuItem.Size = new System.Drawing.Size(178, 22);
			this._copyMenuItem.Text = "Copy";
			this._copyMenuItem.Click += new System.EventHandler(this.Copy_Click);
			// 
			// LogViewBase
			// 
			this.Name = "LogViewBase";
			this.Controls.SetChildIndex(this._headerPanel, 0);
			this._headerPanel.ResumeLayout(false);
			this._headerPanel.PerformLayout();
			this._contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem _copyContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _findContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _findNextContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _refreshContextMenuItem;
		private System.Windows.Forms.ToolStripSeparator _toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem _autoresizeColumnsContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _copyMenuItem;

	}
}
