namespace ElsaZa.Forms
{
    partial class F_ListCmd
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_ListCmd));
            this.dgvListCmd = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sujet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.xTxtRecherche = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.xBtnCommande = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mHeader1 = new ElsaZa.ControlUser.mHeader();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListCmd)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvListCmd
            // 
            this.dgvListCmd.AllowUserToAddRows = false;
            this.dgvListCmd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvListCmd.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvListCmd.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvListCmd.ColumnHeadersHeight = 28;
            this.dgvListCmd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvListCmd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column3,
            this.Column9,
            this.Sujet,
            this.Column5,
            this.Column4,
            this.Column7,
            this.Column1,
            this.Column6,
            this.Column8});
            this.dgvListCmd.Location = new System.Drawing.Point(10, 62);
            this.dgvListCmd.MultiSelect = false;
            this.dgvListCmd.Name = "dgvListCmd";
            this.dgvListCmd.RowHeadersVisible = false;
            this.dgvListCmd.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Roboto", 10F);
            this.dgvListCmd.RowTemplate.Height = 32;
            this.dgvListCmd.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvListCmd.Size = new System.Drawing.Size(764, 368);
            this.dgvListCmd.TabIndex = 0;
            this.dgvListCmd.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvListCmd_CellContentClick);
            // 
            // Column2
            // 
            this.Column2.FillWeight = 50F;
            this.Column2.HeaderText = "N°";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Client";
            this.Column3.Name = "Column3";
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Date";
            this.Column9.Name = "Column9";
            this.Column9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Sujet
            // 
            this.Sujet.HeaderText = "Sujet";
            this.Sujet.Name = "Sujet";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Montant";
            this.Column5.Name = "Column5";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Facturer";
            this.Column4.Name = "Column4";
            this.Column4.Visible = false;
            // 
            // Column7
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(8, 140, 255);
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            this.Column7.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column7.FillWeight = 50F;
            this.Column7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Column7.HeaderText = "Afficher/Editer";
            this.Column7.Name = "Column7";
            this.Column7.Text = "Afficher/Editer";
            this.Column7.UseColumnTextForButtonValue = true;
            // 
            // Column1
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(8, 140, 255);
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(2);
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column1.FillWeight = 50F;
            this.Column1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Column1.HeaderText = "Generer une facture";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column1.Text = "Generer une facture";
            this.Column1.UseColumnTextForButtonValue = true;
            this.Column1.Visible = false;
            // 
            // Column6
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(8, 140, 255);
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2);
            this.Column6.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column6.FillWeight = 50F;
            this.Column6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Column6.HeaderText = "Imprimer";
            this.Column6.Name = "Column6";
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column6.Text = "Imprimer";
            this.Column6.UseColumnTextForButtonValue = true;
            // 
            // Column8
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(8, 140, 255);
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(2);
            this.Column8.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column8.FillWeight = 80F;
            this.Column8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Column8.HeaderText = "Bon de livraison";
            this.Column8.Name = "Column8";
            this.Column8.Text = "Génerer BL";
            this.Column8.UseColumnTextForButtonValue = true;
            // 
            // xTxtRecherche
            // 
            this.xTxtRecherche.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xTxtRecherche.Location = new System.Drawing.Point(94, 30);
            this.xTxtRecherche.Name = "xTxtRecherche";
            this.xTxtRecherche.Size = new System.Drawing.Size(196, 26);
            this.xTxtRecherche.TabIndex = 1;
            this.xTxtRecherche.TextChanged += new System.EventHandler(this.xTxtRecherche_TextChanged);
            this.xTxtRecherche.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xTxtRecherche_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "Rechercher";
            // 
            // xBtnCommande
            // 
            this.xBtnCommande.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.xBtnCommande.BackColor = System.Drawing.SystemColors.Highlight;
            this.xBtnCommande.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(29, 209, 161);
            this.xBtnCommande.FlatAppearance.BorderSize = 0;
            this.xBtnCommande.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xBtnCommande.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xBtnCommande.ForeColor = System.Drawing.Color.White;
            this.xBtnCommande.Location = new System.Drawing.Point(628, 30);
            this.xBtnCommande.Name = "xBtnCommande";
            this.xBtnCommande.Size = new System.Drawing.Size(146, 26);
            this.xBtnCommande.TabIndex = 4;
            this.xBtnCommande.Text = "Créer";
            this.xBtnCommande.UseVisualStyleBackColor = false;
            this.xBtnCommande.Click += new System.EventHandler(this.xBtnCommande_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.xTxtRecherche);
            this.panel1.Controls.Add(this.xBtnCommande);
            this.panel1.Controls.Add(this.dgvListCmd);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(6, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(785, 442);
            this.panel1.TabIndex = 5;
            // 
            // mHeader1
            // 
            this.mHeader1.BackColor = System.Drawing.Color.FromArgb(8, 140, 255);
            this.mHeader1.CloseBox = true;
            this.mHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mHeader1.Location = new System.Drawing.Point(0, 0);
            this.mHeader1.mForm = this;
            this.mHeader1.Name = "mHeader1";
            this.mHeader1.Size = new System.Drawing.Size(798, 50);
            this.mHeader1.TabIndex = 6;
            this.mHeader1.Title = "Commandes";
            // 
            // F_ListCmd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(8, 140, 255);
            this.ClientSize = new System.Drawing.Size(798, 498);
            this.ControlBox = false;
            this.Controls.Add(this.mHeader1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_ListCmd";
            this.Text = "Liste des commandes";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_ListCmd_FormClosed);
            this.Load += new System.EventHandler(this.F_ListCmd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvListCmd)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgvListCmd;
        private System.Windows.Forms.TextBox xTxtRecherche;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button xBtnCommande;
        private System.Windows.Forms.Panel panel1;
        private ElsaZa.ControlUser.mHeader mHeader1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sujet;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewButtonColumn Column7;
        private System.Windows.Forms.DataGridViewButtonColumn Column1;
        private System.Windows.Forms.DataGridViewButtonColumn Column6;
        private System.Windows.Forms.DataGridViewButtonColumn Column8;
    }
}
