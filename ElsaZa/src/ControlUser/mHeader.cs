/*
 * Title and CloseBox only forward to the label's text and the button's visibility. The owner sets
 * mForm to the form the button should close, as F_Autre does with itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElsaZa.ControlUser
{
    /// <summary>
    /// Bandeau bleu en haut des fenêtres : le titre, et un bouton qui ferme mForm quand CloseBox.
    /// </summary>
    public class mHeader : UserControl
    {
        private Label xLblTitle = new Label();
        private Button xBtnClose = new Button();

        public mHeader()
        {
            xLblTitle.Dock = DockStyle.Fill;
            xLblTitle.TextAlign = ContentAlignment.MiddleLeft;
            xLblTitle.Font = new Font("Microsoft Sans Serif", 14F);
            xLblTitle.ForeColor = Color.White;
            xLblTitle.Padding = new Padding(10, 0, 0, 0);
            xBtnClose.Dock = DockStyle.Right;
            xBtnClose.Width = 50;
            xBtnClose.Text = "X";
            xBtnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            xBtnClose.ForeColor = Color.White;
            xBtnClose.FlatStyle = FlatStyle.Flat;
            xBtnClose.FlatAppearance.BorderSize = 0;
            xBtnClose.Visible = false;
            xBtnClose.Click += xBtnClose_Click;
            // The Fill label is added first, so it sits in front of the docked button. WinForms
            // docks from the back, so the button takes its 50 pixels on the right and the label
            // fills the rest.
            Controls.Add(xLblTitle);
            Controls.Add(xBtnClose);
            Size = new Size(400, 50);
        }

        public string Title
        {
            get { return xLblTitle.Text; }
            set { xLblTitle.Text = value; }
        }

        public bool CloseBox
        {
            get { return xBtnClose.Visible; }
            set { xBtnClose.Visible = value; }
        }

        public Form mForm { get; set; }

        private void xBtnClose_Click(object sender, EventArgs e)
        {
            // While mForm is null, a click does nothing.
            if (mForm != null)
            {
                mForm.Close();
            }
        }
    }
}
