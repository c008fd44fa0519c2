namespace ElsaZa.Forms
{
    partial class F_Bonde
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
            this.label1 = new System.Windows.Forms.Label();
            this.xLblClient = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.xDtpDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.xTxtSujet = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.xTxtRemarque = new System.Windows.Forms.TextBox();
            this.dgvLignes = new System.Windows.Forms.DataGridView();
            this.ColIdPrdCmd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColProduit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColQteCmd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColQteLivrer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xBtnEnregistrer = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLignes)).BeginInit();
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
            this.mHeader1.Size = new System.Drawing.Size(800, 50);
            this.mHeader1.TabIndex = 0;
            this.mHeader1.Title = "Bon de livraison";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.xLblClient);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.xDtpDate);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.xTxtSujet);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.xTxtRemarque);
            this.panel1.Controls.Add(this.dgvLignes);
            this.panel1.Controls.Add(this.xBtnEnregistrer);
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.panel1.Location = new System.Drawing.Point(6, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(788, 484);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Text = "Client";
            // 
            // xLblClient
            // 
            this.xLblClient.AutoSize = true;
            this.xLblClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.xLblClient.Location = new System.Drawing.Point(100, 14);
            this.xLblClient.Name = "xLblClient";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(410, 14);
            this.label2.Name = "label2";
            this.label2.Text = "Date";
            // 
            // xDtpDate
            // 
            this.xDtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.xDtpDate.Location = new System.Drawing.Point(460, 10);
            this.xDtpDate.Name = "xDtpDate";
            this.xDtpDate.Size = new System.Drawing.Size(150, 22);
            this.xDtpDate.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 46);
            this.label3.Name = "label3";
            this.label3.Text = "Sujet";
            // 
            // xTxtSujet
            // 
            this.xTxtSujet.Location = new System.Drawing.Point(100, 42);
            this.xTxtSujet.Name = "xTxtSujet";
            this.xTxtSujet.Size = new System.Drawing.Size(510, 22);
            this.xTxtSujet.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 76);
            this.label4.Name = "label4";
            this.label4.Text = "Remarque";
            // 
            // xTxtRemarque
            // 
            this.xTxtRemarque.Location = new System.Drawing.Point(100, 72);
            this.xTxtRemarque.Multiline = true;
            this.xTxtRemarque.Name = "xTxtRemarque";
            this.xTxtRemarque.Size = new System.Drawing.Size(510, 40);
            this.xTxtRemarque.TabIndex = 2;
            // 
            // dgvLignes
            // 
            this.dgvLignes.AllowUserToAddRows = false;
            this.dgvLignes.AllowUserToDeleteRows = false;
            this.dgvLignes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvLignes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLignes.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvLignes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIdPrdCmd,
            this.ColProduit,
            this.ColQteCmd,
            this.ColQteLivrer});
            this.dgvLignes.Location = new System.Drawing.Point(10, 125);
            this.dgvLignes.Name = "dgvLignes";
            this.dgvLignes.RowHeadersVisible = false;
            this.dgvLignes.Size = new System.Drawing.Size(765, 300);
            this.dgvLignes.TabIndex = 3;
            // 
            // ColIdPrdCmd
            // 
            this.ColIdPrdCmd.Name = "ColIdPrdCmd";
            this.ColIdPrdCmd.Visible = false;
            // 
            // ColProduit
            // 
            this.ColProduit.FillWeight = 200F;
            this.ColProduit.HeaderText = "Produit";
            this.ColProduit.Name = "ColProduit";
            this.ColProduit.ReadOnly = true;
            // 
            // ColQteCmd
            // 
            this.ColQteCmd.HeaderText = "Qté commandée";
            this.ColQteCmd.Name = "ColQteCmd";
            this.ColQteCmd.ReadOnly = true;
            // 
            // ColQteLivrer
            // 
            this.ColQteLivrer.HeaderText = "Qté à livrer";
            this.ColQteLivrer.Name = "ColQteLivrer";
            // 
            // xBtnEnregistrer
            // 
            this.xBtnEnregistrer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.xBtnEnregistrer.BackColor = System.Drawing.SystemColors.Highlight;
            this.xBtnEnregistrer.FlatAppearance.BorderSize = 0;
            this.xBtnEnregistrer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xBtnEnregistrer.ForeColor = System.Drawing.Color.White;
            this.xBtnEnregistrer.Location = new System.Drawing.Point(625, 438);
            this.xBtnEnregistrer.Name = "xBtnEnregistrer";
            this.xBtnEnregistrer.Size = new System.Drawing.Size(150, 32);
            this.xBtnEnregistrer.TabIndex = 4;
            this.xBtnEnregistrer.Text = "Enregistrer";
            this.xBtnEnregistrer.UseVisualStyleBackColor = false;
            this.xBtnEnregistrer.Click += new System.EventHandler(this.xBtnEnregistrer_Click);
            // 
            // F_Bonde
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(8, 140, 255);
            this.ClientSize = new System.Drawing.Size(800, 540);
            this.ControlBox = false;
            this.Controls.Add(this.mHeader1);
            this.Controls.Add(this.panel1);
            this.Name = "F_Bonde";
            this.Text = "Bon de livraison";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_Bonde_FormClosed);
            this.Load += new System.EventHandler(this.F_Bonde_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLignes)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private ElsaZa.ControlUser.mHeader mHeader1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label xLblClient;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker xDtpDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox xTxtSujet;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox xTxtRemarque;
        private System.Windows.Forms.DataGridView dgvLignes;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIdPrdCmd;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColProduit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColQteCmd;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColQteLivrer;
        private System.Windows.Forms.Button xBtnEnregistrer;
    }
}
