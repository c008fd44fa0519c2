/*
 * Collects a client's details from the text boxes laid out in the designer and saves them on
 * Valider, while Annuler just closes the form. A save first resolves the city to an id, then
 * passes every trimmed field to Clients.Add. On success it clears the inputs and, if the orders
 * form is open, calls its ChargerClients.
 */
using System;
using System.Windows.Forms;
using ElsaZa.Constans;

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

        /// <summary>
        /// Valider : la ville est cherchée par son nom, ou ajoutée sous le pays saisi.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string rs = textRetourProduits9.mText.Trim(), nom = textRetourProduits7.mText.Trim(), prenom = textRetourProduits1.mText.Trim();
            string ville = textRetourProduits5.mText.Trim();
            // Whitespace-only text counts as empty after Trim, so blanks in all three name boxes
            // are refused even when a city is given.
            if ((rs == "" && nom == "" && prenom == "") || ville == "")
            {
                MessageBox.Show("Saisir la société ou le nom du client, et sa ville.", "Clients", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int idVille = Villes.IdVille(ville, textRetourProduits8.mText.Trim());
            // Arguments follow the designer labels in order: Société, Nom, Prénom, Téléphone 1,
            // Téléphone 2, Email, Sie web, Adresse.
            if (Clients.Add(rs, nom, prenom, textRetourProduits3.mText.Trim(), textRetourProduits6.mText.Trim(), textRetourProduits4.mText.Trim(), textRetourProduits2.mText.Trim(), textRetourProduits10.mText.Trim(), idVille))
            {
                // Empties every TextRetourProduits in panel4, Pays and Ville included, and leaves
                // the labels untouched.
                foreach (Control c in panel4.Controls)
                {
                    if (c is UserControls.TextRetourProduits)
                    {
                        ((UserControls.TextRetourProduits)c).mText = "";
                    }
                }
                if (F_Commandes.isOpen)
                {
                    F_Menu.frmCmd.ChargerClients();
                }
                MessageBox.Show("Client enregistré.", "Clients", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Le client n'a pas été enregistré.", "Clients", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
