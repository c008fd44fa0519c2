namespace ElsaZa.Forms
{
    partial class F_Payement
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Payement));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.xLblFactur = new System.Windows.Forms.Label();
            this.xLblMT = new System.Windows.Forms.Label();
            this.xLblMA = new System.Windows.Forms.Label();
            this.xLblMR = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.xBtnValider = new System.Windows.Forms.Button();
            this.xTxtTypPayement = new System.Windows.Forms.ComboBox();
            this.xTxtPrice = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtRemarque = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.xLblOpenTypePayement = new System.Windows.Forms.Label();
            this.xToolTipePrix = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.mHeader1 = new ElsaZa.ControlUser.mHeader();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // xLblFactur
            // 
            resources.ApplyResources(this.xLblFactur, "xLblFactur");
            this.xLblFactur.Name = "xLblFactur";
            // 
            // xLblMT
            // 
            resources.ApplyResources(this.xLblMT, "xLblMT");
            this.xLblMT.Name = "xLblMT";
            // 
            // xLblMA
            // 
            resources.ApplyResources(this.xLblMA, "xLblMA");
            this.xLblMA.Name = "xLblMA";
            // 
            // xLblMR
            // 
            resources.ApplyResources(this.xLblMR, "xLblMR");
            this.xLblMR.Name = "xLblMR";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // xBtnValider
            // 
            this.xBtnValider.BackColor = System.Drawing.SystemColors.Highlight;
            this.xBtnValider.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.xBtnValider, "xBtnValider");
            this.xBtnValider.ForeColor = System.Drawing.Color.White;
            this.xBtnValider.Name = "xBtnValider";
            this.xBtnValider.UseVisualStyleBackColor = false;
            this.xBtnValider.Click += new System.EventHandler(this.xBtnValider_Click);
            // 
            // xTxtTypPayement
            // 
            this.xTxtTypPayement.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.xTxtTypPayement.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            resources.ApplyResources(this.xTxtTypPayement, "xTxtTypPayement");
            this.xTxtTypPayement.FormattingEnabled = true;
            this.xTxtTypPayement.Name = "xTxtTypPayement";
            this.xTxtTypPayement.SelectedIndexChanged += new System.EventHandler(this.xTxtTypPayement_SelectedIndexChanged);
            this.xTxtTypPayement.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xTxtTypPayement_KeyPress);
            // 
            // xTxtPrice
            // 
            resources.ApplyResources(this.xTxtPrice, "xTxtPrice");
            this.xTxtPrice.Name = "xTxtPrice";
            this.xTxtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xTxtPrice_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.xLblFactur);
            this.groupBox1.Controls.Add(this.xLblMT);
            this.groupBox1.Controls.Add(this.xLblMA);
            this.groupBox1.Controls.Add(this.xLblMR);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtRemarque);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.xLblOpenTypePayement);
            this.groupBox2.Controls.Add(this.xTxtTypPayement);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.xTxtPrice);
            this.groupBox2.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtRemarque
            // 
            resources.ApplyResources(this.txtRemarque, "txtRemarque");
            this.txtRemarque.Name = "txtRemarque";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // xLblOpenTypePayement
            // 
            resources.ApplyResources(this.xLblOpenTypePayement, "xLblOpenTypePayement");
            this.xLblOpenTypePayement.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.xLblOpenTypePayement.Name = "xLblOpenTypePayement";
            this.xLblOpenTypePayement.Click += new System.EventHandler(this.xLblOpenTypePayement_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.xBtnValider);
            this.panel1.Name = "panel1";
            // 
            // mHeader1
            // 
            this.mHeader1.BackColor = System.Drawing.Color.FromArgb(8, 140, 255);
            this.mHeader1.CloseBox = true;
            resources.ApplyResources(this.mHeader1, "mHeader1");
            this.mHeader1.mForm = this;
            this.mHeader1.Name = "mHeader1";
            this.mHeader1.Title = "Payement";
            // 
            // F_Payement
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(8, 140, 255);
            this.Controls.Add(this.mHeader1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "F_Payement";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_Payement_FormClosed);
            this.Load += new System.EventHandler(this.F_Payement_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label xLblFactur;
        private System.Windows.Forms.Label xLblMT;
        private System.Windows.Forms.Label xLblMA;
        private System.Windows.Forms.Label xLblMR;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button xBtnValider;
        private System.Windows.Forms.ComboBox xTxtTypPayement;
        private System.Windows.Forms.TextBox xTxtPrice;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ToolTip xToolTipePrix;
        private System.Windows.Forms.Label xLblOpenTypePayement;
        private System.Windows.Forms.Panel panel1;
        private ElsaZa.ControlUser.mHeader mHeader1;
        private System.Windows.Forms.TextBox txtRemarque;
        private System.Windows.Forms.Label label7;
    }
}
