/*
 * Builds a delivery note for the order in cmd, which must be assigned before the form loads. Load
 * fills the grid with one row per order line and prefills the quantity to deliver with the ordered
 * quantity. Saving validates every row, writes the note and its lines, locks the order and prints,
 * then optionally invoices. It then refreshes open order lists and the invoice form before
 * closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElsaZa.Constans;
using GestionDesStocks.Constans;

namespace ElsaZa.Forms
{
    /// <summary>
    /// Bon de livraison de la commande cmd : pour chaque ligne, la quantité commandée et celle à livrer.
    /// </summary>
    public partial class F_Bonde : Form
    {
        /// <summary>
        /// Static flag shared by all instances: true from Load until FormClosed.
        /// </summary>
        public static bool isOpen = false;
        /// <summary>
        /// Load reads it directly, so it must be set before the form is shown.
        /// </summary>
        internal Commandes cmd;

        public F_Bonde()
        {
            InitializeComponent();
        }

        private void F_Bonde_Load(object sender, EventArgs e)
        {
            isOpen = true;
            mHeader1.Title = "Bon de livraison de la commande N° " + cmd.Id;
            Clients clt = Clients.getClientWithId(cmd.IdClt);
            // The company name (RS) wins when non-empty; otherwise Nom and Prenom are joined and
            // trimmed, so an empty Nom with Prenom "X" gives "X" with no leading space.
            xLblClient.Text = clt.RS != "" ? clt.RS : (clt.Nom + " " + clt.Prenom).Trim();
            xTxtSujet.Text = cmd.Sujet;
            xTxtRemarque.Text = cmd.Remarque;
            foreach (DataRow r in PrdCmd.ListPrdCmd(cmd.Id).Rows)
            {
                // Cells hold the hidden line id, the product, the read-only ordered quantity and
                // the editable quantity to deliver, which starts equal to the ordered one.
                dgvLignes.Rows.Add(r["id"], r["produit"], r["Qte"], r["Qte"]);
            }
            this.WindowState = FormWindowState.Maximized;
        }

        private void F_Bonde_FormClosed(object sender, FormClosedEventArgs e)
        {
            isOpen = false;
        }

        private void xBtnEnregistrer_Click(object sender, EventArgs e)
        {
            // Chaque quantité à livrer va de 0 (ligne non livrée) à la quantité commandée.
            var lignes = new List<KeyValuePair<int, double>>();
            foreach (DataGridViewRow r in dgvLignes.Rows)
            {
                double qte;
                // A dot is replaced by the current decimal separator, so "2.5" parses either way.
                // An empty, non-numeric or negative value, or one above the ordered quantity (6
                // for an ordered 5), stops the whole save before anything is written.
                if (!double.TryParse(Convert.ToString(r.Cells[3].Value).Trim().Replace('.', Program.CurentSeparatorDecimal), out qte) || qte < 0 || qte > Convert.ToDouble(r.Cells[2].Value))
                {
                    MessageBox.Show("La quantité à livrer de « " + r.Cells[1].Value + " » doit aller de 0 à la quantité commandée.", "Bon de livraison", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Lines left at 0 are not saved on the note.
                if (qte > 0)
                {
                    lignes.Add(new KeyValuePair<int, double>(Convert.ToInt32(r.Cells[0].Value), qte));
                }
            }
            if (lignes.Count == 0)
            {
                MessageBox.Show("Saisir au moins une quantité à livrer.", "Bon de livraison", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string date = xDtpDate.Value.ToString(Parametre.dateFormat);
            if (!Bonde.Add(cmd.Id, cmd.IdClt, date, xTxtSujet.Text.Trim(), xTxtRemarque.Text.Trim()))
            {
                MessageBox.Show("Le bon de livraison n'a pas été enregistré.", "Bon de livraison", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The id is read right after Add, so the lines attach to the note just written.
            int idBonde = Bonde.lastId();
            foreach (var l in lignes)
            {
                Bonde.AddPrd(idBonde, l.Key, l.Value);
            }
            // Locking and printing happen only after every line is stored.
            Commandes.NonEditable(cmd.Id);
            Imprimer.BondeL(idBonde);
            if (MessageBox.Show("Voulez-vous facturer ce bon de livraison ?", "Bon de livraison", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // La facture porte le total TTC des quantités livrées.
                Factures.Add(idBonde, date, Bonde.TotalTTC(idBonde));
                Bonde.Facturer(idBonde);
            }
            // ToList takes a snapshot of the open order lists before each one reloads.
            foreach (F_ListCmd liste in Application.OpenForms.OfType<F_ListCmd>().ToList())
            {
                liste.aficheTout();
            }
            // The invoice form is refreshed only if it exists and is not disposed.
            if (F_Menu.frmFacture != null && !F_Menu.frmFacture.IsDisposed)
            {
                F_Menu.frmFacture.Actualiser();
            }
            this.Close();
        }
    }
}
