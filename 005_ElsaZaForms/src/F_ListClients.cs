using System;
using System.Windows.Forms;

namespace ElsaZa.Forms
{
    public partial class F_ListClients : Form
    {
        public F_ListClients()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribed to label6.Click in InitializeComponent; deleting it breaks the build.
        /// </summary>
        private void label6_Click(object sender, EventArgs e)
        {

        }
    }
}
