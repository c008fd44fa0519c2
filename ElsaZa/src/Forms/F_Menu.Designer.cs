namespace ElsaZa.Forms
{
    partial class F_Menu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.xMenu = new System.Windows.Forms.MenuStrip();
            this.xMnuCommandes = new System.Windows.Forms.ToolStripMenuItem();
            this.xMnuFactures = new System.Windows.Forms.ToolStripMenuItem();
            this.xMnuClients = new System.Windows.Forms.ToolStripMenuItem();
            this.xProgressBar = new System.Windows.Forms.ProgressBar();
            this.xMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // xMenu
            // 
            this.xMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.xMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xMnuCommandes,
            this.xMnuFactures,
            this.xMnuClients});
            this.xMenu.Location = new System.Drawing.Point(0, 0);
            this.xMenu.Name = "xMenu";
            this.xMenu.Size = new System.Drawing.Size(1000, 28);
            this.xMenu.TabIndex = 0;
            // 
            // xMnuCommandes
            // 
            this.xMnuCommandes.Name = "xMnuCommandes";
            this.xMnuCommandes.Text = "Commandes";
            this.xMnuCommandes.Click += new System.EventHandler(this.xMnuCommandes_Click);
            // 
            // xMnuFactures
            // 
            this.xMnuFactures.Name = "xMnuFactures";
            this.xMnuFactures.Text = "Factures";
            this.xMnuFactures.Click += new System.EventHandler(this.xMnuFactures_Click);
            // 
            // xMnuClients
            // 
            this.xMnuClients.Name = "xMnuClients";
            this.xMnuClients.Text = "Clients";
            this.xMnuClients.Click += new System.EventHandler(this.xMnuClients_Click);
            // 
            // xProgressBar
            // 
            this.xProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xProgressBar.Location = new System.Drawing.Point(0, 638);
            this.xProgressBar.Name = "xProgressBar";
            this.xProgressBar.Size = new System.Drawing.Size(1000, 12);
            this.xProgressBar.TabIndex = 1;
            // 
            // F_Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.xProgressBar);
            this.Controls.Add(this.xMenu);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.xMenu;
            this.Name = "F_Menu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ElsaZa";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.xMenu.ResumeLayout(false);
            this.xMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip xMenu;
        private System.Windows.Forms.ToolStripMenuItem xMnuCommandes;
        private System.Windows.Forms.ToolStripMenuItem xMnuFactures;
        private System.Windows.Forms.ToolStripMenuItem xMnuClients;
        private System.Windows.Forms.ProgressBar xProgressBar;
    }
}
