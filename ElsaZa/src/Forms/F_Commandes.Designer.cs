namespace ElsaZa.Forms
{
    partial class F_Commandes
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
            this.xCmbClient = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.xDtpDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.xTxtSujet = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.xTxtRemarque = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.xCmbProduit = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.xTxtQte = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.xTxtPrix = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.xCmbTva = new System.Windows.Forms.ComboBox();
            this.xBtnAjouter = new System.Windows.Forms.Button();
            this.dgvLignes = new System.Windows.Forms.DataGridView();
            this.ColIdPrd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColProduit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUnite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColQte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPrix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTva = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSupprimer = new System.Windows.Forms.DataGridViewButtonColumn();
            this.xLblTotal = new System.Windows.Forms.Label();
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
            this.mHeader1.Title = "Nouvelle commande";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.xCmbClient);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.xDtpDate);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.xTxtSujet);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.xTxtRemarque);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.xCmbProduit);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.xTxtQte);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.xTxtPrix);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.xCmbTva);
            this.panel1.Controls.Add(this.xBtnAjouter);
            this.panel1.Controls.Add(this.dgvLignes);
            this.panel1.Controls.Add(this.xLblTotal);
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
            // xCmbClient
            // 
            this.xCmbClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xCmbClient.Location = new System.Drawing.Point(100, 10);
            this.xCmbClient.Name = "xCmbClient";
            this.xCmbClient.Size = new System.Drawing.Size(280, 24);
            this.xCmbClient.TabIndex = 0;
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
            this.xDtpDate.TabIndex = 1;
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
            this.xTxtSujet.TabIndex = 2;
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
            this.xTxtRemarque.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 128);
            this.label5.Name = "label5";
            this.label5.Text = "Produit";
            // 
            // xCmbProduit
            // 
            this.xCmbProduit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xCmbProduit.Location = new System.Drawing.Point(100, 124);
            this.xCmbProduit.Name = "xCmbProduit";
            this.xCmbProduit.Size = new System.Drawing.Size(200, 24);
            this.xCmbProduit.TabIndex = 4;
            this.xCmbProduit.SelectedIndexChanged += new System.EventHandler(this.xCmbProduit_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(310, 128);
            this.label6.Name = "label6";
            this.label6.Text = "Qté";
            // 
            // xTxtQte
            // 
            this.xTxtQte.Location = new System.Drawing.Point(345, 124);
            this.xTxtQte.Name = "xTxtQte";
            this.xTxtQte.Size = new System.Drawing.Size(60, 22);
            this.xTxtQte.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(415, 128);
            this.label7.Name = "label7";
            this.label7.Text = "Prix";
            // 
            // xTxtPrix
            // 
            this.xTxtPrix.Location = new System.Drawing.Point(450, 124);
            this.xTxtPrix.Name = "xTxtPrix";
            this.xTxtPrix.Size = new System.Drawing.Size(80, 22);
            this.xTxtPrix.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(540, 128);
            this.label8.Name = "label8";
            this.label8.Text = "TVA %";
            // 
            // xCmbTva
            // 
            this.xCmbTva.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xCmbTva.Location = new System.Drawing.Point(595, 124);
            this.xCmbTva.Name = "xCmbTva";
            this.xCmbTva.Size = new System.Drawing.Size(60, 24);
            this.xCmbTva.TabIndex = 7;
            // 
            // xBtnAjouter
            // 
            this.xBtnAjouter.BackColor = System.Drawing.SystemColors.Highlight;
            this.xBtnAjouter.FlatAppearance.BorderSize = 0;
            this.xBtnAjouter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xBtnAjouter.ForeColor = System.Drawing.Color.White;
            this.xBtnAjouter.Location = new System.Drawing.Point(665, 122);
            this.xBtnAjouter.Name = "xBtnAjouter";
            this.xBtnAjouter.Size = new System.Drawing.Size(110, 28);
            this.xBtnAjouter.TabIndex = 8;
            this.xBtnAjouter.Text = "Ajouter";
            this.xBtnAjouter.UseVisualStyleBackColor = false;
            this.xBtnAjouter.Click += new System.EventHandler(this.xBtnAjouter_Click);
            // 
            // dgvLignes
            // 
            this.dgvLignes.AllowUserToAddRows = false;
            this.dgvLignes.AllowUserToDeleteRows = false;
            this.dgvLignes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvLignes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLignes.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvLignes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIdPrd,
            this.ColProduit,
            this.ColUnite,
            this.ColQte,
            this.ColPrix,
            this.ColTva,
            this.ColTotal,
            this.ColSupprimer});
            this.dgvLignes.Location = new System.Drawing.Point(10, 160);
            this.dgvLignes.MultiSelect = false;
            this.dgvLignes.Name = "dgvLignes";
            this.dgvLignes.ReadOnly = true;
            this.dgvLignes.RowHeadersVisible = false;
            this.dgvLignes.Size = new System.Drawing.Size(765, 265);
            this.dgvLignes.TabIndex = 9;
            this.dgvLignes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLignes_CellContentClick);
            // 
            // ColIdPrd
            // 
            this.ColIdPrd.Name = "ColIdPrd";
            this.ColIdPrd.Visible = false;
            // 
            // ColProduit
            // 
            this.ColProduit.FillWeight = 150F;
            this.ColProduit.HeaderText = "Produit";
            this.ColProduit.Name = "ColProduit";
            // 
            // ColUnite
            // 
            this.ColUnite.HeaderText = "Unité";
            this.ColUnite.Name = "ColUnite";
            // 
            // ColQte
            // 
            this.ColQte.HeaderText = "Quantité";
            this.ColQte.Name = "ColQte";
            // 
            // ColPrix
            // 
            this.ColPrix.HeaderText = "Prix unitaire";
            this.ColPrix.Name = "ColPrix";
            // 
            // ColTva
            // 
            this.ColTva.HeaderText = "TVA %";
            this.ColTva.Name = "ColTva";
            // 
            // ColTotal
            // 
            this.ColTotal.HeaderText = "Total HT";
            this.ColTotal.Name = "ColTotal";
            // 
            // ColSupprimer
            // 
            this.ColSupprimer.HeaderText = "";
            this.ColSupprimer.Name = "ColSupprimer";
            this.ColSupprimer.Text = "Supprimer";
            this.ColSupprimer.UseColumnTextForButtonValue = true;
            // 
            // xLblTotal
            // 
            this.xLblTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.xLblTotal.AutoSize = true;
            this.xLblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.xLblTotal.Location = new System.Drawing.Point(10, 444);
            this.xLblTotal.Name = "xLblTotal";
            this.xLblTotal.Text = "Total TTC : 0.00";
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
            this.xBtnEnregistrer.TabIndex = 10;
            this.xBtnEnregistrer.Text = "Enregistrer";
            this.xBtnEnregistrer.UseVisualStyleBackColor = false;
            this.xBtnEnregistrer.Click += new System.EventHandler(this.xBtnEnregistrer_Click);
            // 
            // F_Commandes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(8, 140, 255);
            this.ClientSize = new System.Drawing.Size(800, 540);
            this.ControlBox = false;
            this.Controls.Add(this.mHeader1);
            this.Controls.Add(this.panel1);
            this.Name = "F_Commandes";
            this.Text = "Commande";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_Commandes_FormClosed);
            this.Load += new System.EventHandler(this.F_Commandes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLignes)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private ElsaZa.ControlUser.mHeader mHeader1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox xCmbClient;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker xDtpDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox xTxtSujet;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox xTxtRemarque;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox xCmbProduit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox xTxtQte;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox xTxtPrix;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox xCmbTva;
        private System.Windows.Forms.Button xBtnAjouter;
        private System.Windows.Forms.DataGridView dgvLignes;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIdPrd;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColProduit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColUnite;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColQte;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPrix;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTva;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTotal;
        private System.Windows.Forms.DataGridViewButtonColumn ColSupprimer;
        private System.Windows.Forms.Label xLblTotal;
        private System.Windows.Forms.Button xBtnEnregistrer;
    }
}
