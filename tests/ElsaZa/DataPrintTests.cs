using System.IO;
using ElsaZa.Constans;
using GestionDesStocks.Constans;
using Xunit;

namespace Tests.ElsaZa
{
    public class DataPrintTests
    {
        [Fact]
        public void Job4_PrintOrder_WritesAndOpensPdfWithTitleAndTotals()
        {
            DataDb.Fresh();
            int id = DataDb.Order();
            Assert.Empty(DataDb.ClosingBoxes(() => Imprimer.Commande(id)));
            string pdf = DataDb.Today(Path.Combine("Impression", "Commandes"), id);
            string text = DataDb.Text(pdf);
            Assert.Contains("COMMANDE", text);
            Assert.Contains("Alami Sara", text);
            Assert.Matches(@"Totale HT\s*:\s*130\.00 DH", text);
            Assert.Matches(@"Total TVA\s*:\s*23\.00 DH", text);
            Assert.Matches(@"TVA\s*:\s*Divers", text);
            Assert.Matches(@"Total TTC\s*:\s*153\.00 DH", text);
            Assert.Equal(pdf, File.ReadAllText(DataDb.Opened).Trim());
        }
    }
}
