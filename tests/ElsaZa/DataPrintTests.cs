/*
 * Prints orders, delivery notes, invoices, quotes and a date-range invoice report to PDF, then
 * checks the text pdftotext extracts from the file the application opened. Each test starts from a
 * freshly seeded database through DataDb.Fresh and builds its data with DataDb.Order and
 * DataDb.Invoice. DataDb.Print fails the test if any message box appears. The order totals 130 HT,
 * 23 TVA and 153 TTC, and its partial delivery invoices 80, 13 and 93.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using ElsaZa.Constans;
using GestionDesStocks.Constans;
using Xunit;

namespace Tests.ElsaZa
{
    public class DataPrintTests
    {
        [Fact]
        public void PrintOrder_WritesAndOpensPdfWithTitleAndTotals()
        {
            DataDb.Fresh();
            int id = DataDb.Order();
            string text = DataDb.Print(() => Imprimer.Commande(id));
            // The opened path is built from the order id and today's date in dd_MM_yyyy, under
            // Gstock/Impression/Commandes in the temporary home.
            Assert.Equal(Path.Combine(DataDb.Home, "Gstock", "Impression", "Commandes", id + "_" + DateTime.Now.ToString("dd_MM_yyyy") + ".pdf"), File.ReadAllText(DataDb.Opened).Trim());
            Assert.Contains("COMMANDE", text);
            Assert.Contains("Alami Sara", text);
            // HT is 2 x 50 + 3 x 10 = 130, TVA is 100 at 20 % plus 30 at 10 % = 23, and TTC is
            // 153.
            Assert.Matches(@"Totale HT\s*:\s*130\.00 DH", text);
            Assert.Matches(@"Total TVA\s*:\s*23\.00 DH", text);
            Assert.Matches(@"Total TTC\s*:\s*153\.00 DH", text);
            Assert.Contains("Adresse: 1, Example Street", text);
        }

        /// <summary>
        /// When both lines share one rate the document prints that rate. With 20 % and 10 % it
        /// prints Divers instead, both on the order and on the invoice made from it.
        /// </summary>
        [Theory]
        [InlineData(20, "20 %")]
        [InlineData(10, "Divers")]
        public void PrintedVatRate_IsTheSharedRateOrDivers(double tva2, string printed)
        {
            DataDb.Fresh();
            int id = DataDb.Order(tva2);
            Assert.Matches(@"TVA\s*:\s*" + printed, DataDb.Print(() => Imprimer.Commande(id)));
            int fac = DataDb.Invoice(id);
            Assert.Matches(@"TVA\s*:\s*" + printed, DataDb.Print(() => Imprimer.Facture(fac)));
        }

        [Fact]
        public void PrintDeliveryNoteAndInvoice_OnDeliveredQuantities()
        {
            DataDb.Fresh();
            int fac = DataDb.Invoice(DataDb.Order());
            string text = DataDb.Print(() => Imprimer.BondeL(Bonde.lastId()));
            Assert.Contains("BON DE LIVRAISON", text);
            // The chair line shows 2 and then 1, the ordered and the delivered quantity, and the
            // delivery note carries no TTC total.
            Assert.Matches(@"Chaise\s+2\s+1", text);
            Assert.DoesNotContain("Total TTC", text);

            text = DataDb.Print(() => Imprimer.Facture(fac));
            Assert.Contains("FACTURE", text);
            // The invoice uses delivered quantities: 1 x 50 + 3 x 10 = 80 HT, 10 + 3 = 13 TVA, 93
            // TTC.
            Assert.Matches(@"Totale HT\s*:\s*80\.00 DH", text);
            Assert.Matches(@"Total TVA\s*:\s*13\.00 DH", text);
            Assert.Matches(@"Total TTC\s*:\s*93\.00 DH", text);

            // A partial payment of 40.50 adds a payments section to the invoice, and the TTC total
            // stays at 93.
            Payements.Add(fac, 1, 40.5, "");
            text = DataDb.Print(() => Imprimer.Facture(fac));
            Assert.Contains("Paiments", text);
            Assert.Matches(@"40\.50\s+Cash", text);
            Assert.Matches(@"Total TTC\s*:\s*93\.00 DH", text);
        }

        [Fact]
        public void Quote_ListSearchTotalsPdfAndTurnedIntoOrder()
        {
            DataDb.Fresh();
            Clients.Add("Meuble SA", "", "", "", "", "", "", "", 1);
            // Both quote lines are at 20 %, giving 130 HT, 26 TVA and 156 TTC.
            Assert.True(Devies.Add(1, "2024-03-01", "Tables", "A bientot"));
            int id = Devies.lastId();
            PrdDevie.Add(id, 1, 2, 50, 20, "Table", "Piece");
            PrdDevie.Add(id, 1, 3, 10, 20, "Pied", "Piece");
            // Searching by subject finds the quote. Column 1 holds the client's company name and
            // column 6 the TTC total.
            var row = Devies.RecherchDevie("Tables").Rows[0];
            Assert.Equal("Meuble SA", row[1]);
            Assert.Equal(156.0, Convert.ToDouble(row[6]));
            Assert.Empty(Devies.RecherchDevie("Chaises").Rows);
            Assert.Equal(new[] { 130.0, 156.0, 26.0 }, new[] { Devies.TotalHT(id), Devies.TotalTTC(id), Devies.TotalTVA(id) });

            string text = DataDb.Print(() => Imprimer.Devie(id));
            Assert.Contains("DEVIS", text);
            Assert.Contains("Meuble SA", text);
            Assert.Matches(@"Total TTC\s*:\s*156\.00 DH", text);
            Assert.Matches(@"TVA\s*:\s*20 %", text);

            Assert.False(Devies.IsCommande(id));
            Devies.GetDevieWithID(id).EtreCommande();
            Assert.True(Devies.IsCommande(id));

            Assert.True(Devies.Add(1, "2024-05-10", "Bancs", ""));
            // A quote without lines has totals of 0.
            Assert.Equal(new[] { 0.0, 0.0, 0.0 }, new[] { Devies.TotalHT(Devies.lastId()), Devies.TotalTTC(Devies.lastId()), Devies.TotalTVA(Devies.lastId()) });
            // Only the first quote falls inside the searched range, because the second one is
            // dated after its end.
            Assert.Equal(new object[] { (long)id }, Devies.RechercherWithDate("2024-02-01", "2024-03-31").Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void InvoiceReport_ListsTheRangeWithItsTotals()
        {
            DataDb.Fresh();
            // Three invoices of 80 HT and 93 TTC each are created: two inside the report's range
            // and one after it.
            DataDb.Invoice(DataDb.Order(), "2024-03-04");
            DataDb.Invoice(DataDb.Order(), "2024-03-05");
            DataDb.Invoice(DataDb.Order(), "2024-04-02");
            string pdf = Path.Combine(DataDb.Home, "rapport.pdf");
            string text = DataDb.Print(() => ExportImpression.Imprimer(pdf, new DateTime(2024, 3, 1), new DateTime(2024, 3, 5)));
            Assert.Equal(pdf, File.ReadAllText(DataDb.Opened).Trim());
            Assert.Contains("Liste des factures du 01/03/2024 au 05/03/2024", text);
            Assert.Contains("05/03/2024", text);
            Assert.DoesNotContain("02/04/2024", text);
            // Each day in range gets its own total line. Sales are 2 x 80 = 160 HT and 2 x 93 =
            // 186 TTC, and with no purchases the margin equals sales.
            Assert.Contains("Total du 04/03/2024 : 80.00 DH HT, 93.00 DH TTC", text);
            Assert.Contains("Total du 05/03/2024 : 80.00 DH HT, 93.00 DH TTC", text);
            Assert.Contains("Total HT : achats 0.00 DH, ventes 160.00 DH, marge 160.00 DH", text);
            Assert.Contains("Total TTC : achats 0.00 DH, ventes 186.00 DH, marge 186.00 DH", text);
        }

        [Fact]
        public void MissingLogo_WarnsAndStillPrintsTitleAndFooter()
        {
            DataDb.Fresh();
            // A logo file that does not exist makes printing show one warning box. The PDF is
            // still written and opened, with its title, address line and the remark as footer.
            Connection.ExecuteQuery("update T_Parametre set logo = 'absent.jpg', remarque = 'Merci de votre visite'");
            int id = DataDb.Order();
            Assert.Equal(new[] { "Logo: Sélectionner une Logo dans Parametre" }, DataDb.ClosingBoxes(() => Imprimer.Commande(id)));
            // ClosingBoxes is used here because Print fails on any box. Fresh cleared the log of
            // opened files, so this PDF is entry 1.
            string text = DataDb.Text(FormsApp.Opened(1).Last());
            Assert.Contains("COMMANDE", text);
            Assert.Contains("Adresse: 1, Example Street", text);
            Assert.Contains("Merci de votre visite", text);
        }

        [Fact]
        public void SettingsFile_DefaultsToHeaderAndFooterAndTurnsThemOff()
        {
            DataDb.Fresh();
            string file = Path.Combine(DataDb.Home, "Gstock", "db", "setting");
            Assert.False(File.Exists(file));
            // When the file is absent, reading gives true and writes "true" to the file.
            Assert.True(Imprimer.ReadFromJsonFile<bool>());
            Assert.Equal("true", File.ReadAllText(file));

            // With header and footer off, the title appears as Commande instead of the upper-case
            // COMMANDE, and the address line is gone.
            Imprimer.WriteToJsonFile(false);
            Assert.False(Imprimer.ReadFromJsonFile<bool>());
            int id = DataDb.Order();
            string text = DataDb.Print(() => Imprimer.Commande(id));
            Assert.Contains("Commande", text);
            Assert.DoesNotContain("COMMANDE", text);
            Assert.DoesNotContain("Adresse: 1, Example Street", text);
        }
    }
}
