namespace ElsaZa.Forms
{
    partial class F_Autre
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
            this.mHeader1 = new ElsaZa.ControlUser.mHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xTxtType = new System.Windows.Forms.TextBox();
            this.xBtnAjouter = new System.Windows.Forms.Button();
            this.xLstTypes = new System.Windows.Forms.ListBox();
            this.xBtnSupprimer = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mHeader1
            // 
            this.mHeader1.BackColor = System.Drawing.Color.FromArgb(8, 140, 255);
            this.mHeader1.CloseBox = true;
            this.mHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mHeader1.Location = new System.Drawing.Point(0, 0);
            this.mHeader1.mForm = this;
            this.mHeader1.Name = "mHeader1";
            this.mHeader1.Size = new System.Drawing.Size(360, 50);
            this.mHeader1.TabIndex = 0;
            this.mHeader1.Title = "Types de payement";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.xTxtType);
            this.panel1.Controls.Add(this.xBtnAjouter);
            this.panel1.Controls.Add(this.xLstTypes);
            this.panel1.Controls.Add(this.xBtnSupprimer);
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.panel1.Location = new System.Drawing.Point(5, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 325);
            this.panel1.TabIndex = 1;
            // 
            // xTxtType
            // 
            this.xTxtType.Location = new System.Drawing.Point(10, 12);
            this.xTxtType.Name = "xTxtType";
            this.xTxtType.Size = new System.Drawing.Size(210, 22);
            this.xTxtType.TabIndex = 0;
            // 
            // xBtnAjouter
            // 
            this.xBtnAjouter.BackColor = System.Drawing.SystemColors.Highlight;
            this.xBtnAjouter.FlatAppearance.BorderSize = 0;
            this.xBtnAjouter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xBtnAjouter.ForeColor = System.Drawing.Color.White;
            this.xBtnAjouter.Location = new System.Drawing.Point(230, 10);
            this.xBtnAjouter.Name = "xBtnAjouter";
            this.xBtnAjouter.Size = new System.Drawing.Size(110, 28);
            this.xBtnAjouter.TabIndex = 1;
            this.xBtnAjouter.Text = "Ajouter";
            this.xBtnAjouter.UseVisualStyleBackColor = false;
            this.xBtnAjouter.Click += new System.EventHandler(this.xBtnAjouter_Click);
            // 
            // xLstTypes
            // 
            this.xLstTypes.Location = new System.Drawing.Point(10, 48);
            this.xLstTypes.Name = "xLstTypes";
            this.xLstTypes.Size = new System.Drawing.Size(330, 220);
            this.xLstTypes.TabIndex = 2;
            // 
            // xBtnSupprimer
            // 
            this.xBtnSupprimer.BackColor = System.Drawing.Color.Orange;
            this.xBtnSupprimer.FlatAppearance.BorderSize = 0;
            this.xBtnSupprimer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xBtnSupprimer.ForeColor = System.Drawing.Color.White;
            this.xBtnSupprimer.Location = new System.Drawing.Point(230, 282);
            this.xBtnSupprimer.Name = "xBtnSupprimer";
            this.xBtnSupprimer.Size = new System.Drawing.Size(110, 30);
            this.xBtnSupprimer.TabIndex = 3;
            this.xBtnSupprimer.Text = "Supprimer";
            this.xBtnSupprimer.UseVisualStyleBackColor = false;
            this.xBtnSupprimer.Click += new System.EventHandler(this.xBtnSupprimer_Click);
            // 
            // F_Autre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(8, 140, 255);
            this.ClientSize = new System.Drawing.Size(360, 380);
            this.Controls.Add(this.mHeader1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "F_Autre";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Types de payement";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_Autre_FormClosed);
            this.Load += new System.EventHandler(this.F_Autre_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private ElsaZa.ControlUser.mHeader mHeader1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox xTxtType;
        private System.Windows.Forms.Button xBtnAjouter;
        private System.Windows.Forms.ListBox xLstTypes;
        private System.Windows.Forms.Button xBtnSupprimer;
    }
}
