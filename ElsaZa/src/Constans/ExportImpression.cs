/*
 * Writes a PDF report of the invoices dated within a range and then opens it. Imprimer queries the
 * invoices with their client names, then loads each invoice's delivered product lines. It writes
 * the rows into a five-column table and adds a totals line whenever the invoice date changes, then
 * ends with cost, sales and margin before and after tax. The static table field is shared state:
 * setCell and setCellHeader append to whichever table Imprimer last assigned, so they only work
 * during Imprimer. Each call also changes the static TotalFont in place.
 */
using System;
using System.Data;
using ElsaZa.Properties;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using GestionDesStocks.Constans;


namespace ElsaZa.Constans
{
    class ExportImpression
    {
        /// <summary>
        /// Holds the table being filled. Imprimer replaces it several times per document, and the
        /// cell helpers add their cells to it.
        /// </summary>
        private static PdfPTable table;       
        /// <summary>
        /// Arial is taken from the Fonts folder of the machine running the code; every font in this
        /// class is created from this file.
        /// </summary>
        private static string fontPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "Arial.ttf");
        /// <summary>
        /// A static font created once from the Arial file with the IDENTITY_H encoding, so
        /// non-Latin text such as Arabic can be drawn. Imprimer sets its size back to 14 for each
        /// title, then changes its size and colour for the totals.
        /// </summary>
        static iTextSharp.text.Font TotalFont = new iTextSharp.text.Font(BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, true), 14f, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);

        /// <summary>
        /// FileMode.Create overwrites an existing file at strPdfPath, and FileShare.None makes the
        /// open fail while another process holds the file. The query's &gt;= and &lt;= include
        /// invoices on both end dates.
        /// </summary>
        public static void Imprimer (string strPdfPath, DateTime date1, DateTime date2) 
    {
            // The range test and the order compare dates as strings, so they are correct only if
            // Parametre.dateFormat sorts chronologically; each day's invoices come together. Name
            // parts are joined with no separator, and in SQLite a NULL part makes the whole clt
            // value NULL.
            string requete = @"SELECT f.id, c.nom || c.prenom || c.RS as clt,f.dateFacture, f.montant   
                  FROM T_Factures f, T_Bonde b, T_Client c 
                  WHERE f.idBonde = b.id AND b.idClt = c.id AND f.dateFacture >= '" + date1.ToString(Parametre.dateFormat) + "' AND f.dateFacture <= '" + date2.ToString(Parametre.dateFormat)  +"' order by f.dateFacture desc, f.id desc";
         // Columns come back as id, clt, dateFacture and montant at indexes 0 to 3; the loop below
         // reads them by these positions.
         DataTable dt = Connection.AfichResult(requete);
         
         //Create  pdf file
                using (FileStream fileStream = new FileStream(strPdfPath, System.IO.FileMode.Create, System.IO.FileAccess.Write, FileShare.None))
                {
                // SetMargins takes left, right, top and bottom in that order, so the bottom margin
                // of 80 is the largest.
                Document document = new Document();

                document.SetPageSize(PageSize.A4);
                document.SetMargins(40f, 40f, 30f, 80f);
                PdfWriter writer = PdfWriter.GetInstance(document, fileStream);
                document.Open();
                // The title sits in its own one-column table, and the negative left and right
                // padding lets its text reach past the cell edges.
                table = new PdfPTable(1);
                Phrase phrase0;
                PdfPCell cell0;
            
                    TotalFont.Size = 14;
                    phrase0 = new Phrase(String.Format(Properties.Translations.String.List_of_invoices_text, date1.ToString(Parametre.dateFormatFrancais), date2.ToString(Parametre.dateFormatFrancais)), TotalFont);
                    cell0 = new PdfPCell(phrase0);
                    cell0.BorderWidth = 0;
                    cell0.PaddingLeft = -50;
                    cell0.PaddingRight = -50;

                    // Only when the Langue setting equals this exact string does the table run
                    // right to left; any other value keeps left to right.
                    if (Settings.Default.Langue == "العربية") table.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
                    table.AddCell(cell0);


                    document.Add(table);
             
                // Start setting the data in the datatable
                table = new PdfPTable(5);
                table.SpacingBefore = 10;
                table.SpacingAfter = 0;
                // LockedWidth makes iText use the fixed TotalWidth of 518 points instead of a
                // percentage of the page width.
                table.TotalWidth = 518f;
                table.LockedWidth = true;

                String typeDevise = TypeDevise.GetTypeDeviseWithID(Parametre.GetPArametres().Defaultdevise).Devise;
                String currentDay = DateTime.Today.ToString(Parametre.dateFormat);
                // With no invoices in the range, Rows[0] throws and currentDay keeps today's date.
                try
                {
                    currentDay = Convert.ToDateTime(dt.Rows[0][2]).ToString(Parametre.dateFormat);
                }
                catch { }
                Double totalJour = 0;
                String dateFacture = "";
                // totalJourHT is the per-day total without tax, and totalJour is the per-day total
                // with tax; both are written and reset at each day change. sellTTC, sellHT, buyTTC
                // and buyHT are never reset, so they accumulate over the whole range.
                double totalJourHT = 0;
                Double sellTTC = 0;
                double sellHT = 0;
                double buyTTC = 0;
                double buyHT = 0;
                // From here on, the shared font is 10 point dark gray for the day totals. The cell
                // helpers build their own fonts, so cells are not affected.
                TotalFont.Size = 10;
                TotalFont.Color = iTextSharp.text.BaseColor.DarkGray;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // When the date changes, the current day's table and its totals are written out
                    // and a new one is started. Rows are sorted by date, so each day comes once.
                    if (Convert.ToDateTime(dt.Rows[i][2]).ToString(Parametre.dateFormatFrancais).Trim() != Convert.ToDateTime(currentDay).ToString(Parametre.dateFormatFrancais))
                    {
                        currentDay = Convert.ToDateTime(dt.Rows[i][2]).ToString(Parametre.dateFormatFrancais);
                        document.Add(table);
                        table = new PdfPTable(1);
                        // dateFacture still holds the previous invoice's date at this point,
                        // because it is updated only later in this iteration. So when rows for day
                        // B follow day A, this line prints day A's date with day A's totals.
                        cell0 = new PdfPCell(new Phrase(String.Format(Properties.Translations.String.Totals_text, dateFacture, totalJourHT, totalJour, typeDevise), TotalFont));
                        cell0.BorderWidth = 0;
                        cell0.PaddingLeft = -40;
                        cell0.PaddingRight = -40;
                        if (Settings.Default.Langue == "العربية") table.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
                        table.AddCell(cell0);
                        document.Add(table);
                        table = new PdfPTable(5);
                        table.SpacingBefore = 10;
                        table.SpacingAfter = 0;
                        table.TotalWidth = 518f;
                        table.LockedWidth = true;
                        totalJour = 0;
                        totalJourHT = 0;

                    }
                    // Each invoice row opens with a gray cell holding the fixed marker E; each
                    // product row opens with a white cell holding L.
                    setCellHeader("E");
                    for (int x = 0; x < dt.Columns.Count; x++)
                    {
                        if (x == 2)
                        {

                            setCellHeader(Convert.ToDateTime(dt.Rows[i][x]).ToString(Parametre.dateFormatFrancais));
                            dateFacture = Convert.ToDateTime(dt.Rows[i][x]).ToString(Parametre.dateFormatFrancais);
                        }
                        else if (x == 3)
                        {
                            setCellHeader(dt.Rows[i][x].ToString() + " " + typeDevise);
                        }
                        else
                        {
                            setCellHeader(dt.Rows[i][x].ToString());
                        }
                    }

                    // Returns one row per delivered line: 0 product id, 1 name, 2 quantity, 3 sale
                    // with tax, 4 sale before tax, 5 cost with tax, 6 cost before tax. Cost uses
                    // the product's current buyPrice with the line's tva. For price 50, buyPrice
                    // 30, qte 2 and tva 20, the sale is 100 and 120 and the cost is 60 and 72.
                    DataTable dtC = Connection.AfichResult (@"SELECT pc.idPrd, pc.produit, bp.qte, (pc.price*bp.qte+((pc.price*bp.qte)*pc.tva/100)), (pc.price*bp.qte), (p.buyPrice*bp.qte+((p.buyPrice*bp.qte)*pc.tva/100)), (p.buyPrice*bp.qte)  
                      FROM T_Factures f, T_Bonde b, T_BondePrd bp, T_PrdCmd pc, T_Produits p
                      WHERE f.idBonde = b.id AND b.id = bp.idBonde AND bp.idPrdCmd = pc.id 
                      AND p.id = pc.idPrd 
                      AND f.id = "+dt.Rows[i][0]+"");


                    for (int p = 0; p < dtC.Rows.Count; p++)
                    {
                        // Insert product in datatable
                        setCell("L");
                        for (int j = 0; j < dtC.Columns.Count; j++)
                        {
                            if (j == 2)
                            {
                                setCell(Properties.Translations.String.Product_quantity + ": " + dtC.Rows[p][j]);
                            }
                            else if (j == 3)
                            {
                                setCell(dtC.Rows[p][j]+ " " + typeDevise);
                                totalJour = totalJour + Convert.ToDouble( dtC.Rows[p][j]);
                                sellTTC = sellTTC + Convert.ToDouble(dtC.Rows[p][j]);
                            }
                            else if (j == 4)
                            {
                                // Columns 4 to 6 only feed the totals and add no cell, which keeps
                                // product rows at five cells; changing the query's column count
                                // would shift every following cell.
                                totalJourHT = totalJourHT + Convert.ToDouble(dtC.Rows[p][j]);
                                sellHT += Convert.ToDouble(dtC.Rows[p][j]);
                            }
                            else if (j == 5)
                            {
                                buyTTC += Convert.ToDouble(dtC.Rows[p][j]);
                            }
                            else if ( j == 6)
                            {
                                buyHT += Convert.ToDouble(dtC.Rows[p][j]);
                            }
                            else
                            {
                                setCell(dtC.Rows[p][j].ToString());
                            }
                        }

                    }
                    
                }
                // End setting the data in the datatable
            document.Add(table);
            // Total de chaque jour
            table = new PdfPTable(1);
            // The last day reached: dateFacture holds that date, and totalJourHT and totalJour were
            // reset at the last day change.
            Phrase phrase = new Phrase(String.Format(Properties.Translations.String.Totals_text, dateFacture, totalJourHT, totalJour, typeDevise), TotalFont);

            PdfPCell cell = new PdfPCell(phrase);
            cell.BorderWidth = 0;
            cell.PaddingLeft = -40;
            cell.PaddingRight = -40;

            if (Settings.Default.Langue == "العربية") table.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
            table.AddCell(cell);

            document.Add(table);
            // Sets the shared font back to black for the range totals; its size stays 10 until the
            // next call sets it to 14 for the title.
            TotalFont.Color = iTextSharp.text.BaseColor.Black;

            // Total ca
            table = new PdfPTable(1);
            if (Settings.Default.Langue == "العربية") table.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
            
                // The margin is sales minus cost over the whole range. With buyHT 60 and sellHT
                // 100 this line gets 60, 100 and 40; the with-tax line below gets 72, 120 and 48.
                phrase = new Phrase(String.Format(Properties.Translations.String.Totals_excluding_taxes_text, buyHT, sellHT, sellHT - buyHT, typeDevise), TotalFont);
                cell = new PdfPCell(phrase);
                cell.BorderWidth = 0;
                cell.PaddingLeft = -40;
                cell.PaddingRight = -40;
                table.AddCell(cell);

                phrase = new Phrase(String.Format(Properties.Translations.String.Totals_including_taxes_text, buyTTC, sellTTC, sellTTC - buyTTC, typeDevise), TotalFont);
                cell = new PdfPCell(phrase);
                cell.BorderWidth = 0;
                cell.PaddingLeft = -40;
                cell.PaddingRight = -40;
                table.AddCell(cell);
                
                document.Add(table);
                // Close file
                document.Close();                
                
                // The writer and stream are closed explicitly, before the using block ends, so the
                // PDF is complete and released when its path is passed to Connection.Ouvrir.
                writer.Close();
                fileStream.Close();
                Connection.Ouvrir(strPdfPath);
                }
                    
      }


        /// <summary>
        /// Adds one black 8 point cell to the current table, creating a new font from the Arial
        /// file on every call. It also sets the table's run direction, so right to left applies
        /// even to a table created without it.
        /// </summary>
        static void setCell(string text)
        {                     
            var myFont = new iTextSharp.text.Font(BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, true), 8, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);
                PdfPCell cell = new PdfPCell();
                cell.HorizontalAlignment = 1;
                if (Settings.Default.Langue == "العربية") table.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
                cell.PaddingBottom = 10;
                cell.PaddingLeft = 5f;
                Paragraph paragraph = new Paragraph(text, myFont);
                cell.AddElement(paragraph);
                table.AddCell(cell);
        }

        /// <summary>
        /// Works like setCell but with white text on a gray background; Imprimer uses it for every
        /// invoice row.
        /// </summary>
        static void setCellHeader(string text)
        {
            var myFont = new iTextSharp.text.Font(BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, true), 8, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.White);
            PdfPCell cell = new PdfPCell();
            cell.HorizontalAlignment = 1;
            if (Settings.Default.Langue == "العربية") table.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
            cell.PaddingBottom = 10;
            cell.PaddingLeft = 5f;
            cell.BackgroundColor = iTextSharp.text.BaseColor.Gray;
            Paragraph paragraph = new Paragraph(text, myFont);
            cell.AddElement(paragraph);
            table.AddCell(cell);

        }

        /// <summary>
        /// Works like setCellHeader but with a light gray background.
        /// </summary>
        static void setCellHeader2(string text)
        {
            var myFont = new iTextSharp.text.Font(BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, true), 8, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.White);
            PdfPCell cell = new PdfPCell();
            cell.HorizontalAlignment = 1;
            if (Settings.Default.Langue == "العربية") table.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
            cell.PaddingBottom = 10;
            cell.PaddingLeft = 5f;
            cell.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
            Paragraph paragraph = new Paragraph(text, myFont);
            cell.AddElement(paragraph);
            table.AddCell(cell);

        }

    }
}
