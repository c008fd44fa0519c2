using System;
using System.Linq;
using System.Windows.Forms;

namespace ElsaZa.Forms
{
    /// <summary>
    /// Fenêtre principale (MDI) : ouvre les écrans Commandes, Factures et Clients.
    /// </summary>
    public partial class F_Menu : Form
    {
        public static F_Menu frmMenu;
        public static F_Facture frmFacture;
        public static F_Commandes frmCmd;
        public static F_Bonde frmBonde;

        public F_Menu()
        {
            InitializeComponent();
            frmMenu = this;
        }

        /// <summary>
        /// Avance la barre de chargement pour la ligne index (à partir de 0) d'une liste de count lignes.
        /// </summary>
        public void Loading(int count, int index)
        {
            xProgressBar.Maximum = count;
            xProgressBar.Value = Math.Min(index + 1, count);
        }

        private void xMnuCommandes_Click(object sender, EventArgs e)
        {
            Ouvrir(MdiChildren.OfType<F_ListCmd>().FirstOrDefault() ?? new F_ListCmd());
        }

        private void xMnuFactures_Click(object sender, EventArgs e)
        {
            frmFacture = MdiChildren.OfType<F_Facture>().FirstOrDefault() ?? new F_Facture();
            Ouvrir(frmFacture);
        }

        private void xMnuClients_Click(object sender, EventArgs e)
        {
            Ouvrir(MdiChildren.OfType<F_ListClients>().FirstOrDefault() ?? new F_ListClients());
        }

        // Un écran déjà ouvert est ramené devant au lieu d'être ouvert une seconde fois.
        private void Ouvrir(Form f)
        {
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }
    }
}
