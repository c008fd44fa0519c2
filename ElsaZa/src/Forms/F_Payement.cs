/*
 * Records one payment against an invoice. On load it reads the invoice total, the amount already
 * paid and the amount remaining, and shows them. The validate button checks the typed amount and
 * payment type, stores the payment with a matching negative profit entry, refreshes the invoice
 * list on the menu form and closes. The caller must set idFac and idBonde before the form loads.
 * The static isOpen flag is shared by all instances and marks whether one is currently shown.
 */
using ElsaZa.Constans;
using ElsaZa.Properties;
using GestionDesStocks.Constans;
using System;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace ElsaZa.Forms
{
    public partial class F_Payement : Form
    {
        /// <summary>
        /// Read by the Load handler, so it must be assigned before Show or ShowDialog.
        /// </summary>
        public int idFac;
        public int idBonde;
        /// <summary>
        /// Sum of payments already recorded for the invoice, reloaded after each new payment so the
        /// remaining amount stays current.
        /// </summary>
        public double TotaleDavance;
        private double sommTTC;
        public static bool isOpen = false;
        private static System.Resources.ResourceManager rscManager = new System.Resources.ResourceManager(typeof(F_Payement));
        Bonde bonde = new Bonde();
        Factures fac = new Factures();
        TypePayements typeP = new TypePayements();
        public F_Payement()
        {
            InitializeComponent();
        }

        private void F_Payement_Load(object sender, EventArgs e)
        {
            this.mHeader1.Title = Text;
            isOpen = true;
            ChargeTypePayementItems();
            // Formatting to two decimals and parsing back rounds the total, for example 1234.567
            // becomes 1234.57; both steps use the current culture.
            sommTTC = Convert.ToDouble(string.Format("{0:0.00}", Bonde.sommeBondeTTC(idBonde)));
            fac = Factures.GetFacureWithID(idFac);
            bonde = Bonde.BondeWithId(idBonde);


            TotaleDavance = Payements.getTotaleDavance(fac.Id);

            xLblFactur.Text = idFac.ToString();
            xLblMT.Text = sommTTC + " DH";
            xLblMA.Text = TotaleDavance + " DH";
            // Remaining amount, for example 500 - 200 shows "300 DH".
            xLblMR.Text = (sommTTC - TotaleDavance) + " DH";
        }

        private void F_Payement_FormClosed(object sender, FormClosedEventArgs e)
        {
            isOpen = false;
        }

        private void xTxtTypPayement_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void xBtnValider_Click(object sender, EventArgs e)
        {
            try
            {
                // The dot is swapped for the culture's decimal separator so "12.5" parses where a
                // comma is expected. Accepted amounts lie in (0, 9999999999]; text that fails to
                // parse falls to the catch block.
                if ((double.Parse(xTxtPrice.Text.Trim().Replace('.', Program.CurentSeparatorDecimal)) > 9999999999) || (double.Parse(xTxtPrice.Text.Trim().Replace('.', Program.CurentSeparatorDecimal)) <= 0))
                {
                    MessageBox.Show(String.Format(Translations.String.Price_range_message, 0, 9999999999), this.xBtnValider.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (xTxtTypPayement.SelectedIndex < 0)
                {
                    MessageBox.Show(Translations.String.Select_payment_type_message, this.xBtnValider.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Rejects overpayment: with total 500 and 200 already paid, typing 350 exceeds the
                // remaining 300 and is refused.
                if (double.Parse(xTxtPrice.Text.Replace('.', Program.CurentSeparatorDecimal)) > (sommTTC - TotaleDavance))
                {
                    MessageBox.Show(Translations.String.Greater_price_message, this.xBtnValider.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (MessageBox.Show(Translations.String.Confirm_payment_message, this.xBtnValider.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // SelectedValue holds the id column because ValueMember is set to "id" in
                    // ChargeTypePayementItems.
                    Payements.Add(idFac, Convert.ToInt32(xTxtTypPayement.SelectedValue), double.Parse(xTxtPrice.Text.Replace('.', Program.CurentSeparatorDecimal)), txtRemarque.Text.Trim());
                    Benefice.Add(-1 * double.Parse(xTxtPrice.Text.Replace('.', Program.CurentSeparatorDecimal)), "Fact");
                    TotaleDavance = Payements.getTotaleDavance(fac.Id);

                    xLblMA.Text = TotaleDavance + " DH";
                    xLblMR.Text = (sommTTC - TotaleDavance) + " DH";

                    // Reloads the invoice grid with whichever filter radio button is checked, so
                    // the new payment shows up there.
                    if (F_Menu.frmFacture.xRBavance.Checked)
                    {
                        F_Menu.frmFacture.afiche(Factures.ListFactureAvance());
                    }
                    if (F_Menu.frmFacture.xRBnonpayes.Checked)
                    {
                        F_Menu.frmFacture.afiche(Factures.ListFactureNonPayes());
                    }
                    if (F_Menu.frmFacture.xRBpayes.Checked)
                    {
                        F_Menu.frmFacture.afiche(Factures.ListFacturePayes());
                    }
                    if (F_Menu.frmFacture.xRBtous.Checked)
                    {
                        F_Menu.frmFacture.afiche(Factures.ListFacture());
                    }
                    this.Close();

                }
            }
            catch
            {
                MessageBox.Show(Translations.String.Validate_information_message, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Runs on every path, including validation rejections and a "No" to the
                // confirmation, so the inputs are always cleared.
                xTxtPrice.Text = "";
                xTxtTypPayement.SelectedIndex = -1;
                txtRemarque.Text = "";
            }


        }

        /// <summary>
        /// Before a dot is typed, it allows digits, one dot and control keys; after a dot, only
        /// digits and control keys, with a one-second tooltip on rejection. Only keystrokes are
        /// checked, not pasted text.
        /// </summary>
        private void xTxtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {

            // accepte un seul point doit contenir un chiffre a la debut
            if (!xTxtPrice.Text.Contains('.'))
            {
                if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar) && (e.KeyChar != '.')))
                {
                    e.Handled = true;
                }

            }
            else
            {
                if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)))
                {
                    e.Handled = true;
                    xToolTipePrix.Show(Translations.String.Tooltip_price_text, xTxtPrice, 1000);
                }
            }
            if ((string.IsNullOrEmpty(xTxtPrice.Text)) && (e.KeyChar == '.'))
            {
                // A dot typed into an empty box gets a leading zero. The keystroke is not handled,
                // so the dot is then appended, giving "0.".
                xTxtPrice.Text = "0";
                xTxtPrice.SelectionStart = xTxtPrice.Text.Length + 1;

            }

        
        }

        private void xLblOpenTypePayement_Click(object sender, EventArgs e)
        {
            // Opens the payment-type editor modally, unless it is already open.
            if (!F_Autre.isOpenTypePayement)
            {
                var f_type_payement = new F_Autre() { Type_Autre = F_Autre.TYPE_PAYEMENT };
                f_type_payement.ShowDialog();
            }
            else
            {
                MessageBox.Show(Translations.String.Type_payment_open_message);

            }
        }
        /// <summary>
        /// Public so the list can be rebound after types change. Clearing the selection and text
        /// leaves no type preselected.
        /// </summary>
        public void ChargeTypePayementItems()
        {
            xTxtTypPayement.DataSource = TypePayements.ListPayements();
            xTxtTypPayement.DisplayMember = "type";
            xTxtTypPayement.ValueMember = "id";
            this.xTxtTypPayement.SelectedIndex = -1;
            this.xTxtTypPayement.Text = "";
        }

        private void xTxtTypPayement_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every keystroke, so a type can only be picked from the list.
            e.Handled = true;
        }
    }
}
