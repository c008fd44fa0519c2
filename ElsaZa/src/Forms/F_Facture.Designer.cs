namespace ElsaZa.Forms
{
    partial class F_Facture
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
            this.xRBtous = new System.Windows.Forms.RadioButton();
            this.xRBpayes = new System.Windows.Forms.RadioButton();
            this.xRBnonpayes = new System.Windows.Forms.RadioButton();
            this.xRBavance = new System.Windows.Forms.RadioButton();
            this.dgvFactures = new System.Windows.Forms.DataGridView();
            this.ColId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColIdBonde = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColClient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColMontant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPaye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReste = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColImprimer = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColPayer = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactures)).BeginInit();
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
            this.mHeader1.Size = new System.Drawing.Size(798, 50);
            this.mHeader1.TabIndex = 0;
            this.mHeader1.Title = "Factures";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.xRBtous);
            this.panel1.Controls.Add(this.xRBpayes);
            this.panel1.Controls.Add(this.xRBnonpayes);
            this.panel1.Controls.Add(this.xRBavance);
            this.panel1.Controls.Add(this.dgvFactures);
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.panel1.Location = new System.Drawing.Point(6, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(785, 442);
            this.panel1.TabIndex = 1;
            // 
            // xRBtous
            // 
            this.xRBtous.Checked = true;
            this.xRBtous.Location = new System.Drawing.Point(10, 12);
            this.xRBtous.Size = new System.Drawing.Size(110, 24);
            this.xRBtous.Name = "xRBtous";
            this.xRBtous.TabIndex = 0;
            this.xRBtous.TabStop = true;
            this.xRBtous.Text = "Tous";
            this.xRBtous.CheckedChanged += new System.EventHandler(this.xRB_CheckedChanged);
            // 
            // xRBpayes
            // 
            this.xRBpayes.Location = new System.Drawing.Point(130, 12);
            this.xRBpayes.Size = new System.Drawing.Size(110, 24);
            this.xRBpayes.Name = "xRBpayes";
            this.xRBpayes.TabIndex = 1;
            this.xRBpayes.Text = "Payées";
            this.xRBpayes.CheckedChanged += new System.EventHandler(this.xRB_CheckedChanged);
            // 
            // xRBnonpayes
            // 
            this.xRBnonpayes.Location = new System.Drawing.Point(250, 12);
            this.xRBnonpayes.Size = new System.Drawing.Size(110, 24);
            this.xRBnonpayes.Name = "xRBnonpayes";
            this.xRBnonpayes.TabIndex = 2;
            this.xRBnonpayes.Text = "Non payées";
            this.xRBnonpayes.CheckedChanged += new System.EventHandler(this.xRB_CheckedChanged);
            // 
            // xRBavance
            // 
            this.xRBavance.Location = new System.Drawing.Point(390, 12);
            this.xRBavance.Size = new System.Drawing.Size(110, 24);
            this.xRBavance.Name = "xRBavance";
            this.xRBavance.TabIndex = 3;
            this.xRBavance.Text = "Avance";
            this.xRBavance.CheckedChanged += new System.EventHandler(this.xRB_CheckedChanged);
            // 
            // dgvFactures
            // 
            this.dgvFactures.AllowUserToAddRows = false;
            this.dgvFactures.AllowUserToDeleteRows = false;
            this.dgvFactures.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvFactures.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFactures.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvFactures.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColId,
            this.ColIdBonde,
            this.ColClient,
            this.ColDate,
            this.ColMontant,
            this.ColPaye,
            this.ColReste,
            this.ColImprimer,
            this.ColPayer});
            this.dgvFactures.Location = new System.Drawing.Point(10, 45);
            this.dgvFactures.MultiSelect = false;
            this.dgvFactures.Name = "dgvFactures";
            this.dgvFactures.ReadOnly = true;
            this.dgvFactures.RowHeadersVisible = false;
            this.dgvFactures.RowTemplate.Height = 32;
            this.dgvFactures.Size = new System.Drawing.Size(764, 385);
            this.dgvFactures.TabIndex = 4;
            this.dgvFactures.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFactures_CellContentClick);
            // 
            // ColId
            // 
            this.ColId.FillWeight = 50F;
            this.ColId.HeaderText = "N°";
            this.ColId.Name = "ColId";
            // 
            // ColIdBonde
            // 
            this.ColIdBonde.Name = "ColIdBonde";
            this.ColIdBonde.Visible = false;
            // 
            // ColClient
            // 
            this.ColClient.HeaderText = "Client";
            this.ColClient.Name = "ColClient";
            // 
            // ColDate
            // 
            this.ColDate.HeaderText = "Date";
            this.ColDate.Name = "ColDate";
            // 
            // ColMontant
            // 
            this.ColMontant.HeaderText = "Montant";
            this.ColMontant.Name = "ColMontant";
            // 
            // ColPaye
            // 
            this.ColPaye.HeaderText = "Payé";
            this.ColPaye.Name = "ColPaye";
            // 
            // ColReste
            // 
            this.ColReste.HeaderText = "Reste";
            this.ColReste.Name = "ColReste";
            // 
            // ColImprimer
            // 
            this.ColImprimer.FillWeight = 60F;
            this.ColImprimer.HeaderText = "Imprimer";
            this.ColImprimer.Name = "ColImprimer";
            this.ColImprimer.Text = "Imprimer";
            this.ColImprimer.UseColumnTextForButtonValue = true;
            // 
            // ColPayer
            // 
            this.ColPayer.FillWeight = 60F;
            this.ColPayer.HeaderText = "Payement";
            this.ColPayer.Name = "ColPayer";
            this.ColPayer.Text = "Payer";
            this.ColPayer.UseColumnTextForButtonValue = true;
            // 
            // F_Facture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(8, 140, 255);
            this.ClientSize = new System.Drawing.Size(798, 498);
            this.ControlBox = false;
            this.Controls.Add(this.mHeader1);
            this.Controls.Add(this.panel1);
            this.Name = "F_Facture";
            this.Text = "Factures";
            this.Load += new System.EventHandler(this.F_Facture_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactures)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private ElsaZa.ControlUser.mHeader mHeader1;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.RadioButton xRBtous;
        internal System.Windows.Forms.RadioButton xRBpayes;
        internal System.Windows.Forms.RadioButton xRBnonpayes;
        internal System.Windows.Forms.RadioButton xRBavance;
        private System.Windows.Forms.DataGridView dgvFactures;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIdBonde;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColClient;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColMontant;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPaye;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColReste;
        private System.Windows.Forms.DataGridViewButtonColumn ColImprimer;
        private System.Windows.Forms.DataGridViewButtonColumn ColPayer;
    }
}
