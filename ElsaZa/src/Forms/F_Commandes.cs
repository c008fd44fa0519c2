/*
 * Edits one order in a maximized form. On load it fills the client, product and VAT lists; when
 * cmd is set, it also copies that order's header and stored lines into the grid. Picking a product
 * prefills price and VAT, and every added or removed line recomputes the tax-inclusive total from
 * the grid cells. Saving writes the header, rewrites each grid line as an order line, refreshes
 * every open order list and closes. The grid column order (0 id, 1 product, 2 unit, 3 quantity, 4
 * price, 5 VAT, 6 amount, 7 remove) is shared by AjouterLigne, Total, the remove handler and the
 * save loop.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElsaZa.Constans;
using GestionDesStocks.Constans;

namespace ElsaZa.Forms
{
    /// <summary>
    /// Une commande : nouvelle, ou celle de cmd affichée et modifiée. Les lignes gardent le nom du
    /// produit, l'unité, le prix et la TVA.
    /// </summary>
    public partial class F_Commandes : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance: Load sets it to true and FormClosed sets it
        /// back to false.
        /// </summary>
        public static bool isOpen = false;
        /// <summary>
        /// Null means a new order; it must be set before Load to edit an existing one.
        /// </summary>
        internal Commandes cmd;

        public F_Commandes()
        {
            InitializeComponent();
        }

        private void F_Commandes_Load(object sender, EventArgs e)
        {
            isOpen = true;
            // Clients are bound first because ChoisirClient below selects inside this list.
            ChargerClients();
            xCmbProduit.DataSource = Connection.AfichResult("select p.id, p.libelle, p.sellPrice, t.tva, u.unite from T_Produits p left join T_Tva t on t.id = p.idtva left join T_Unite u on u.id = p.unite where p.active = 1 order by p.libelle");
            xCmbProduit.DisplayMember = "libelle";
            xCmbProduit.ValueMember = "id";
            // Binding the DataSource can select a product and fire the handler that fills the
            // price, so both are cleared after it.
            xCmbProduit.SelectedIndex = -1;
            xTxtPrix.Text = "";
            xCmbTva.DataSource = Constans.Tvas.getTvas();
            xCmbTva.DisplayMember = "tva";
            xCmbTva.ValueMember = "tva";
            xCmbTva.SelectedIndex = -1;
            if (cmd != null)
            {
                mHeader1.Title = "Commande N° " + cmd.Id;
                ChoisirClient(cmd.IdClt);
                xDtpDate.Value = Convert.ToDateTime(cmd.Date);
                xTxtSujet.Text = cmd.Sujet;
                xTxtRemarque.Text = cmd.Remarque;
                foreach (DataRow r in PrdCmd.ListPrdCmd(cmd.Id).Rows)
                {
                    // Lines are rebuilt from the values stored with the order, not from the
                    // current product data.
                    AjouterLigne(Convert.ToInt32(r["idPrd"]), r["produit"].ToString(), r["unite"].ToString(), Convert.ToDouble(r["Qte"]), Convert.ToDouble(r["price"]), Convert.ToDouble(r["tva"]));
                }
            }
            this.WindowState = FormWindowState.Maximized;
        }

        private void F_Commandes_FormClosed(object sender, FormClosedEventArgs e)
        {
            isOpen = false;
        }

        /// <summary>
        /// Recharge la liste des clients en gardant le client choisi (appelée aussi après l'ajout d'un client).
        /// </summary>
        public void ChargerClients()
        {
            // The selection is read before rebinding, because rebinding the DataSource changes it.
            object choisi = xCmbClient.SelectedValue;
            DataTable dt = Clients.ListClients();
            xCmbClient.DataSource = dt;
            xCmbClient.DisplayMember = dt.Columns[1].ColumnName;
            xCmbClient.ValueMember = dt.Columns[0].ColumnName;
            ChoisirClient(choisi == null ? 0 : Convert.ToInt32(choisi));
        }

        private void ChoisirClient(int idClt)
        {
            DataTable dt = (DataTable)xCmbClient.DataSource;
            // An id that matches no row makes FirstOrDefault return null, and IndexOf then gives
            // -1, so no client stays selected.
            xCmbClient.SelectedIndex = dt.Rows.IndexOf(dt.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToInt32(r[0]) == idClt));
        }

        private void xCmbProduit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When no product is selected (index -1), the item is null and the fields are left as
            // they are.
            DataRowView p = xCmbProduit.SelectedItem as DataRowView;
            if (p != null)
            {
                xTxtPrix.Text = Convert.ToString(p["sellPrice"]);
                xCmbTva.SelectedValue = p["tva"];
            }
        }

        private static bool Nombre(string texte, out double valeur)
        {
            // Accepts either '.' or the culture's separator: with ',' as separator, " 12.5 "
            // becomes "12,5", which parses to 12.5.
            return double.TryParse(texte.Trim().Replace('.', Program.CurentSeparatorDecimal), out valeur);
        }

        private void xBtnAjouter_Click(object sender, EventArgs e)
        {
            double qte, prix;
            DataRowView p = xCmbProduit.SelectedItem as DataRowView;
            // The quantity must be above zero, while a price of zero is allowed.
            if (p == null || !Nombre(xTxtQte.Text, out qte) || qte <= 0 || !Nombre(xTxtPrix.Text, out prix) || prix < 0 || xCmbTva.SelectedIndex < 0)
            {
                MessageBox.Show("Choisir un produit, une quantité, un prix et une TVA valides.", "Commande", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            AjouterLigne(Convert.ToInt32(p["id"]), p["libelle"].ToString(), p["unite"].ToString(), qte, prix, Convert.ToDouble(xCmbTva.SelectedValue));
            // Only the quantity is cleared, so the product, price and VAT stay ready for the next
            // line.
            xTxtQte.Text = "";
        }

        private void AjouterLigne(int idPrd, string produit, string unite, double qte, double prix, double tva)
        {
            // Column 6 holds the pre-tax amount as text, for example 2 × 10 = "20.00"; Total reads
            // the raw cells 3–5, not this one.
            dgvLignes.Rows.Add(idPrd, produit, unite, qte, prix, tva, string.Format("{0:0.00}", qte * prix));
            Total();
        }

        private void Total()
        {
            // For example, 2 × 10 at 20% gives 24.00, and an empty grid gives 0.00.
            double ttc = dgvLignes.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[3].Value) * Convert.ToDouble(r.Cells[4].Value) * (1 + Convert.ToDouble(r.Cells[5].Value) / 100));
            xLblTotal.Text = string.Format("Total TTC : {0:0.00}", ttc);
        }

        private void dgvLignes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, so header clicks are ignored.
            if (e.ColumnIndex == 7 && e.RowIndex >= 0)
            {
                dgvLignes.Rows.RemoveAt(e.RowIndex);
                Total();
            }
        }

        private void xBtnEnregistrer_Click(object sender, EventArgs e)
        {
            if (xCmbClient.SelectedIndex < 0 || dgvLignes.Rows.Count == 0)
            {
                MessageBox.Show("Choisir un client et ajouter au moins un produit.", "Commande", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int idClt = Convert.ToInt32(xCmbClient.SelectedValue);
            // The date is stored as text in Parametre.dateFormat.
            string date = xDtpDate.Value.ToString(Parametre.dateFormat);
            int idCmd;
            bool ok;
            if (cmd == null)
            {
                ok = Commandes.Add(idClt, date, xTxtSujet.Text.Trim(), xTxtRemarque.Text.Trim());
                // The new order's id is read right after Add, so the lines below attach to it.
                idCmd = Commandes.lastId();
            }
            else
            {
                // Les lignes d'une commande modifiée sont réécrites.
                ok = cmd.Update(idClt, date, xTxtSujet.Text.Trim(), xTxtRemarque.Text.Trim()) && PrdCmd.RemovePrduitWithIdCmd(cmd.Id);
                // Because of &&, the lines are not removed when the header update fails.
                idCmd = cmd.Id;
            }
            foreach (DataGridViewRow r in dgvLignes.Rows)
            {
                // Because of the short-circuit, writing stops at the first failure and later lines
                // are skipped.
                ok = ok && PrdCmd.Add(idCmd, Convert.ToInt32(r.Cells[0].Value), Convert.ToDouble(r.Cells[3].Value), Convert.ToDouble(r.Cells[4].Value), Convert.ToDouble(r.Cells[5].Value), r.Cells[1].Value.ToString(), r.Cells[2].Value.ToString());
            }
            // On failure the form stays open with its entries, so the user can try again.
            if (!ok)
            {
                MessageBox.Show("La commande n'a pas été enregistrée.", "Commande", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // ToList takes a snapshot of the open forms before each order list is reloaded.
            foreach (F_ListCmd liste in Application.OpenForms.OfType<F_ListCmd>().ToList())
            {
                liste.aficheTout();
            }
            this.Close();
        }
    }
}
