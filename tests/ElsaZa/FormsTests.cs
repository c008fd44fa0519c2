/*
 * Drives the ElsaZa screens end to end through FormsApp. Each test starts the program, on a
 * freshly deleted Gstock folder unless fresh is false. It then clicks menu items, buttons and grid
 * button cells by raising their On... methods on the UI thread, and checks grids, labels, the
 * recorded message-box texts and database rows. Message boxes are answered automatically with
 * app.Answer, Yes unless a test changes it, and their texts pile up in app.Boxes, so a Boxes
 * assertion covers every box shown since start. Modal forms are reached through app.Dialog and
 * other screens through app.Wait. Disposing the app closes the menu and waits for Program.Main to
 * return; it throws a TimeoutException naming the forms still visible.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElsaZa.Constans;
using ElsaZa.Forms;
using ElsaZa.Properties;
using GestionDesStocks.Constans;
using ElsaZa.UserControls;
using Xunit;

namespace Tests.ElsaZa
{
    public class FormsTests
    {
        /// <summary>
        /// Runs select count(*) from the given text, so a where clause can ride along with the
        /// table name, as in Count("T_Commands where editable = 1").
        /// </summary>
        static int Count(string table) => Convert.ToInt32(Connection.AfichResult("select count(*) from " + table).Rows[0][0]);

        /// <summary>
        /// The order list opens as a plain child window, so Wait can poll for it: up to 200 tries,
        /// 50 ms apart.
        /// </summary>
        static F_ListCmd OpenOrders(FormsApp app)
        {
            app.Click(app.Menu, "xMnuCommandes");
            return app.Wait<F_ListCmd>();
        }

        /// <summary>
        /// The payment form is modal, and ShowDialog does not return until it closes, so waiting on
        /// the click with Do would time out after 10 seconds. Dialog posts the click without
        /// waiting and then polls for the form. The invoice list is returned as well, so a test can
        /// check it after paying.
        /// </summary>
        static (F_Facture, F_Payement) OpenPayment(FormsApp app)
        {
            app.Click(app.Menu, "xMnuFactures");
            var f = app.Wait<F_Facture>();
            return (f, app.Dialog<F_Payement>(() => app.Cell(f, "dgvFactures", 8, 0)));
        }

        [Fact]
        public void Start_MakesAndSeedsTheDatabaseOnce_SeparatorFromTheCulture()
        {
            // The empty culture name is the invariant culture. Disposing at once lets Main finish
            // before the database file is checked.
            using (new FormsApp()) { }
            Assert.True(File.Exists(Connection.DbFile));
            Assert.Equal('.', global::ElsaZa.Program.CurentSeparatorDecimal);
            // fresh: false keeps the existing database. The counts checked below expect a single
            // seeding after the two starts.
            using (new FormsApp(fresh: false, culture: "fr-FR")) { }
            Assert.Equal(',', global::ElsaZa.Program.CurentSeparatorDecimal);
            Assert.Equal(new[] { 1, 1, 1, 4, 4 }, new[] { "T_App", "T_Parametre", "T_TypePayement", "T_Villes", "T_Tva" }.Select(Count));
        }

        [Fact]
        public void Menu_OpensEachScreenOnceAsAChild_LoadingMovesItsBar()
        {
            using (var app = new FormsApp())
            {
                // Two orders give the screens data to load. The bar is expected at 2 of 2 once all
                // three screens are open.
                DataDb.Order();
                DataDb.Order();
                foreach (var screen in new[] { Tuple.Create("xMnuCommandes", typeof(F_ListCmd)), Tuple.Create("xMnuFactures", typeof(F_Facture)), Tuple.Create("xMnuClients", typeof(F_ListClients)) })
                {
                    // Each item is clicked twice, and only one child of that type may exist
                    // afterwards.
                    app.Click(app.Menu, screen.Item1);
                    app.Click(app.Menu, screen.Item1);
                    Assert.Single(app.Do(() => app.Menu.MdiChildren.Where(f => f.GetType() == screen.Item2).ToArray()));
                }
                // The static F_Menu.frmFacture must point to the same instance as the one invoice
                // child, not to another copy.
                Assert.Same(F_Menu.frmFacture, app.Do(() => app.Menu.MdiChildren.OfType<F_Facture>().Single()));
                var bar = app.Get<System.Windows.Forms.ProgressBar>(app.Menu, "xProgressBar");
                Assert.Equal(new[] { 2, 2 }, app.Do(() => new[] { bar.Value, bar.Maximum }));
                // Loading(4, 0) is expected to set the maximum to 4 and advance the bar once, to
                // 1.
                app.Do(() => app.Menu.Loading(4, 0));
                Assert.Equal(new[] { 1, 4 }, app.Do(() => new[] { bar.Value, bar.Maximum }));
            }
        }

        [Fact]
        public void ClientForm_SavesTheClient_CityAndCountryAddedOnceOrReused_AnnulerCloses()
        {
            using (var app = new FormsApp())
            {
                app.Click(app.Menu, "xMnuClients");
                var f = app.Wait<F_ListClients>();
                // Each entry gives the texts for textRetourProduits9, 7, 1, 3, 5 and 8, in that
                // order. Values one, two, three, five and six come back in the query below as RS,
                // nom, prénom, city and country. The last entry has no company and no name, so it
                // is refused.
                foreach (var c in new[] { "|Alami|Sara||Lyon|France", "|Benali|||Lyon|France", "Atlas||||Rabat|Maroc", "|||0611|Fes|Maroc" })
                {
                    string[] v = c.Split('|');
                    string[] boxes = { "9", "7", "1", "3", "5", "8" };
                    // All six boxes are filled inside one Do, on the UI thread, before the save
                    // click.
                    app.Do(() => { for (int i = 0; i < 6; i++) ((TextRetourProduits)FormsApp.Field(f, "textRetourProduits" + boxes[i])).mText = v[i]; });
                    app.Click(f, "button1");
                }
                // Boxes keeps every message in order, so the refusal comes fourth and no other box
                // appeared.
                Assert.Equal(new[] { "Client enregistré.", "Client enregistré.", "Client enregistré.", "Saisir la société ou le nom du client, et sa ville." }, app.Boxes);
                Assert.Equal(new[] { "|Alami|Sara|Lyon|France", "|Benali||Lyon|France", "Atlas|||Rabat|Maroc" },
                    FormsApp.Query("select c.RS, c.nom, c.prenom, v.nom, p.pays from T_Client c, T_Villes v, T_Pays p where v.id = c.ville and p.id = v.idPays order by c.id"));
                // Lyon with France was entered twice yet must be stored once: the second client
                // reuses the existing city and country.
                Assert.Equal(new[] { 5, 2 }, new[] { Count("T_Villes"), Count("T_Pays") });
                // Clicking button2 must close the list form and dispose it.
                app.Click(f, "button2");
                Assert.True(app.Do(() => f.IsDisposed));
            }
        }

        [Fact]
        public void Orders_ListsEveryOrder_InvoicedInGreen_SearchFilters_CreerOpensAnEmptyOrder()
        {
            using (var app = new FormsApp())
            {
                // Order 1 comes from DataDb.Order and is invoiced. Order 2 is added directly for
                // client 1 with no lines, so its total cell is empty.
                DataDb.Invoice(DataDb.Order());
                Commandes.Add(1, "2024-03-07", "Bureau", "");
                var list = OpenOrders(app);
                // Rows are expected newest first, with dates shown as dd/MM/yyyy; only the first
                // five cells are compared.
                Assert.Equal(new[] { "2|Alami Sara|07/03/2024|Bureau|", "1|Alami Sara|05/03/2024|Chaises|153.00" },
                    app.Rows(list, "dgvListCmd").Select(r => string.Join("|", r.Take(5))));
                // Only the invoiced order gets the #5AB996 back colour. The other keeps
                // Color.Empty, the grid default.
                Assert.Equal(new[] { Color.Empty, ColorTranslator.FromHtml("#5AB996") }, app.Do(() => app.Get<DataGridView>(list, "dgvListCmd").Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor).ToArray()));
                // Typing alone filters the list, with no button click. Matching ignores case,
                // since "bureau" finds "Bureau".
                app.Do(() => app.Get<TextBox>(list, "xTxtRecherche").Text = "bureau");
                Assert.Equal("2", app.Rows(list, "dgvListCmd").Single()[0]);
                app.Click(list, "xBtnCommande");
                var order = app.Wait<F_Commandes>();
                // A null cmd marks a new, empty order rather than one opened for editing.
                Assert.Null(order.cmd);
                Assert.Same(app.Menu, app.Do(() => order.MdiParent));
            }
        }

        [Fact]
        public void OrderForm_SavesANewOrderWithItsLines_ThenEditsIt()
        {
            using (var app = new FormsApp())
            {
                Clients.Add("", "Alami", "Sara", "", "", "", "", "", 1);
                // The expected lines store Chaise with product id 2, so a product with id 1
                // already exists. The product combo lists Chaise at index 0 and that product,
                // saved as Service, at index 1.
                Connection.ExecuteQuery("insert into T_Produits (libelle, sellPrice, unite, idtva, active) values ('Chaise', 50, 2, 3, 1)");
                var list = OpenOrders(app);
                app.Click(list, "xBtnCommande");
                var f = app.Wait<F_Commandes>();
                app.Do(() =>
                {
                    app.Get<ComboBox>(f, "xCmbClient").SelectedIndex = 0;
                    app.Get<TextBox>(f, "xTxtSujet").Text = "Salon";
                    app.Get<ComboBox>(f, "xCmbProduit").SelectedIndex = 0;
                    app.Get<TextBox>(f, "xTxtQte").Text = "2";
                });
                // Picking a product fills the price box with its sell price.
                Assert.Equal("50", app.Do(() => app.Get<TextBox>(f, "xTxtPrix").Text));
                app.Click(f, "xBtnAjouter");
                app.Do(() =>
                {
                    app.Get<ComboBox>(f, "xCmbProduit").SelectedIndex = 1;
                    app.Get<TextBox>(f, "xTxtQte").Text = "3";
                    app.Get<TextBox>(f, "xTxtPrix").Text = "10.5";
                    // SelectedValue 10.0 picks the 10% rate for the second line. The first line
                    // keeps the Chaise rate, saved as 20.
                    app.Get<ComboBox>(f, "xCmbTva").SelectedValue = 10.0;
                });
                app.Click(f, "xBtnAjouter");
                // Worked total: 2 × 50 × 1.20 = 120, plus 3 × 10.5 × 1.10 = 34.65, gives 154.65.
                Assert.Equal("Total TTC : 154.65", app.Do(() => app.Get<Label>(f, "xLblTotal").Text));
                app.Click(f, "xBtnEnregistrer");
                // The new order gets id 1, client 1, devise 1 and editable 0.
                Assert.Equal(new[] { "1|1|Salon|1|0" }, FormsApp.Query("select id, idClt, sujet, devise, editable from T_Commands"));
                Assert.Equal(new[] { "1|2|2|50|20|Pièce|Chaise", "1|1|3|10.5|10|Service|Service" }, FormsApp.Query("select idCmd, idPrd, Qte, price, tva, unite, produit from T_PrdCmd"));
                // The order list behind the form refreshes after the save and shows the same TTC
                // total.
                Assert.Equal("154.65", app.Rows(list, "dgvListCmd").Single()[4]);

                // Column 6 of a list row opens the order for editing. The other tests use column 8
                // to print and column 9 to open a delivery note.
                app.Cell(list, "dgvListCmd", 6, 0);
                f = app.Wait<F_Commandes>();
                Assert.Equal(2, app.Rows(f, "dgvLignes").Length);
                // Column 7 of the lines grid removes the first line, Chaise, so only the Service
                // line is left after saving.
                app.Cell(f, "dgvLignes", 7, 0);
                app.Do(() => app.Get<TextBox>(f, "xTxtSujet").Text = "Salon bleu");
                app.Click(f, "xBtnEnregistrer");
                // Editing updates order 1 in place rather than adding a second order.
                Assert.Equal(new[] { "1|Salon bleu" }, FormsApp.Query("select id, sujet from T_Commands"));
                Assert.Equal(new[] { "Service" }, FormsApp.Query("select produit from T_PrdCmd where idCmd = 1"));
                // No message box appeared during the whole flow.
                Assert.Empty(app.Boxes);
            }
        }

        [Theory]
        [InlineData(false, "abc", "Choisir un produit, une quantité, un prix et une TVA valides.")]
        [InlineData(true, "2", "Choisir un client et ajouter au moins un produit.")]
        public void OrderForm_RefusesAMissingProductOrClient(bool line, string qte, string message)
        {
            using (var app = new FormsApp())
            {
                app.Click(OpenOrders(app), "xBtnCommande");
                var f = app.Wait<F_Commandes>();
                app.Do(() =>
                {
                    app.Get<ComboBox>(f, "xCmbProduit").SelectedIndex = 0;
                    app.Get<ComboBox>(f, "xCmbTva").SelectedIndex = 0;
                    app.Get<TextBox>(f, "xTxtQte").Text = qte;
                });
                // With line true, saving is tried with no client and no line added. With line
                // false, adding a line is tried with the quantity "abc".
                app.Click(f, line ? "xBtnEnregistrer" : "xBtnAjouter");
                Assert.Equal(new[] { message }, app.Boxes);
                Assert.Equal(0, Count("T_Commands"));
            }
        }

        [Fact]
        public void OrderWithADeliveryNote_IsNotOpenedForEditing()
        {
            using (var app = new FormsApp())
            {
                // Opening the order for editing must show the refusal, and F_Commandes.isOpen must
                // stay false.
                Commandes.NonEditable(DataDb.Order());
                var list = OpenOrders(app);
                app.Cell(list, "dgvListCmd", 6, 0);
                Assert.Equal(new[] { "Ce commande a un bon de livraison ou plusieur, elle ne peut pas être modifier!" }, app.Boxes);
                Assert.False(F_Commandes.isOpen);
            }
        }

        [Fact]
        public void PrintOrder_WritesAndOpensItsPdf()
        {
            using (var app = new FormsApp())
            {
                int id = DataDb.Order();
                app.Cell(OpenOrders(app), "dgvListCmd", 8, 0);
                // Opened polls up to 100 times, 50 ms apart, until the viewer log lists one path.
                string pdf = FormsApp.Opened(1).Single();
                // The expected name joins the order id and today's date as dd_MM_yyyy, under
                // Gstock/Impression/Commandes.
                Assert.EndsWith("/Gstock/Impression/Commandes/" + id + "_" + DateTime.Now.ToString("dd_MM_yyyy") + ".pdf", pdf);
                string text = DataDb.Text(pdf);
                Assert.Contains("COMMANDE", text);
                Assert.Contains("Total TTC : 153.00 DH", text);
            }
        }

        [Fact]
        public void DeliveryNote_DeliversAPartialQuantity_PrintsIt_InvoicesOnlyTheDelivered()
        {
            using (var app = new FormsApp())
            {
                int id = DataDb.Order();
                var list = OpenOrders(app);
                app.Cell(list, "dgvListCmd", 9, 0);
                var f = app.Wait<F_Bonde>();
                // Skip(1) drops the first cell. The rest read product, ordered quantity and
                // quantity to deliver, which starts equal to the ordered one.
                Assert.Equal(new[] { "Chaise|2|2", "Vis|3|3" }, app.Rows(f, "dgvLignes").Select(r => string.Join("|", r.Skip(1))));
                // Column 3 holds the quantity to deliver: one chair and no screws.
                app.Do(() => { var g = app.Get<DataGridView>(f, "dgvLignes"); g[3, 0].Value = "1"; g[3, 1].Value = "0"; });
                app.Click(f, "xBtnEnregistrer");
                // Saving asks whether to invoice. Answer is Yes, so an invoice is made.
                Assert.Equal(new[] { "Voulez-vous facturer ce bon de livraison ?" }, app.Boxes);
                Assert.Equal(new[] { "1|1|1|1" }, FormsApp.Query("select b.id, b.idCmd, b.facturer, p.qte from T_Bonde b, T_BondePrd p where p.idBonde = b.id"));
                // The invoice amount is 60: one chair at 50 plus 20% tax, not the order's whole
                // 153.
                Assert.Equal(new[] { "1|1|60" }, FormsApp.Query("select id, idBonde, montant from T_Factures"));
                // After a delivery note both editable and facturer read 1. The refused cases below
                // expect no order with editable = 1.
                Assert.Equal(new[] { "1|1" }, FormsApp.Query("select editable, facturer from T_Commands"));
                Assert.Contains("BON DE LIVRAISON", DataDb.Text(FormsApp.Opened(1).Single()));
                Assert.Equal(ColorTranslator.FromHtml("#5AB996"), app.Do(() => app.Get<DataGridView>(list, "dgvListCmd").Rows[0].DefaultCellStyle.BackColor));

                // Answering No to the invoice question stores a second note but no second invoice.
                app.Answer = DialogResult.No;
                app.Cell(list, "dgvListCmd", 9, 0);
                app.Click(app.Wait<F_Bonde>(), "xBtnEnregistrer");
                Assert.Equal(new[] { 2, 1 }, new[] { Count("T_Bonde"), Count("T_Factures") });
            }
        }

        [Theory]
        [InlineData("3", "La quantité à livrer de « Chaise » doit aller de 0 à la quantité commandée.")]
        [InlineData("0", "Saisir au moins une quantité à livrer.")]
        public void DeliveryNote_RefusesAQuantityAboveTheOrderOrNothingToDeliver(string qte, string message)
        {
            using (var app = new FormsApp())
            {
                DataDb.Order();
                app.Cell(OpenOrders(app), "dgvListCmd", 9, 0);
                var f = app.Wait<F_Bonde>();
                // Row 0 is Chaise, ordered 2, and row 1 gets 0. A quantity of 3 is above 2; a
                // quantity of 0 leaves nothing to deliver at all.
                app.Do(() => { var g = app.Get<DataGridView>(f, "dgvLignes"); g[3, 0].Value = qte; g[3, 1].Value = "0"; });
                app.Click(f, "xBtnEnregistrer");
                Assert.Equal(new[] { message }, app.Boxes);
                // A refused note stores nothing and leaves the order unmarked.
                Assert.Equal(new[] { 0, 0 }, new[] { Count("T_Bonde"), Count("T_Commands where editable = 1") });
            }
        }

        [Theory]
        [InlineData("xRBtous", "3,2,1")]
        [InlineData("xRBpayes", "1")]
        [InlineData("xRBnonpayes", "3")]
        [InlineData("xRBavance", "2")]
        public void Invoices_EachFilterShowsItsList(string filter, string ids)
        {
            using (var app = new FormsApp())
            {
                for (int i = 0; i < 3; i++)
                    DataDb.Invoice(DataDb.Order());
                // Invoice 1 is paid its full 93. Invoice 2 gets 50.5 of 93, leaving 42.50. Invoice
                // 3 gets nothing.
                Payements.Add(1, 1, 93, "");
                Payements.Add(2, 1, 50.5, "");
                app.Click(app.Menu, "xMnuFactures");
                var f = app.Wait<F_Facture>();
                app.Do(() => app.Get<RadioButton>(f, filter).Checked = true);
                // Invoice ids are expected newest first.
                Assert.Equal(ids, string.Join(",", app.Rows(f, "dgvFactures").Select(r => r[0])));
                // Columns 5 and 6 hold the amount paid and the amount remaining.
                Assert.All(app.Rows(f, "dgvFactures").Where(r => r[0] == "2"), r => Assert.Equal("50.50|42.50", r[5] + "|" + r[6]));
            }
        }

        [Fact]
        public void Invoices_PrintARow_PayARowOpensThePaymentOfItsInvoice()
        {
            using (var app = new FormsApp())
            {
                DataDb.Invoice(DataDb.Order());
                app.Click(app.Menu, "xMnuFactures");
                var f = app.Wait<F_Facture>();
                // The expected first seven cells: invoice id, 1, client, date, total, paid and
                // remaining.
                Assert.Equal("1|1|Alami Sara|06/03/2024|93.00|0.00|93.00", string.Join("|", app.Rows(f, "dgvFactures").Single().Take(7)));
                // Column 7 prints the invoice as a pdf. Column 8 opens the payment form for that
                // row's invoice and delivery note.
                app.Cell(f, "dgvFactures", 7, 0);
                string text = DataDb.Text(FormsApp.Opened(1).Single());
                Assert.Contains("FACTURE", text);
                Assert.Contains("Total TTC : 93.00 DH", text);
                var p = app.Dialog<F_Payement>(() => app.Cell(f, "dgvFactures", 8, 0));
                Assert.Equal(new[] { 1, 1 }, new[] { p.idFac, p.idBonde });
                // The modal form is closed on the UI thread so that Dispose can then close the
                // menu.
                app.Do(() => p.Close());
            }
        }

        [Fact]
        public void Payment_StoresAConfirmedPayment_BooksIt_RefreshesTheInvoices_Closes()
        {
            using (var app = new FormsApp())
            {
                DataDb.Invoice(DataDb.Order());
                Payements.Add(1, 1, 50, "");
                var (f, p) = OpenPayment(app);
                // Worked numbers: 93 total minus the 50 already paid leaves 43.
                Assert.Equal(new[] { "1", "93 DH", "50 DH", "43 DH" }, app.Do(() => new[] { "xLblFactur", "xLblMT", "xLblMA", "xLblMR" }.Select(l => app.Get<Label>(p, l).Text).ToArray()));
                app.Do(() => { app.Get<ComboBox>(p, "xTxtTypPayement").SelectedIndex = 0; app.Get<TextBox>(p, "xTxtPrice").Text = "40.5"; });
                // Validating asks for confirmation, which Answer Yes accepts.
                app.Click(p, "xBtnValider");
                Assert.Equal(new[] { Translations.String.Confirm_payment_message }, app.Boxes);
                Assert.Equal(new[] { "1|1|50", "1|1|40.5" }, FormsApp.Query("select idFacture, typePayement, price from T_Payements"));
                // The payment is booked in T_Benefice as a negative amount of type Fact.
                Assert.Equal(new[] { "-40.5|Fact" }, FormsApp.Query("select montant, TypeB from T_Benefice"));
                Assert.False(app.Do(() => p.Visible));
                // Remaining 43 − 40.5 = 2.50, shown once the invoice grid refreshes.
                Assert.Equal("2.50", app.Rows(f, "dgvFactures").Single()[6]);
            }
        }

        /// <summary>
        /// 43.01 is one cent above the 43 left. 43 is allowed as an amount, so that case is refused
        /// only for the missing type.
        /// </summary>
        [Theory]
        [InlineData("", true, Translations.String.Validate_information_message)]
        [InlineData("0", true, "Le montant doit être supérieur à 0 et inférieur à 9999999999.")]
        [InlineData("43.01", true, Translations.String.Greater_price_message)]
        [InlineData("43", false, Translations.String.Select_payment_type_message)]
        public void Payment_RefusesEmptyNotPositiveAboveTheRemainingOrNoType(string price, bool type, string message)
        {
            using (var app = new FormsApp())
            {
                DataDb.Invoice(DataDb.Order());
                Payements.Add(1, 1, 50, "");
                var p = OpenPayment(app).Item2;
                // SelectedIndex -1 leaves no payment type selected.
                app.Do(() => { app.Get<ComboBox>(p, "xTxtTypPayement").SelectedIndex = type ? 0 : -1; app.Get<TextBox>(p, "xTxtPrice").Text = price; });
                app.Click(p, "xBtnValider");
                Assert.Equal(new[] { message }, app.Boxes);
                // Only the earlier payment of 50 remains, and nothing is booked.
                Assert.Equal(new[] { 1, 0 }, new[] { Count("T_Payements"), Count("T_Benefice") });
                // After any refusal the amount box is cleared.
                Assert.Equal("", app.Do(() => app.Get<TextBox>(p, "xTxtPrice").Text));
                app.Do(() => p.Close());
            }
        }

        [Fact]
        public void PaymentTypes_AddAndRemove_ThePaymentListFollows()
        {
            using (var app = new FormsApp())
            {
                DataDb.Invoice(DataDb.Order());
                var p = OpenPayment(app).Item2;
                // The label click opens F_Autre modally on top of the payment form, so it must go
                // through Dialog.
                var a = app.Dialog<F_Autre>(() => app.Click(p, "xLblOpenTypePayement"));
                Assert.True(F_Autre.isOpenTypePayement);
                app.Do(() => app.Get<TextBox>(a, "xTxtType").Text = "Chèque");
                app.Click(a, "xBtnAjouter");
                // Adding a type refreshes both the type list and the payment combo, with the new
                // type listed first.
                Assert.Equal(new[] { "Chèque,Cash", "Chèque,Cash" }, new[] { app.Items(a, "xLstTypes"), app.Items(p, "xTxtTypPayement") });
                app.Do(() => app.Get<ListBox>(a, "xLstTypes").SelectedIndex = 0);
                app.Click(a, "xBtnSupprimer");
                Assert.Equal(new[] { "Cash", "Cash" }, new[] { app.Items(a, "xLstTypes"), app.Items(p, "xTxtTypPayement") });
                // The removed type keeps its row, with its last column set to 0.
                Assert.Equal(new[] { "1|Cash|1", "2|Chèque|0" }, FormsApp.Query("select * from T_TypePayement"));
                app.Do(() => a.Close());
                // Closing F_Autre resets its static open flag.
                Assert.False(F_Autre.isOpenTypePayement);
                app.Do(() => p.Close());
            }
        }
    }
}
