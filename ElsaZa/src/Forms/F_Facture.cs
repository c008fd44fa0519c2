/*
 * Lists invoices in a maximized form and reloads the grid on load and whenever a filter radio
 * button becomes checked. Each row shows the amount, the total paid and the remaining balance. The
 * print button cell prints that invoice, and the payment button opens a modal payment dialog for
 * the invoice and its hidden idBonde.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElsaZa.Constans;
using GestionDesStocks.Constans;

namespace ElsaZa.Forms
{
    /// <summary>
    /// Liste des factures, filtrée par tous, payées, non payées ou avance ; chaque ligne s'imprime ou se paye.
    /// </summary>
    public partial class F_Facture : Form
    {
        public F_Facture()
        {
            InitializeComponent();
        }

        private void F_Facture_Load(object sender, EventArgs e)
        {
            Actualiser();
            this.WindowState = FormWindowState.Maximized;
        }

        private void xRB_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button being unchecked and the one being checked,
            // so only the checked one reloads.
            if (((RadioButton)sender).Checked)
            {
                Actualiser();
            }
        }

        /// <summary>
        /// Recharge la liste du filtre coché.
        /// </summary>
        public void Actualiser()
        {
            if (xRBpayes.Checked)
            {
                afiche(Factures.ListFacturePayes());
            }
            else if (xRBnonpayes.Checked)
            {
                afiche(Factures.ListFactureNonPayes());
            }
            else if (xRBavance.Checked)
            {
                afiche(Factures.ListFactureAvance());
            }
            else
            {
                // When no other filter is checked, the "Tous" button is the one that applies.
                afiche(Factures.ListFacture());
            }
        }

        /// <summary>
        /// Colonnes de dt : 0 id, 1 idBonde, 2 client, 3 date, 4 montant, 5 total payé.
        /// </summary>
        public void afiche(DataTable dt)
        {
            // The grid is cleared first, so each reload replaces the rows instead of appending to
            // them.
            dgvFactures.Rows.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // This needs the menu form to exist; the bar reaches its maximum on the last row.
                F_Menu.frmMenu.Loading(dt.Rows.Count, i);
                double montant = Convert.ToDouble(dt.Rows[i][4]), paye = Convert.ToDouble(dt.Rows[i][5]);
                // Reste is montant minus paye, so 100 and 40 give "60.00".
                dgvFactures.Rows.Add(dt.Rows[i][0], dt.Rows[i][1], dt.Rows[i][2], Convert.ToDateTime(dt.Rows[i][3]).ToString(Parametre.dateFormatFrancais), String.Format("{0:0.00}", montant), String.Format("{0:0.00}", paye), String.Format("{0:0.00}", montant - paye));
            }
        }

        private void dgvFactures_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            int id = Convert.ToInt32(dgvFactures[0, e.RowIndex].Value);
            // Column 7 is the print button and column 8 the payment button; any other column does
            // nothing.
            if (e.ColumnIndex == 7)
            {
                Imprimer.Facture(id);
            }
            if (e.ColumnIndex == 8)
            {
                // The using block disposes the dialog once it closes.
                using (var f_payement = new F_Payement() { idFac = id, idBonde = Convert.ToInt32(dgvFactures[1, e.RowIndex].Value) })
                {
                    f_payement.ShowDialog();
                }
            }
        }
    }
}
