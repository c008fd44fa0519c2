/*
 * Lists orders in a data grid, filters them from a search box, and launches per-row actions: view
 * or edit, print, and create a delivery note. Rows come from a DataTable returned by Commandes and
 * are copied into the grid by afiche, which also colours the rows whose flag column is 1. Clicks
 * on button cells are routed by column index, using the order number in column 0 as the order id.
 * The static isOpen flag and the shared form references on F_Menu keep one order form and one
 * delivery-note form open inside the MDI parent.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElsaZa.Constans;
using GestionDesStocks.Constans;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;



namespace ElsaZa.Forms
{
    public partial class F_ListCmd : Form
    {
        /// <summary>
        /// Static, so it is true while any instance of this form is loaded. It is set on Load and
        /// cleared on FormClosed.
        /// </summary>
        public static bool isOpen = false;
        DataTable dtCmd = new DataTable();


        public F_ListCmd()
        {
            InitializeComponent();

        }
        private void F_ListCmd_Load(object sender, EventArgs e)
        {
            isOpen = true;
            dtCmd = Commandes.ListCommandes();
            afiche(this.dtCmd);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_ListCmd));

            this.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");

            this.WindowState = FormWindowState.Maximized;

        }

        private void F_ListCmd_FormClosed(object sender, FormClosedEventArgs e)
        {
            isOpen = false;
        }

        /// <summary>
        /// Runs on every text change. Each keystroke re-queries using the trimmed text and rebuilds
        /// the whole grid.
        /// </summary>
        private void xTxtRecherche_TextChanged(object sender, EventArgs e)
        {
            dtCmd = Commandes.RechercherCommade(this.xTxtRecherche.Text.Trim());
            afiche(dtCmd);
        }

        private void dgvListCmd_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 6 is the "Afficher/Editer" button. The grid's column order is N°, Client,
            // Date, Sujet, Montant, hidden Facturer, and then the button columns at 6, 7, 8 and 9.
            if (e.ColumnIndex == 6 && e.RowIndex >= 0)
            {
                int id = Convert.ToInt32(dgvListCmd[0, e.RowIndex].Value);
                Commandes cmd = Commandes.GetCommadeWithId(id);

                // A value of 1 blocks editing. The message is shown and no form opens.
                if (cmd.IsEditable == 1)
                {
                    MessageBox.Show("Ce commande a un bon de livraison ou plusieur, elle ne peut pas être modifier!", "Commande", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Any open order form is closed first, so F_Menu.frmCmd ends up holding the
                    // single new form. The order is assigned to cmd before Show.
                    if (F_Commandes.isOpen)
                    {
                        F_Menu.frmCmd.Close();

                        F_Menu.frmCmd = new F_Commandes();
                        F_Menu.frmCmd.cmd = Commandes.GetCommadeWithId(id);
                        F_Menu.frmCmd.MdiParent = F_Menu.frmMenu;
                        F_Menu.frmCmd.Show();
                    }
                    else
                    {
                        F_Menu.frmCmd = new F_Commandes();
                        F_Menu.frmCmd.cmd = Commandes.GetCommadeWithId(id);
                        F_Menu.frmCmd.MdiParent = F_Menu.frmMenu;
                        F_Menu.frmCmd.Show();
                    }
                }
            }

            // Column 8 is "Imprimer".
            if (e.ColumnIndex == 8 && e.RowIndex >= 0)
            {
                int id = Convert.ToInt32(dgvListCmd[0, e.RowIndex].Value);
                Imprimer.Commande(id);
            }


            // Column 9 is "Bon de livraison". As with orders, an open F_Bonde is closed before a
            // fresh one is created for this order.
            if (e.ColumnIndex == 9 && e.RowIndex >= 0)
            {
                if (F_Bonde.isOpen)
                {
                    F_Menu.frmBonde.Close();
                }

                int id = Convert.ToInt32(dgvListCmd[0, e.RowIndex].Value);
                F_Menu.frmBonde = new F_Bonde();
                F_Menu.frmBonde.MdiParent = F_Menu.frmMenu;

                F_Menu.frmBonde.cmd = Commandes.GetCommadeWithId(id);

                F_Menu.frmBonde.Show();
            }

        }

        /// <summary>
        /// Source columns 0, 1, 3, 4 and 5 fill grid columns 0 to 4. Column 2 is only read as a
        /// flag. The amount is formatted with two decimals, so 12.5 becomes "12.50".
        /// </summary>
        public void afiche(DataTable dt)

        {
            dgvListCmd.Rows.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Reports progress to the menu form as (total rows, current index) on each row.
                F_Menu.frmMenu.Loading(dt.Rows.Count, i);
                dgvListCmd.Rows.Add(dt.Rows[i][0], dt.Rows[i][1], Convert.ToDateTime(dt.Rows[i][3]).ToString(Parametre.dateFormatFrancais), dt.Rows[i][4], String.Format("{0:0.00}", dt.Rows[i][5]));

                // Rows are added in table order, so the index i is also the grid row index passed
                // to ChangeRowsColor.
                if (Convert.ToInt32(dt.Rows[i][2]) == 1)
                {
                    ChangeRowsColor(i);
                }

            }

        }

        private void xBtnFermer_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the search box and reloads every order. Clearing the box also raises TextChanged,
        /// which runs a search with empty text before this method builds its own list.
        /// </summary>
        public void aficheTout()

        {
            DataTable dt = Commandes.ListCommandes();
            this.xTxtRecherche.Clear();

            dgvListCmd.Rows.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                F_Menu.frmMenu.Loading(dt.Rows.Count, i);
                dgvListCmd.Rows.Add(dt.Rows[i][0], dt.Rows[i][1], Convert.ToDateTime(dt.Rows[i][3]).ToString(Parametre.dateFormatFrancais), dt.Rows[i][4], dt.Rows[i][5]);
                if (Convert.ToInt32(dt.Rows[i][2]) == 1)
                {
                    ChangeRowsColor(i);
                }

            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Writes an empty Letter-size document to a fixed path and then opens that file with the
        /// default application.
        /// </summary>
        private void GeneratePdf()
        {
            Document doc = new Document(PageSize.Letter, 10, 10, 42, 35);
            PdfWriter wri = PdfWriter.GetInstance(doc, new FileStream("C:\\Gstock\\Test.pdf", FileMode.Create));
            doc.Open();

            doc.Close();
            System.Diagnostics.Process.Start(@"C:\Gstock\Test.pdf");

        }

        private void ExportDataTableToPdf(DataTable dtblTable, String strPdfPath, string strHeader, Constans.Clients clt, Constans.Commandes cmd)
        {
        }

        /// <summary>
        /// Paints the row with the same green used for the button cells in columns 6 and 7. The
        /// button cells are set to Flat so that their background colour shows.
        /// </summary>
        private void ChangeRowsColor(int rowIndex)
        {
            // Under Mono the added rows share the template's style object: the row gets its own copy.
            dgvListCmd.Rows[rowIndex].DefaultCellStyle = new DataGridViewCellStyle(dgvListCmd.Rows[rowIndex].DefaultCellStyle);
            dgvListCmd.Rows[rowIndex].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#5AB996");
            dgvListCmd.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.White;
            DataGridViewButtonCell button = (DataGridViewButtonCell)dgvListCmd.Rows[rowIndex].Cells[6];
            button.FlatStyle = FlatStyle.Flat;
            button.Style.BackColor = ColorTranslator.FromHtml("#5AB996");

            button = (DataGridViewButtonCell)dgvListCmd.Rows[rowIndex].Cells[7];
            button.FlatStyle = FlatStyle.Flat;
            button.Style.BackColor = ColorTranslator.FromHtml("#5AB996");
        }

        /// <summary>
        /// Opens a new order form only when none is open. Otherwise it maximizes the existing form
        /// held in F_Menu.frmCmd.
        /// </summary>
        private void xBtnCommande_Click(object sender, EventArgs e)
        {

            if (F_Commandes.isOpen == false)
            {
                F_Menu.frmCmd = new F_Commandes();
                F_Menu.frmCmd.MdiParent = F_Menu.frmMenu;
                F_Menu.frmCmd.Show();
            }
            else
            {
                F_Menu.frmCmd.WindowState = FormWindowState.Maximized;
            }
        }

        private void xTxtRecherche_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
    }
}
