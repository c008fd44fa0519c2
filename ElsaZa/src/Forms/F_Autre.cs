/*
 * Manages a reference list chosen by Type_Autre, which must be set before the form loads; only
 * TYPE_PAYEMENT has behaviour, and any other value leaves the list empty. Loading sets the static
 * isOpenTypePayement flag and closing clears it. Every add or delete reloads through Charger,
 * which also refreshes each open F_Payement.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElsaZa.Constans;

namespace ElsaZa.Forms
{
    /// <summary>
    /// Liste de référence du type Type_Autre (TYPE_PAYEMENT : les types de payement) : ajouter, supprimer.
    /// </summary>
    public partial class F_Autre : Form
    {
        public const int TYPE_PAYEMENT = 1;
        /// <summary>
        /// Static, so it is shared by all instances; it changes only when Type_Autre is
        /// TYPE_PAYEMENT.
        /// </summary>
        public static bool isOpenTypePayement = false;

        public int Type_Autre { get; set; }

        public F_Autre()
        {
            InitializeComponent();
        }

        private void F_Autre_Load(object sender, EventArgs e)
        {
            if (Type_Autre == TYPE_PAYEMENT)
            {
                isOpenTypePayement = true;
                Charger();
            }
        }

        private void F_Autre_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Type_Autre == TYPE_PAYEMENT)
            {
                isOpenTypePayement = false;
            }
        }

        /// <summary>
        /// Recharge la liste, et celle d'un F_Payement ouvert.
        /// </summary>
        private void Charger()
        {
            xLstTypes.DataSource = TypePayements.ListPayements();
            // The list shows the "type" column and yields "id" as SelectedValue, which the delete
            // handler converts to an int.
            xLstTypes.DisplayMember = "type";
            xLstTypes.ValueMember = "id";
            // ToList takes a snapshot of the open forms before each one reloads its items.
            foreach (F_Payement f in Application.OpenForms.OfType<F_Payement>().ToList())
            {
                f.ChargeTypePayementItems();
            }
        }

        private void xBtnAjouter_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input is rejected; the stored value is the trimmed text, so
            // "  Chèque " is saved as "Chèque".
            if (xTxtType.Text.Trim() == "")
            {
                MessageBox.Show("Saisir un type de payement.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            TypePayements.Add(xTxtType.Text.Trim());
            xTxtType.Text = "";
            Charger();
        }

        private void xBtnSupprimer_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, including when the list is empty.
            if (xLstTypes.SelectedIndex < 0)
            {
                MessageBox.Show("Choisir un type de payement.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            TypePayements.GetTypePayementWithID(Convert.ToInt32(xLstTypes.SelectedValue)).Delete();
            Charger();
        }
    }
}
