/*
 * Checks the data layer on a freshly seeded database. It covers the database file and failing
 * queries, order and delivery note totals, order lists and search, invoice payment states,
 * reference tables with soft delete, parameters, the two PhotosCharge classes, cities and clients,
 * and the form post used by GetValues. Most tests build an order with DataDb.Order and invoice
 * part of it with DataDb.Invoice, and those amounts drive the expected totals.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using ElsaZa.Constans;
using GestionDesStocks.Constans;
using Xunit;

namespace Tests.ElsaZa
{
    public class DataRulesTests
    {
        /// <summary>
        /// Reads column 0 of each row as an int, so that lists compare as id arrays in row order.
        /// </summary>
        static int[] Ids(DataTable dt) => dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToArray();

        [Fact]
        public void Connection_MakesTheDatabaseFolder_FalseOnFailure_EmptyTableWithoutRows()
        {
            DataDb.Fresh();
            Assert.True(File.Exists(Path.Combine(DataDb.Home, "Gstock", "db", "gstock.db")));
            // A failing statement returns false instead of throwing, and a select with no rows
            // still returns a table, only an empty one.
            Assert.False(Connection.ExecuteQuery("insert into T_Nothing values(1)"));
            Assert.Empty(Connection.AfichResult("select * from T_Commands").Rows);
        }

        [Fact]
        public void Totals_OrderOnOrderedQuantity_NoteOnDeliveredQuantity()
        {
            DataDb.Fresh();
            int id = DataDb.Order();
            // The order uses ordered quantities: 130 HT, 153 TTC, 23 TVA. The note then uses
            // delivered ones: 80, 93, 13. The invoice stores that TTC, 93.
            Assert.Equal(new[] { 130.0, 153.0, 23.0 }, new[] { Commandes.TotalHT(id), Commandes.TotalTTC(id), Commandes.TotalTVA(id) });
            DataDb.Invoice(id);
            int b = Bonde.lastId();
            Assert.Equal(new[] { 80.0, 93.0, 13.0, 93.0 }, new[] { Bonde.TotalHT(b), Bonde.TotalTTC(b), Bonde.TotalTVA(b), Bonde.sommeBondeTTC(b) });
            Assert.Equal(93.0, Convert.ToDouble(Factures.ListFacture().Rows[0][4]));
        }

        [Fact]
        public void Orders_ListFlagsSearchAndEditable()
        {
            DataDb.Fresh();
            int first = DataDb.Order();
            Clients.Add("Meuble SA", "", "", "", "", "", "", "", 1);
            Commandes.Add(2, "2024-03-07", "Tables d'ecole", "");
            int second = Commandes.lastId();
            DataRow row = Commandes.ListCommandes().Rows[1];
            // ListCommandes is newest first, so the first order sits in row 1. Column 2 is a flag
            // that turns to 1 once the order is invoiced, as checked below, and column 5 is the
            // TTC total.
            Assert.Equal(new object[] { (long)first, "Alami Sara", 0L, 153.0 }, new[] { row[0], row[1], row[2], row[5] });
            Assert.Equal("Chaises", row[4]);
            Assert.Equal(0L, Commandes.ListCommandes().Rows[0][2]);

            Assert.Equal(new[] { first }, Ids(Commandes.RechercherCommade("alami")));
            // A search text containing an apostrophe is expected to match, not break the query.
            Assert.Equal(new[] { second }, Ids(Commandes.RechercherCommade("d'ecole")));
            // An empty search lists every order, newest first.
            Assert.Equal(new[] { second, first }, Ids(Commandes.RechercherCommade("")));

            Commandes cmd = Commandes.GetCommadeWithId(first);
            Assert.True(cmd.Update(2, "2024-03-08", "Bancs", "Vite"));
            cmd = Commandes.GetCommadeWithId(first);
            // The update changes client, subject, remark and date, while currency type 1 and
            // IsEditable 0 read back unchanged.
            Assert.Equal(new object[] { 2, "Bancs", "Vite", 1, 0 }, new object[] { cmd.IdClt, cmd.Sujet, cmd.Remarque, cmd.TypeDevise, cmd.IsEditable });
            Assert.Equal(new DateTime(2024, 3, 8), Convert.ToDateTime(cmd.Date));

            DataDb.Invoice(first);
            // After invoicing, IsEditable reads 1 and the list flag of this order turns to 1. The
            // other order keeps 0, and the delivery note is marked facturer.
            Assert.Equal(1, Commandes.GetCommadeWithId(first).IsEditable);
            Assert.Equal(1L, Commandes.ListCommandes().Rows[1][2]);
            Assert.Equal(0L, Commandes.ListCommandes().Rows[0][2]);
            Assert.Equal(1L, Connection.AfichResult("select facturer from T_Bonde").Rows[0][0]);
        }

        [Fact]
        public void Payments_PaidUnpaidAndPartlyPaidLists()
        {
            DataDb.Fresh();
            int unpaid = DataDb.Invoice(DataDb.Order());
            int partly = DataDb.Invoice(DataDb.Order());
            int paid = DataDb.Invoice(DataDb.Order());
            // 40 of 93 leaves one invoice partly paid, 50 + 43 = 93 pays another in full, and the
            // third has no payment.
            Payements.Add(partly, 1, 40, "");
            Payements.Add(paid, 1, 50, "");
            Payements.Add(paid, 1, 43, "");
            // Every list comes newest invoice first.
            Assert.Equal(new[] { paid, partly, unpaid }, Ids(Factures.ListFacture()));
            Assert.Equal(new[] { paid }, Ids(Factures.ListFacturePayes()));
            Assert.Equal(new[] { unpaid }, Ids(Factures.ListFactureNonPayes()));
            Assert.Equal(new[] { partly }, Ids(Factures.ListFactureAvance()));
            DataRow row = Factures.ListFactureAvance().Rows[0];
            Assert.Equal(new object[] { "Alami Sara", 93.0, 40.0 }, new[] { row[2], row[4], row[5] });
            Assert.Equal(0.0, Payements.getTotaleDavance(unpaid));
            Assert.Equal(93.0, Payements.getTotaleDavance(paid));
            // VentAjouduit sums all three payments made during the test, 40 + 50 + 43 = 133, and
            // VentHier gives 0.
            Assert.Equal(133.0, Payements.VentAjouduit());
            Assert.Equal(0.0, Payements.VentHier());
            Connection.ExecuteQuery("update T_Payements set datePayement = '2023-03-10' where price = 50");
            Connection.ExecuteQuery("update T_Payements set datePayement = '2024-03-10' where price <> 50");
            // With the 50 moved to an earlier year, each row pairs the month 03 with that period's
            // sum. The later year comes first with 83 (40 + 43), then 50.
            Assert.Equal(new[] { "03|83", "03|50" }, Payements.MontantWithLastDate().Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]));
        }

        [Fact]
        public void Benefice_BooksTodaysAmount()
        {
            DataDb.Fresh();
            // The data layer stamps the record with today's date, and the negative amount is
            // stored as given.
            Assert.True(Benefice.Add(-12.5, "Fact"));
            DataRow row = Connection.AfichResult("select dateBene,montant,TypeB from T_Benefice").Rows[0];
            Assert.Equal(DateTime.Today, Convert.ToDateTime(row[0]));
            Assert.Equal(new object[] { -12.5, "Fact" }, new[] { row[1], row[2] });
        }

        /// <summary>
        /// For each reference table the test adds a value, deletes it, and expects the list to omit
        /// it while the lookup by id still returns the row.
        /// </summary>
        [Theory]
        [InlineData("T_TypeDevise")]
        [InlineData("T_Tva")]
        [InlineData("T_Tva1")]
        [InlineData("T_Pays")]
        [InlineData("T_Unite")]
        [InlineData("T_TypePayement")]
        public void ReferenceData_SoftDeleteHidesFromListKeepsTheRow(string table)
        {
            DataDb.Fresh();
            Func<DataTable> list;
            Action add, delete;
            Func<int> get;
            // id stays 5 for both VAT tables, and every other case assigns its own value. The
            // lambdas capture the variable, so they see that final value when called.
            int id = 5;
            switch (table)
            {
                case "T_TypeDevise": add = () => TypeDevise.Add("EUR"); list = TypeDevise.getDevises; delete = () => TypeDevise.GetTypeDeviseWithID(id).Delete(); get = () => TypeDevise.GetTypeDeviseWithID(id).Id; id = 2; break;
                case "T_Tva": add = () => GestionDesStocks.Constans.Tvas.Add("5.5"); list = GestionDesStocks.Constans.Tvas.getTvas; delete = () => GestionDesStocks.Constans.Tvas.GetTvaWithID(id).Delete(); get = () => (int)(GestionDesStocks.Constans.Tvas.GetTvaWithID(id).Tva * 10); break;
                case "T_Tva1": add = () => global::ElsaZa.Constans.Tvas.Add("5.5"); list = global::ElsaZa.Constans.Tvas.getTvas; delete = () => global::ElsaZa.Constans.Tvas.GetTvaWithID(id).Delete(); get = () => (int)(global::ElsaZa.Constans.Tvas.GetTvaWithID(id).Tva * 10); break;
                case "T_Pays": add = () => Pays.Add("France"); list = Pays.getPays; delete = () => Pays.getPayWithId(id).Delete(); get = () => Pays.getPayWithId(id).Id; id = 2; break;
                case "T_Unite": add = () => Unites.Add("Kg"); list = Unites.getUnites; delete = () => Unites.GetUniteWithID(id).Delete(); get = () => Unites.GetUniteWithID(id).Id; id = 3; break;
                default: add = () => TypePayements.Add("Cheque"); list = TypePayements.ListPayements; delete = () => TypePayements.GetTypePayementWithID(id).Delete(); get = () => TypePayements.GetTypePayementWithID(id).Id; id = 2; break;
            }
            add();
            Assert.Contains(id, Ids(list()));
            delete();
            Assert.DoesNotContain(id, Ids(list()));
            // The seeded rows are still listed after the delete.
            Assert.NotEmpty(Ids(list()));
            // VAT rates are compared as the rate times 10, so 5.5 reads as 55.
            Assert.Equal(table.StartsWith("T_Tva") ? 55 : id, get());
        }

        [Fact]
        public void Parametre_ReadByPosition()
        {
            DataDb.Fresh();
            TypeDevise.Add("EUR");
            // All fields are written, and the last one is default currency 2, the EUR row added
            // just before.
            Parametre.GetPArametres().Update("Societe", "logo.png", "RIB 1", "2 rue", "0611", "0622", "a@b.c", "www.s.c", "DV", "CM", "BL", "FA", "Merci", 2);
            Parametre p = Parametre.GetPArametres(1);
            Assert.Equal(new object[] { 1, "Societe", "logo.png", "RIB 1", "2 rue", "0611", "0622", "a@b.c", "www.s.c", "DV", "CM", "BL", "FA", "Merci", 2 },
                new object[] { p.Id, p.NomSosiete, p.Logo, p.NumRip, p.Adresse, p.Tele, p.Tele2, p.Email, p.Site, p.PrifixDevi, p.PrifixCmd, p.PrifixBl, p.PrifixFacture, p.Remarque, p.Defaultdevise });
            Commandes.Add(1, "2024-03-05", "", "");
            // An order created afterwards takes the parameters' default currency, 2.
            Assert.Equal(2, Commandes.GetCommadeWithId(1).TypeDevise);
        }

        [Fact]
        public void PhotosCharge_BothCopiesAddListAndDeleteByCharge()
        {
            DataDb.Fresh();
            // Both PhotosCharge classes share one table. Photos added through either are counted
            // together for charge 7, and deleting charge 7 through one removes them both while
            // charge 8 remains.
            global::ElsaZa.Constans.PhotosCharge.Add("a.jpg", 7);
            GestionDesStocks.Constans.PhotosCharge.Add("b.jpg", 7);
            global::ElsaZa.Constans.PhotosCharge.Add("c.jpg", 8);
            Assert.Equal(2, GestionDesStocks.Constans.PhotosCharge.ListPhotoWithIdCharge(7).Rows.Count);
            Assert.True(global::ElsaZa.Constans.PhotosCharge.DeleteWithIdCharge(7));
            Assert.Empty(global::ElsaZa.Constans.PhotosCharge.ListPhotoWithIdCharge(7).Rows);
            Assert.Single(GestionDesStocks.Constans.PhotosCharge.ListPhotoWithIdCharge(8).Rows);
        }

        [Fact]
        public void Clients_CityFoundOrAddedUnderItsCountry_DisplayName()
        {
            DataDb.Fresh();
            // Rabat under Maroc is already city 1. Unknown cities get new ids, 5 and 6 here, and
            // asking again returns the same id.
            Assert.Equal(1, Villes.IdVille("Rabat", "Maroc"));
            int oujda = Villes.IdVille("Oujda", "Maroc");
            int lyon = Villes.IdVille("Lyon", "France");
            Assert.Equal(lyon, Villes.IdVille("Lyon", "France"));
            Assert.Equal(new[] { 5, 6 }, new[] { oujda, lyon });
            // New cities attach to the named country, and the unknown France is created as country
            // 2, which makes two countries.
            Assert.Equal(new[] { 1L, 2L }, Connection.AfichResult("select idPays from T_Villes where id in (5,6) order by id").Rows.Cast<DataRow>().Select(r => (long)r[0]));
            Assert.Equal(2, Pays.getPays().Rows.Count);
            Assert.Equal("Lyon", Villes.getVilleWithID(lyon).Ville);

            Clients.Add("", "Alami", "Sara", "0611", "0622", "s@a.ma", "", "5 rue", lyon);
            Clients.Add("Meuble SA", "Idrissi", "Ali", "", "", "", "", "", 1);
            // Clients are listed newest first. The display name is the company name when there is
            // one, otherwise last name then first name.
            Assert.Equal(new[] { "Meuble SA", "Alami Sara" }, Clients.ListClients().Rows.Cast<DataRow>().Select(r => r[1]));
            Clients c = Clients.getClientWithId(1);
            Assert.Equal(new object[] { "", "Alami", "Sara", "5 rue", lyon, "0611", "0622" }, new object[] { c.RS, c.Nom, c.Prenom, c.Adresse, c.Ville, c.Tele, c.Tele2 });
        }

        [Fact]
        public void GetValues_PostsAFormAndReturnsTheAnswer()
        {
            var listener = new HttpListener();
            int port = new Random().Next(20000, 40000);
            // The server task accepts one request on a loopback port, keeps its body and answers
            // "version=3".
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string body = null;
            var server = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes("version=3");
                ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                ctx.Response.Close();
            });
            // GetValues is expected to return the raw response body.
            Assert.Equal("version=3", DB_MisJour.GetValues("http://127.0.0.1:" + port + "/maj"));
            server.Wait();
            listener.Stop();
            // The body is multipart form data holding a myFileDescription field and ending with
            // the closing boundary.
            Assert.Contains("name=\"myFileDescription\"\r\n\r\nA sample file description", body);
            Assert.EndsWith("------SomeRandomText--\r\n", body);

            string result = "";
            // The listener has been stopped, so this call fails. GetValues is expected to show
            // exactly one message box and return null.
            Assert.Single(DataDb.ClosingBoxes(() => result = DB_MisJour.GetValues("http://127.0.0.1:" + port + "/maj")));
            Assert.Null(result);
        }
    }
}
