using System.Drawing;
using System.Windows.Forms;

namespace ElsaZa.Forms
{
    partial class F_ListClients
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private ElsaZa.UserControls.TextRetourProduits textRetourProduits10;
        private System.Windows.Forms.Label label11;
        private ElsaZa.UserControls.TextRetourProduits textRetourProduits9;
        private System.Windows.Forms.Label label10;
        private ElsaZa.UserControls.TextRetourProduits textRetourProduits5;
        private System.Windows.Forms.Label label6;
        private ElsaZa.UserControls.TextRetourProduits textRetourProduits6;
        private System.Windows.Forms.Label label7;
        private ElsaZa.UserControls.TextRetourProduits textRetourProduits7;
        private System.Windows.Forms.Label label8;
        private ElsaZa.UserControls.TextRetourProduits textRetourProduits4;
        private System.Windows.Forms.Label label5;
        private ElsaZa.UserControls.TextRetourProduits textRetourProduits3;
        private System.Windows.Forms.Label label4;
        private ElsaZa.UserControls.TextRetourProduits textRetourProduits1;
        private System.Windows.Forms.Label label2;
        private ElsaZa.UserControls.TextRetourProduits textRetourProduits2;
        private System.Windows.Forms.Label label3;
        private ElsaZa.UserControls.TextRetourProduits textRetourProduits8;
        private System.Windows.Forms.Label label9;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            label1 = new Label();
            panel2 = new Panel();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel12 = new Panel();
            button2 = new Button();
            button1 = new Button();
            panel3 = new Panel();
            panel4 = new Panel();
            textRetourProduits8 = new UserControls.TextRetourProduits();
            label9 = new Label();
            textRetourProduits10 = new UserControls.TextRetourProduits();
            label11 = new Label();
            textRetourProduits9 = new UserControls.TextRetourProduits();
            label10 = new Label();
            textRetourProduits5 = new UserControls.TextRetourProduits();
            label6 = new Label();
            textRetourProduits6 = new UserControls.TextRetourProduits();
            label7 = new Label();
            textRetourProduits7 = new UserControls.TextRetourProduits();
            label8 = new Label();
            textRetourProduits4 = new UserControls.TextRetourProduits();
            label5 = new Label();
            textRetourProduits3 = new UserControls.TextRetourProduits();
            label4 = new Label();
            textRetourProduits1 = new UserControls.TextRetourProduits();
            label2 = new Label();
            textRetourProduits2 = new UserControls.TextRetourProduits();
            label3 = new Label();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel12.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.MenuHighlight;
            panel1.Controls.Add(label1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(668, 76);
            panel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Century Gothic", 18F);
            label1.ForeColor = Color.White;
            label1.Location = new Point(12, 28);
            label1.Name = "label1";
            label1.Size = new Size(101, 30);
            label1.TabIndex = 0;
            label1.Text = "Clients:";
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(243, 243, 243);
            panel2.Controls.Add(tableLayoutPanel1);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 0);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new Size(668, 562);
            panel2.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(panel12, 0, 2);
            tableLayoutPanel1.Controls.Add(panel3, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 76F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            tableLayoutPanel1.Size = new Size(668, 562);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // panel12
            // 
            panel12.Controls.Add(button2);
            panel12.Controls.Add(button1);
            panel12.Dock = DockStyle.Fill;
            panel12.Location = new Point(3, 509);
            panel12.Name = "panel12";
            panel12.Size = new Size(662, 50);
            panel12.TabIndex = 1;
            // 
            // button2
            // 
            button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button2.BackColor = Color.Orange;
            button2.FlatAppearance.BorderColor = Color.Orange;
            button2.FlatStyle = FlatStyle.Flat;
            button2.Font = new Font("Microsoft Sans Serif", 9.75F);
            button2.ForeColor = Color.White;
            button2.Location = new Point(312, 4);
            button2.Name = "button2";
            button2.Size = new Size(162, 30);
            button2.TabIndex = 1;
            button2.Text = "Annuler";
            button2.UseVisualStyleBackColor = false;
            button2.Click += button2_Click;
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button1.BackColor = SystemColors.MenuHighlight;
            button1.FlatAppearance.BorderColor = SystemColors.MenuHighlight;
            button1.FlatStyle = FlatStyle.Flat;
            button1.Font = new Font("Microsoft Sans Serif", 9.75F);
            button1.ForeColor = Color.White;
            button1.Location = new Point(481, 4);
            button1.Name = "button1";
            button1.Size = new Size(162, 30);
            button1.TabIndex = 0;
            button1.Text = "Valider";
            button1.UseVisualStyleBackColor = false;
            button1.Click += button1_Click;
            // 
            // panel3
            // 
            panel3.Controls.Add(panel4);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(3, 79);
            panel3.Name = "panel3";
            panel3.Size = new Size(662, 424);
            panel3.TabIndex = 2;
            // 
            // panel4
            // 
            panel4.Controls.Add(textRetourProduits8);
            panel4.Controls.Add(label9);
            panel4.Controls.Add(textRetourProduits10);
            panel4.Controls.Add(label11);
            panel4.Controls.Add(textRetourProduits9);
            panel4.Controls.Add(label10);
            panel4.Controls.Add(textRetourProduits5);
            panel4.Controls.Add(label6);
            panel4.Controls.Add(textRetourProduits6);
            panel4.Controls.Add(label7);
            panel4.Controls.Add(textRetourProduits7);
            panel4.Controls.Add(label8);
            panel4.Controls.Add(textRetourProduits4);
            panel4.Controls.Add(label5);
            panel4.Controls.Add(textRetourProduits3);
            panel4.Controls.Add(label4);
            panel4.Controls.Add(textRetourProduits1);
            panel4.Controls.Add(label2);
            panel4.Controls.Add(textRetourProduits2);
            panel4.Controls.Add(label3);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new Size(662, 424);
            panel4.TabIndex = 3;
            // 
            // textRetourProduits8
            // 
            textRetourProduits8.BackColor = SystemColors.AppWorkspace;
            textRetourProduits8.Location = new Point(346, 197);
            textRetourProduits8.mBackColor = Color.White;
            textRetourProduits8.mBorderColor = SystemColors.AppWorkspace;
            textRetourProduits8.mMaxLenght = 32767;
            textRetourProduits8.mReadOnly = false;
            textRetourProduits8.mText = "";
            textRetourProduits8.Name = "textRetourProduits8";
            textRetourProduits8.Padding = new Padding(2);
            textRetourProduits8.Size = new Size(287, 26);
            textRetourProduits8.TabIndex = 21;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Century Gothic", 10F);
            label9.Location = new Point(342, 175);
            label9.Name = "label9";
            label9.Size = new Size(40, 19);
            label9.TabIndex = 20;
            label9.Text = "Pays";
            // 
            // textRetourProduits10
            // 
            textRetourProduits10.BackColor = SystemColors.AppWorkspace;
            textRetourProduits10.Location = new Point(28, 299);
            textRetourProduits10.mBackColor = Color.White;
            textRetourProduits10.mBorderColor = SystemColors.AppWorkspace;
            textRetourProduits10.mMaxLenght = 32767;
            textRetourProduits10.mReadOnly = false;
            textRetourProduits10.mText = "";
            textRetourProduits10.Name = "textRetourProduits10";
            textRetourProduits10.Padding = new Padding(2);
            textRetourProduits10.Size = new Size(605, 83);
            textRetourProduits10.TabIndex = 19;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Century Gothic", 10F);
            label11.Location = new Point(24, 277);
            label11.Name = "label11";
            label11.Size = new Size(60, 19);
            label11.TabIndex = 18;
            label11.Text = "Adresse";
            // 
            // textRetourProduits9
            // 
            textRetourProduits9.BackColor = SystemColors.AppWorkspace;
            textRetourProduits9.Location = new Point(28, 44);
            textRetourProduits9.mBackColor = Color.White;
            textRetourProduits9.mBorderColor = SystemColors.AppWorkspace;
            textRetourProduits9.mMaxLenght = 32767;
            textRetourProduits9.mReadOnly = false;
            textRetourProduits9.mText = "";
            textRetourProduits9.Name = "textRetourProduits9";
            textRetourProduits9.Padding = new Padding(2);
            textRetourProduits9.Size = new Size(605, 26);
            textRetourProduits9.TabIndex = 17;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Century Gothic", 10F);
            label10.Location = new Point(24, 22);
            label10.Name = "label10";
            label10.Size = new Size(64, 19);
            label10.TabIndex = 16;
            label10.Text = "Société:";
            // 
            // textRetourProduits5
            // 
            textRetourProduits5.BackColor = SystemColors.AppWorkspace;
            textRetourProduits5.Location = new Point(346, 248);
            textRetourProduits5.mBackColor = Color.White;
            textRetourProduits5.mBorderColor = SystemColors.AppWorkspace;
            textRetourProduits5.mMaxLenght = 32767;
            textRetourProduits5.mReadOnly = false;
            textRetourProduits5.mText = "";
            textRetourProduits5.Name = "textRetourProduits5";
            textRetourProduits5.Padding = new Padding(2);
            textRetourProduits5.Size = new Size(287, 26);
            textRetourProduits5.TabIndex = 15;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Century Gothic", 10F);
            label6.Location = new Point(342, 226);
            label6.Name = "label6";
            label6.Size = new Size(36, 19);
            label6.TabIndex = 14;
            label6.Text = "Ville";
            label6.Click += label6_Click;
            // 
            // textRetourProduits6
            // 
            textRetourProduits6.BackColor = SystemColors.AppWorkspace;
            textRetourProduits6.Location = new Point(346, 146);
            textRetourProduits6.mBackColor = Color.White;
            textRetourProduits6.mBorderColor = SystemColors.AppWorkspace;
            textRetourProduits6.mMaxLenght = 32767;
            textRetourProduits6.mReadOnly = false;
            textRetourProduits6.mText = "";
            textRetourProduits6.Name = "textRetourProduits6";
            textRetourProduits6.Padding = new Padding(2);
            textRetourProduits6.Size = new Size(287, 26);
            textRetourProduits6.TabIndex = 13;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Century Gothic", 10F);
            label7.Location = new Point(342, 124);
            label7.Name = "label7";
            label7.Size = new Size(93, 19);
            label7.TabIndex = 12;
            label7.Text = "Téléphone 2";
            // 
            // textRetourProduits7
            // 
            textRetourProduits7.BackColor = SystemColors.AppWorkspace;
            textRetourProduits7.Location = new Point(28, 146);
            textRetourProduits7.mBackColor = Color.White;
            textRetourProduits7.mBorderColor = SystemColors.AppWorkspace;
            textRetourProduits7.mMaxLenght = 32767;
            textRetourProduits7.mReadOnly = false;
            textRetourProduits7.mText = "";
            textRetourProduits7.Name = "textRetourProduits7";
            textRetourProduits7.Padding = new Padding(2);
            textRetourProduits7.Size = new Size(287, 26);
            textRetourProduits7.TabIndex = 11;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Century Gothic", 10F);
            label8.Location = new Point(24, 124);
            label8.Name = "label8";
            label8.Size = new Size(41, 19);
            label8.TabIndex = 10;
            label8.Text = "Nom";
            // 
            // textRetourProduits4
            // 
            textRetourProduits4.BackColor = SystemColors.AppWorkspace;
            textRetourProduits4.Location = new Point(28, 197);
            textRetourProduits4.mBackColor = Color.White;
            textRetourProduits4.mBorderColor = SystemColors.AppWorkspace;
            textRetourProduits4.mMaxLenght = 32767;
            textRetourProduits4.mReadOnly = false;
            textRetourProduits4.mText = "";
            textRetourProduits4.Name = "textRetourProduits4";
            textRetourProduits4.Padding = new Padding(2);
            textRetourProduits4.Size = new Size(287, 26);
            textRetourProduits4.TabIndex = 7;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Century Gothic", 10F);
            label5.Location = new Point(24, 175);
            label5.Name = "label5";
            label5.Size = new Size(46, 19);
            label5.TabIndex = 6;
            label5.Text = "Email";
            // 
            // textRetourProduits3
            // 
            textRetourProduits3.BackColor = SystemColors.AppWorkspace;
            textRetourProduits3.Location = new Point(346, 95);
            textRetourProduits3.mBackColor = Color.White;
            textRetourProduits3.mBorderColor = SystemColors.AppWorkspace;
            textRetourProduits3.mMaxLenght = 32767;
            textRetourProduits3.mReadOnly = false;
            textRetourProduits3.mText = "";
            textRetourProduits3.Name = "textRetourProduits3";
            textRetourProduits3.Padding = new Padding(2);
            textRetourProduits3.Size = new Size(287, 26);
            textRetourProduits3.TabIndex = 5;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Century Gothic", 10F);
            label4.Location = new Point(342, 73);
            label4.Name = "label4";
            label4.Size = new Size(93, 19);
            label4.TabIndex = 4;
            label4.Text = "Téléphone 1";
            // 
            // textRetourProduits1
            // 
            textRetourProduits1.BackColor = SystemColors.AppWorkspace;
            textRetourProduits1.Location = new Point(28, 95);
            textRetourProduits1.mBackColor = Color.White;
            textRetourProduits1.mBorderColor = SystemColors.AppWorkspace;
            textRetourProduits1.mMaxLenght = 32767;
            textRetourProduits1.mReadOnly = false;
            textRetourProduits1.mText = "";
            textRetourProduits1.Name = "textRetourProduits1";
            textRetourProduits1.Padding = new Padding(2);
            textRetourProduits1.Size = new Size(287, 26);
            textRetourProduits1.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Century Gothic", 10F);
            label2.Location = new Point(24, 73);
            label2.Name = "label2";
            label2.Size = new Size(61, 19);
            label2.TabIndex = 2;
            label2.Text = "Prénom";
            // 
            // textRetourProduits2
            // 
            textRetourProduits2.BackColor = SystemColors.AppWorkspace;
            textRetourProduits2.Location = new Point(28, 248);
            textRetourProduits2.mBackColor = Color.White;
            textRetourProduits2.mBorderColor = SystemColors.AppWorkspace;
            textRetourProduits2.mMaxLenght = 32767;
            textRetourProduits2.mReadOnly = false;
            textRetourProduits2.mText = "";
            textRetourProduits2.Name = "textRetourProduits2";
            textRetourProduits2.Padding = new Padding(2);
            textRetourProduits2.Size = new Size(287, 26);
            textRetourProduits2.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Century Gothic", 10F);
            label3.Location = new Point(24, 226);
            label3.Name = "label3";
            label3.Size = new Size(63, 19);
            label3.TabIndex = 0;
            label3.Text = "Sie web";
            // 
            // F_ListClients
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.White;
            ClientSize = new Size(668, 562);
            Controls.Add(panel1);
            Controls.Add(panel2);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            Name = "F_ListClients";
            Text = "F_ListClients";
            WindowState = FormWindowState.Maximized;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            panel12.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
