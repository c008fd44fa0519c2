/*
 * Draws a text box inside a padded panel, so that the control's own background shows as a frame.
 * The control's 2-pixel padding shows the border colour, and the panel's 3-pixel padding shows the
 * inner background. The m-prefixed properties forward to the inner text box, and resizing turns
 * multiline mode on or off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElsaZa.UserControls
{
    /// <summary>
    /// Zone de texte encadrée : le cadre prend mBorderColor, la zone mBackColor.
    /// </summary>
    public class TextRetourProduits : UserControl
    {
        private Panel xPnl = new Panel();
        private TextBox xTxt = new TextBox();

        public TextRetourProduits()
        {
            xTxt.BorderStyle = BorderStyle.None;
            xTxt.Dock = DockStyle.Fill;
            xTxt.Font = new Font("Century Gothic", 10F);
            xPnl.Dock = DockStyle.Fill;
            xPnl.Padding = new Padding(3);
            xPnl.Controls.Add(xTxt);
            Controls.Add(xPnl);
            Padding = new Padding(2);
        }

        public Color mBackColor
        {
            get { return xTxt.BackColor; }
            // The panel takes the same colour so that its 3-pixel margin blends with the text area
            // instead of forming a second frame.
            set { xTxt.BackColor = value; xPnl.BackColor = value; }
        }

        public Color mBorderColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public int mMaxLenght
        {
            get { return xTxt.MaxLength; }
            set { xTxt.MaxLength = value; }
        }

        public bool mReadOnly
        {
            get { return xTxt.ReadOnly; }
            set { xTxt.ReadOnly = value; }
        }

        public string mText
        {
            get { return xTxt.Text; }
            set { xTxt.Text = value; }
        }

        /// <summary>
        /// Example: at a height of 30 pixels with a font 17 pixels high, 30 is not above 34, so the
        /// box stays single-line. At 40 pixels it becomes multiline.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Une zone plus haute qu'une ligne (l'adresse) reçoit plusieurs lignes.
            xTxt.Multiline = Height > 2 * xTxt.Font.Height;
            base.OnSizeChanged(e);
        }
    }
}
