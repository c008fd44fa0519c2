/*
 * Builds PDF documents for orders, quotes, invoices and delivery notes, then hands each finished
 * file to Connection.Ouvrir. Each public entry point picks an output folder under Connection.Root
 * and names the file after the id and the current day. It then queries the item rows and passes
 * them, with a type code, to imprimer. imprimer loads the header data for that type and lays out
 * the title, client block, item table, totals and remark with iTextSharp. A boolean kept as JSON
 * in a settings file, read through ReadFromJsonFile, decides whether the title shows the logo and
 * whether the Footer page event is attached.
 */
using System;
using System.Linq;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Newtonsoft.Json;
using ElsaZa.Constans;

namespace GestionDesStocks.Constans
{
    /// <summary>
    /// Every member is static, so no instance is ever needed. The print methods share only the root
    /// path from Connection and the settings file.
    /// </summary>
    [Serializable]
    class Imprimer
    {
        /// <summary>
        /// Prints an order from every T_PrdCmd line of that order. The query returns five columns:
        /// designation, quantity, unit price, rate and a computed line amount. The header row that
        /// imprimer builds for non-delivery types must therefore stay at five cells.
        /// </summary>
        public static void Commande(int idCmd)
        {
            // Orders go under Gstock/Impression/Commandes below Connection.Root. The folder is
            // created on first use, so the FileStream opened in imprimer does not fail on a
            // missing path.
            string output = Path.Combine(Connection.Root, "Gstock", "Impression", "Commandes");
            if (!Directory.Exists(output))
            {
                Directory.CreateDirectory(output);
            }
            // The name holds only the id and the day, such as 17_ followed by that day's
            // dd_MM_yyyy. Printing the same order twice on one day reuses the name, and
            // FileMode.Create in imprimer replaces the earlier file.
            string pdf_file = Path.Combine(output, idCmd + "_" + DateTime.Now.ToString("dd_MM_yyyy") + ".pdf");

            // The fifth column multiplies unit price by quantity: price 12.5 and Qte 4 give 50. It
            // is printed as returned, without the two-decimal formatting used for the totals.
            DataTable dtbl = Connection.AfichResult("select pc.produit, pc.Qte, pc.price, pc.tva, pc.price*pc.Qte from T_PrdCmd pc where pc.idCmd=" + idCmd);
            imprimer(COMMANDE, dtbl, idCmd, pdf_file);

        }
        /// <summary>
        /// Prints an invoice. Its item rows come from its delivery note, so the invoice lists only
        /// what was delivered.
        /// </summary>
        public static void Facture(int idFac)
        {
            // The delivery note id is resolved before any folder work. Facture has no try block,
            // so a failed lookup here escapes this class rather than reaching imprimer's message
            // box.
            int idBnd=Factures.GetFacureWithID(idFac).IdBonde;
            string output = Path.Combine(Connection.Root, "Gstock", "Impression", "Factures");
            if (!Directory.Exists(output))
            {
                Directory.CreateDirectory(output);
            }
            string pdf_file = Path.Combine(output, idFac + "_" + DateTime.Now.ToString("dd_MM_yyyy") + ".pdf");

            // Each delivered line is joined to its order line. The quantity is the delivered
            // bp.qte, while designation, price and rate come from the order line. The fifth column
            // is price times the delivered quantity: price 10 with 3 of 5 ordered units delivered
            // gives 30.
            DataTable dtbl = Connection.AfichResult("select pc.produit, bp.qte, pc.price, pc.tva, pc.price*bp.qte from T_PrdCmd pc,T_BondePrd bp where pc.id=bp.idPrdCmd and bp.idBonde=" + idBnd );
            imprimer(FACTURE, dtbl, idFac, pdf_file);
        }
        /// <summary>
        /// Prints a quote from its T_PrdDevie lines, in the same five-column shape as an order,
        /// into the Devies folder.
        /// </summary>
        public static void Devie(int idDevi)
        {
            string output = Path.Combine(Connection.Root, "Gstock", "Impression", "Devies");
            if (!Directory.Exists(output))
            {
                Directory.CreateDirectory(output);
            }
            string pdf_file = Path.Combine(output, idDevi+"_" + DateTime.Now.ToString("dd_MM_yyyy")  + ".pdf");

            DataTable dtbl = Connection.AfichResult("select pc.produit, pc.Qte, pc.price, pc.tva, pc.price*pc.Qte from T_PrdDevie pc where pc.idDevie=" + idDevi);
            imprimer(DEVIE, dtbl, idDevi, pdf_file);
        }
        /// <summary>
        /// Prints a delivery note. Its query returns three columns (designation, ordered quantity,
        /// delivered quantity) and no prices. That is why imprimer builds a three-column header and
        /// skips the totals for this type.
        /// </summary>
        public static void BondeL(int idBonde)
        {
            // Delivery notes are stored under their own Gstock subfolder, not under Impression
            // like the other three types.
            string output = Path.Combine(Connection.Root, "Gstock", "Bon de livraison", "Bon_de_livraison");
            if (!Directory.Exists(output))
            {
                Directory.CreateDirectory(output);
            }
            string pdf_file = Path.Combine(output, idBonde + "_" + DateTime.Now.ToString("dd_MM_yyyy") + ".pdf");

            DataTable dtbl = Connection.AfichResult("select pc.produit,pc.Qte,bp.qte from T_BondePrd bp, T_PrdCmd pc where bp.idPrdCmd=pc.id and idBonde =" + idBonde);
            imprimer(BONDE, dtbl, idBonde, pdf_file);
        }
        /// <summary>
        /// Page event that imprimer attaches only when the JSON setting is true. iTextSharp calls
        /// OnEndPage as each page is finished, so every page gets the same company footer at a
        /// fixed position inside the 80-point bottom margin that imprimer sets.
        /// </summary>
        public class Footer : PdfPageEventHelper
        {
            public override void OnEndPage(PdfWriter writer, Document doc)
            {
                // A blank parameter leaves a single space instead, so each of the three text rows
                // still holds some text.
                string AdresseE = " ", TelE = " ", RemarqueE = " ";
                // The parameters are fetched again at every page end, not once per document. The
                // logo is fetched by a second call further down.
                Parametre p = Parametre.GetPArametres();
                if (p.Adresse != "")
                {
                    AdresseE = "Adresse: " + p.Adresse;
                }
                if (p.Tele != "" || p.Tele2 != "")
                {
                    // The line prints when either number is set. With only Tele2 set it reads
                    // "Tél:  / " followed by that number.
                    TelE = "Tél: " + p.Tele + " / " + p.Tele2;
                }
                if (p.Remarque != "")
                {
                    RemarqueE = p.Remarque;
                }
                // FontFactory with a null name gives the default font at 8 points for all three
                // footer lines.
                Paragraph a = new Paragraph(AdresseE, FontFactory.GetFont(null, 8f, Font.NORMAL));
                Paragraph t = new Paragraph(TelE, FontFactory.GetFont(null, 8f, Font.NORMAL));
                Paragraph c = new Paragraph(RemarqueE, FontFactory.GetFont(null, 8f, Font.NORMAL));
                a.Alignment = Element.ALIGN_CENTER;
                t.Alignment = Element.ALIGN_CENTER;
                c.Alignment = Element.ALIGN_CENTER;
                // The two columns are in a 10:90 ratio. The logo cell spans three rows in the
                // narrow column, and the address, phone and remark cells fill the wide column one
                // row each. TotalWidth is set to the full page width because WriteSelectedRows
                // places the table at absolute coordinates and needs a fixed width.
                PdfPTable resultTable = new PdfPTable(2);
                resultTable.TotalWidth = doc.PageSize.Width;
                resultTable.SetWidths(new int[] { 10, 90 });
                try
                {
                    // Any failure to load or scale the logo falls to the catch without a message,
                    // unlike the title logo in imprimer.
                    Image image = Image.GetInstance(Parametre.GetPArametres().Logo);
                    // ScaleAbsolute forces exactly 60 by 37 points whatever the image's own
                    // proportions.
                    image.ScaleAbsolute(60f,37f);
                    PdfPCell logoCell = new PdfPCell(image);
                    logoCell.Border = 0;
                    logoCell.HorizontalAlignment = Element.ALIGN_CENTER;
                    logoCell.Rowspan = 3;
                    logoCell.PaddingLeft = 40;
                    resultTable.AddCell(logoCell);
                }
                catch
                {
                    // An empty cell holds the logo's place, so the text lines stay in the wide column.
                    resultTable.AddCell(new PdfPCell { Border = 0, Rowspan = 3 });
                }
                    resultTable.HorizontalAlignment = Element.ALIGN_CENTER;
                PdfPCell a1 = new PdfPCell(a);
                PdfPCell t1 = new PdfPCell(t);
                PdfPCell c1 = new PdfPCell(c);
                a1.HorizontalAlignment = Element.ALIGN_CENTER;
                t1.HorizontalAlignment = Element.ALIGN_CENTER;
                // The remark is justified and padded 60 points left and 40 right, so longer text
                // wraps inside the wide column. Address and phone are centred.
                c1.HorizontalAlignment = Element.ALIGN_JUSTIFIED;
                a1.Border = 0;
                a1.PaddingLeft = 0;
                resultTable.AddCell(a1);
                t1.Border = 0;
                t1.PaddingLeft = 0;
                resultTable.AddCell(t1);
                c1.Border = 0;
                c1.PaddingLeft = 60;
                c1.PaddingRight = 40;
                resultTable.AddCell(c1);
                // Rows 0 to -1 means all rows. The table's top-left corner is placed at x 0 and y
                // 60, counted from the page bottom, so the footer starts 60 points up and runs
                // downward, inside the 80-point bottom margin below the body text.
                resultTable.WriteSelectedRows(0, -1, 0,60, writer.DirectContent);
            }
        }
        /// <summary>
        /// Type codes passed from the entry points to imprimer. imprimer tests DEVIE, BONDE and
        /// COMMANDE explicitly and treats any other value as an invoice.
        /// </summary>
        private const int COMMANDE = 1;
        private const int FACTURE = 2;
        private const int DEVIE = 3;
        private const int BONDE = 4;
        /// <summary>
        /// Builds and opens one PDF. It first gathers the header data for the type: client, number,
        /// subject, date, currency, remark, rate text and totals. It then writes title, client
        /// block, number block, item table, totals and remark, in that order. The column count of
        /// dtblTable sets the item table width, so it must match the header cells added for the
        /// type.
        /// </summary>
        private static void imprimer(int TypeDocumment, DataTable dtblTable, int id, string strPdfPath)
        {
            try
            {
                // For a delivery note, devise, tauxTVA and the three totals keep these empty and
                // zero values. Nothing breaks, because the totals block is skipped for that type.
                Clients c = null;
                string typeDoc = "";
                double totalHT = 0;
                double totalTVA = 0;
                double totalTTC = 0;
                String tauxTVA = "";
                String numero = "";
                String objet = "";
                String date = "";
                string devise = "";
                String rem = "";
                if (TypeDocumment == DEVIE)
                {
                    typeDoc = "Devis";
                    Devies dv = Devies.GetDevieWithID(id);
                    c = Clients.getClientWithId(dv.IdClt);
                    numero = dv.Id.ToString();
                    objet = dv.Sujet;
                    // The date prints the day without a leading zero, then a two-digit month and a
                    // four-digit year, so the ninth day of the third month gives 9/03/ followed by
                    // the year.
                    date = Convert.ToDateTime(dv.Date).ToString("d/MM/yyyy");
                    devise = TypeDevise.GetTypeDeviseWithID(dv.TypeDevise).Devise;
                    rem = dv.Remarque;
                    // The rate text and totals come from the quote's own lines, through
                    // getTvaDevie and the Devies total helpers.
                    tauxTVA = getTvaDevie(id);
                    totalHT = Devies.TotalHT(id);
                    totalTTC = Devies.TotalTTC(id);
                    totalTVA = Devies.TotalTVA(id);
                }
                else if (TypeDocumment == BONDE)
                {
                    // A delivery note supplies only client, number, subject, date and remark. No
                    // currency or totals are read.
                    Bonde b = Bonde.BondeWithId(id);
                    typeDoc = "Bon de livraison";
                    c = Clients.getClientWithId(b.IdClt);
                    numero = b.Id.ToString();
                    objet = b.Sujet;
                    date = Convert.ToDateTime(b.Date).ToString("d/MM/yyyy");
                    rem = b.Remarque;
                }
                else if (TypeDocumment == COMMANDE)
                {
                    typeDoc = "Commande";
                    Commandes com = Commandes.GetCommadeWithId(id);
                    c = Clients.getClientWithId(com.IdClt);
                    numero = com.Id.ToString();
                    objet = com.Sujet;
                    date = Convert.ToDateTime(com.Date).ToString("d/MM/yyyy");
                    devise = TypeDevise.GetTypeDeviseWithID(com.TypeDevise).Devise;
                    rem = com.Remarque;
                    tauxTVA = getTvaCmd(id);
                    totalHT = Commandes.TotalHT(id);
                    totalTTC = Commandes.TotalTTC(id);
                    totalTVA = Commandes.TotalTVA(id);
                }
                else
                {
                    // An invoice follows the chain invoice, then delivery note, then order.
                    // Client, subject, currency and remark come from the order; number and date
                    // from the invoice. Rate text and totals come from the delivery note, matching
                    // the delivered rows queried in Facture.
                    typeDoc = "Facture";
                    Factures fac =Factures.GetFacureWithID(id);
                    Bonde bnd = Bonde.BondeWithId(fac.IdBonde);
                    Commandes com = Commandes.GetCommadeWithId(bnd.IdCmd);
                    c = Clients.getClientWithId(com.IdClt);
                    numero = fac.Id.ToString();
                    objet = com.Sujet;
                    date = Convert.ToDateTime(fac.DateFacture).ToString("d/MM/yyyy");
                    devise = TypeDevise.GetTypeDeviseWithID(com.TypeDevise).Devise;
                    rem = com.Remarque;
                    tauxTVA = getTvaFact(bnd.Id);
                    totalHT = Bonde.TotalHT(bnd.Id);
                    totalTTC = Bonde.TotalTTC(bnd.Id);
                    totalTVA = Bonde.TotalTVA(bnd.Id);
                }
                // FileMode.Create replaces an existing file of the same name. FileShare.None can
                // make the open fail if another process still holds that file, and that exception
                // reaches the message box at the end.
                using (FileStream fs = new FileStream(strPdfPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                iTextSharp.text.Document doc = new iTextSharp.text.Document();
                doc.SetPageSize(iTextSharp.text.PageSize.A4);
                // Margins are given as left, right, top and bottom, in points. The 80-point bottom
                // margin leaves room for the footer, which Footer draws from 60 points above the
                // page bottom.
                doc.SetMargins(40f, 40f, 30f, 80f);
                iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);

                doc.Open();
                // CP1252 encoding covers the accented French labels. Helvetica is used without
                // embedding, since the third argument is false.
                iTextSharp.text.pdf.BaseFont baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, false);
                iTextSharp.text.Font f = new iTextSharp.text.Font(baseFont, 12.0f, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);

                // The JSON setting chooses the header. True gives the logo beside the upper-case
                // type name; false gives the plain type name alone. The same setting is read again
                // before the footer is attached.
                if(ReadFromJsonFile<bool>())
                {
                    PdfPTable Titre = new PdfPTable(2);
                    Titre.SpacingBefore = 20;
                    Titre.SpacingAfter = 20f;
                    // The table is locked to the full page width. Centred (the PdfPTable default)
                    // in the 515-point text area, it starts at the page edge. The 40-point
                    // paddings on the logo and title cells then line them up with the 40-point
                    // side margins.
                    Titre.TotalWidth = doc.PageSize.Width;
                    Titre.LockedWidth = true;
                    try
                    {
                        iTextSharp.text.Image image1 = iTextSharp.text.Image.GetInstance(Parametre.GetPArametres().Logo);
                        image1.ScaleAbsolute(100f, 62f);
                        image1.Alignment = Element.ALIGN_LEFT;
                        PdfPCell logo = new PdfPCell(image1);
                        logo.PaddingLeft = 40;
                        logo.Border = 0;
                        Titre.AddCell(logo);
                    }
                    catch
                    {
                        // A failed logo load only warns; an empty cell takes the logo's place, so the
                        // row stays complete and the type name is still printed on the right.
                        MessageBox.Show("Sélectionner une Logo dans Parametre", "Logo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Adding an empty cell keeps the two-column row complete, so the title
                        // cell below still lands in the right column.
                        Titre.AddCell(new PdfPCell { Border = 0 });
                    }
                    Paragraph paragraph1 = new Paragraph();
                    paragraph1.Alignment = Element.ALIGN_RIGHT;
                    // The type name is upper-cased only in this logo layout. The plain layout
                    // below prints it as stored.
                    paragraph1.Add(new iTextSharp.text.Chunk(typeDoc.ToUpper(), f));
                    PdfPCell cellR = new PdfPCell(paragraph1);
                    cellR.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cellR.PaddingRight = 40;
                    cellR.PaddingTop = 20;
                    cellR.Border = 0;
                    Titre.AddCell(cellR);
                    doc.Add(Titre);

                }
                else
                {
                    // Without the logo, a single full-width cell holds the type name, with a top
                    // padding of 50 instead of 20.
                    PdfPTable Titre = new PdfPTable(1);
                    Titre.SpacingBefore = 20;
                    Titre.SpacingAfter = 20f;
                    Titre.TotalWidth = doc.PageSize.Width;
                    Titre.LockedWidth = true;
                    Paragraph paragraph1 = new Paragraph();
                    paragraph1.Alignment = Element.ALIGN_RIGHT;
                    paragraph1.Add(new iTextSharp.text.Chunk(typeDoc, f));
                    PdfPCell cellR = new PdfPCell(paragraph1);
                    cellR.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cellR.PaddingRight = 40;
                    cellR.PaddingTop = 50;
                    cellR.Border = 0;
                    Titre.AddCell(cellR);
                    doc.Add(Titre);
                }
                Paragraph paragraph = new Paragraph();

                // These bold label and normal value fonts, both 9 points, are reused for the
                // client block, the number block and both totals blocks.
                Font labelFont = new Font((BaseFont)null, 9f, Font.BOLD, BaseColor.Black);
                Font valueFont = new Font((BaseFont)null, 9f, Font.NORMAL, BaseColor.Black);
                paragraph.Alignment = Element.ALIGN_LEFT;
                paragraph.Add(new iTextSharp.text.Chunk("\nClient     : ", labelFont));
                string nomClient = "";
                // The RS field wins when it is non-empty. Otherwise the first name alone is used
                // when Nom is empty, or else "Nom Prenom": Nom "A" and Prenom "B" give "A B".
                if (c.RS != "")
                {
                    nomClient = c.RS;
                }
                else 
                    if(c.Nom=="")
                {
                    nomClient = c.Prenom;
                }
                else
                {
                    nomClient = c.Nom+" "+c.Prenom;
                }
                paragraph.Add(new iTextSharp.text.Chunk(nomClient, valueFont));
                paragraph.Add(new iTextSharp.text.Chunk("\nAdresse : ", labelFont));
                // The city name is looked up from the client's city id and appended after the
                // street address, separated by a space.
                paragraph.Add(new iTextSharp.text.Chunk(c.Adresse + " " + Villes.getVilleWithID(c.Ville).Ville, valueFont));
                // The phone line is added only when at least one number is set, joined as "Tele /
                // Tele2".
                if (c.Tele != "" || c.Tele2 != "")
                {
                    paragraph.Add(new iTextSharp.text.Chunk("\nTél          : ", labelFont));
                    paragraph.Add(new iTextSharp.text.Chunk(c.Tele + " / " + c.Tele2, valueFont));
                }
                
                // The client block is indented by a third of the page width: about 198 of A4's 595
                // points.
                paragraph.IndentationLeft = doc.PageSize.Width / 3;
                doc.Add(paragraph);
                Paragraph paragraph2 = new Paragraph();
                paragraph2.Alignment = Element.ALIGN_LEFT;
                paragraph2.Add(new iTextSharp.text.Chunk("\nN°      : ", labelFont));
                paragraph2.Add(new iTextSharp.text.Chunk(numero, valueFont));
                // The subject line is dropped when it is empty. The number and date lines always
                // print.
                if (objet!="")
                {
                    paragraph2.Add(new iTextSharp.text.Chunk("\nSujet : ", labelFont));
                    paragraph2.Add(new iTextSharp.text.Chunk(objet, valueFont));
                }
                paragraph2.Add(new iTextSharp.text.Chunk("\nDate  : ", labelFont));
                paragraph2.Add(new iTextSharp.text.Chunk(date, valueFont));
                doc.Add(paragraph2);

                doc.Add(new iTextSharp.text.Chunk("\n", f));


                // The table gets one column per data column: five for orders, quotes and invoices,
                // three for delivery notes. The header cells below must add up to exactly that
                // count, or every data row shifts into the wrong column.
                PdfPTable table = new PdfPTable(dtblTable.Columns.Count);
                table.WidthPercentage = 100;

                table.HorizontalAlignment = Element.ALIGN_CENTER;
                baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.TIMES_ROMAN, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.NOT_EMBEDDED);

                // Header cells use white bold 10-point text on a grey background.
                f = new iTextSharp.text.Font((BaseFont)null, 10f, Font.BOLD, BaseColor.White);
                if (TypeDocumment != BONDE)
                {

                    PdfPCell celld = new PdfPCell();
                    celld.PaddingBottom = 10;
                    celld.PaddingLeft = 5;
                    celld.BackgroundColor = BaseColor.Gray;
                    celld.AddElement(new iTextSharp.text.Chunk("Désignations", f));
                    table.AddCell(celld);
                    celld = new PdfPCell();
                    celld.PaddingLeft = 20;
                    celld.BackgroundColor = BaseColor.Gray;
                    celld.AddElement(new iTextSharp.text.Chunk("Quantité", f));
                    table.AddCell(celld);
                    celld = new PdfPCell();
                    celld.PaddingLeft =6;
                    celld.BackgroundColor = BaseColor.Gray;
                    celld.AddElement(new iTextSharp.text.Chunk("Prix U.HT (" + devise + ")", f));
                    table.AddCell(celld);
                    celld = new PdfPCell();
                    celld.PaddingLeft = 30;
                    celld.BackgroundColor = BaseColor.Gray;
                    celld.AddElement(new iTextSharp.text.Chunk("TVA", f));
                    table.AddCell(celld);
                    celld = new PdfPCell();
                    celld.PaddingLeft =6;
                    celld.BackgroundColor = BaseColor.Gray;
                    celld.AddElement(new iTextSharp.text.Chunk("Prix T.HT (" + devise + ")", f));
                    table.AddCell(celld);
                    // The widths are relative, so the designation gets 30 of 78 parts, about 38
                    // percent of the full-width table. The array length must equal the five
                    // columns.
                    table.SetWidths(new int[] { 30, 12, 12, 12,12 });
                }
                else
                {
                    PdfPCell celld = new PdfPCell();
                    celld.PaddingBottom = 10;
                    celld.PaddingLeft = 5;
                    celld.BackgroundColor = BaseColor.Gray;
                    celld.AddElement(new iTextSharp.text.Chunk("Désignation", f));
                    table.AddCell(celld);
                    celld = new PdfPCell();
                    celld.PaddingLeft = 5;
                    celld.BackgroundColor = BaseColor.Gray;
                    celld.AddElement(new iTextSharp.text.Chunk("Quantité à commander", f));
                    table.AddCell(celld);
                    celld = new PdfPCell();
                    celld.PaddingLeft = 28;
                    celld.BackgroundColor = BaseColor.Gray;
                    celld.AddElement(new Paragraph("Quantié à livrer", f));
                    table.AddCell(celld);
                    // In the three-column layout, 30:15:15 gives the designation half of the
                    // table.
                    table.SetWidths(new int[] { 30, 15, 15 });
                }
                f = new iTextSharp.text.Font((BaseFont)null, 8f, Font.NORMAL, BaseColor.Black);

                 // With the setting false, no footer is drawn and the 80-point bottom margin stays
                 // blank on every page.
                 if(ReadFromJsonFile<bool>())
                 writer.PageEvent = new Footer();
                // Every value is written with ToString, so amounts appear unformatted (12.5 stays
                // 12.5) unlike the totals. Column 0 gets ALIGN_RIGHT, the others are centred, and
                // every cell is set to right-to-left run direction.
                for (int i = 0; i < dtblTable.Rows.Count; i++)
                {
                    for (int j = 0; j < dtblTable.Columns.Count; j++)
                    {
                        Paragraph p;
                        if (j == 2 || j == 3 || j == 4)
                        {
                                p = new Paragraph(dtblTable.Rows[i][j].ToString(), f);
                        }
                        else
                        {
                                p = new Paragraph(dtblTable.Rows[i][j].ToString(),  f);
                        }
                        PdfPCell cell =
                          new PdfPCell(p);
                        cell.HorizontalAlignment = j == 0 ? Element.ALIGN_RIGHT : Element.ALIGN_CENTER;
                        cell.PaddingBottom = 10;
                        cell.PaddingLeft = 5;
                        cell.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
                        table.AddCell(cell);
                    }

                }
                doc.Add(table);
                // The totals are printed for every type except delivery notes.
                if (TypeDocumment != BONDE)
                {
                            
                    // totalsPrinted records that the invoice layout, with payments and totals side
                    // by side, was already written. This keeps the plain totals block below from printing
                    // them a second time.
                    bool totalsPrinted = false;
                    if (TypeDocumment == FACTURE)
                        {
                        // For an invoice, the payments made against this invoice id are loaded:
                        // date, amount and payment type name. With no payments, the side-by-side
                        // layout is skipped and the plain totals block below is used.
                        DataTable dtbl = Connection.AfichResult("select p.datePayement,p.price ,t.type from T_Payements p,T_TypePayement t where p.typePayement=t.id and p.idFacture=" + id);
                        if(dtbl.Rows.Count>0)
                        {
                            f = new iTextSharp.text.Font((BaseFont)null, 8f, Font.BOLD, BaseColor.White);
                            // The outer table is a two-column layout in a 60:40 ratio. The left
                            // cell holds the payments heading and table, the right cell the
                            // totals.
                            PdfPTable layoutTable = new PdfPTable(2);
                            PdfPTable paymentsTable = new PdfPTable(dtbl.Columns.Count);
                            layoutTable.WidthPercentage = 100;
                            layoutTable.SetWidths(new int[] { 60, 40 });
                            PdfPCell cell = new PdfPCell();
                            cell.PaddingBottom = 10;
                            cell.PaddingLeft = 5;
                            cell.BackgroundColor = BaseColor.Gray;
                            cell.AddElement(new iTextSharp.text.Chunk("Date de paiement", f));
                            paymentsTable.AddCell(cell);
                            cell = new PdfPCell();
                            cell.PaddingLeft = 5;
                            cell.BackgroundColor = BaseColor.Gray;
                            cell.AddElement(new iTextSharp.text.Chunk("Prix (" + devise + ")", f));
                            paymentsTable.AddCell(cell);
                            cell = new PdfPCell();
                            cell.PaddingLeft = 5;
                            cell.BackgroundColor = BaseColor.Gray;
                            cell.AddElement(new iTextSharp.text.Chunk("Type de paiement", f));
                            paymentsTable.AddCell(cell);

                            f = new iTextSharp.text.Font((BaseFont)null, 8f, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                            string value;
                            for (int i = 0; i < dtbl.Rows.Count; i++)
                            {
                                
                                for (int j = 0; j < dtbl.Columns.Count; j++)
                                {
                                    PdfPCell cell2 = new PdfPCell();
                                    cell2.HorizontalAlignment = Element.ALIGN_CENTER;
                                    cell2.PaddingBottom = 10;
                                    cell2.PaddingLeft = 5;
                                    // Column 0 becomes a date in the format from
                                    // Parametre.dateFormatFrancais. Column 1 gets two decimals, so
                                    // 1234.5 becomes 1234.50 with the current culture's separator.
                                    // Column 2 prints as stored.
                                    value = dtbl.Rows[i][j].ToString();
                                    if(j==0)
                                    { value= Convert.ToDateTime(value).ToString(Parametre.dateFormatFrancais); }
                                    if (j == 1)
                                    { value = string.Format("{0:0.00}", Convert.ToDouble(value)); }
                                    Paragraph par = new Paragraph(value, f);
                                    par.Alignment = Element.ALIGN_CENTER;
                                    cell2.AddElement(par);
                                    paymentsTable.AddCell(cell2);
                                }
                                
                            }

                            PdfPCell fcell1 = new PdfPCell(paymentsTable);
                            fcell1.PaddingRight = 20;
                            fcell1.PaddingTop=20;
                            fcell1.Border = 0;
                            fcell1.AddElement(new Paragraph("Paiments\n"));
                            fcell1.AddElement(paymentsTable);
                            layoutTable.AddCell(fcell1);

                            Paragraph paragraph1 = new Paragraph();
                            paragraph1.IndentationLeft = doc.PageSize.Width - 220;
                            // In this layout the total lines are separated by blank lines. The
                            // plain block below uses single newlines.
                            paragraph1.Add(new iTextSharp.text.Chunk("Totale HT  : ", labelFont));
                            paragraph1.Add(new iTextSharp.text.Chunk(string.Format("{0:0.00}", totalHT) + " " + devise, valueFont));
                            paragraph1.Add(new iTextSharp.text.Chunk("\n\nTotal TVA : ", labelFont));
                            paragraph1.Add(new iTextSharp.text.Chunk(string.Format("{0:0.00}", totalTVA) + " " + devise, valueFont));
                            paragraph1.Add(new iTextSharp.text.Chunk("\n\nTVA           : ", labelFont));
                            paragraph1.Add(new iTextSharp.text.Chunk(tauxTVA, valueFont));
                            paragraph1.Add(new iTextSharp.text.Chunk("\n\nTotal TTC : ", labelFont));
                            paragraph1.Add(new iTextSharp.text.Chunk(string.Format("{0:0.00}", totalTTC) + " " + devise, valueFont));
                            fcell1 = new PdfPCell(paragraph1);
                            fcell1.Border = 0;
                            fcell1.PaddingTop = 40;
                            fcell1.PaddingLeft = 80;
                            layoutTable.AddCell(fcell1);

                            doc.Add(layoutTable);
                            totalsPrinted = true;
                        }
                        }
                    
                

                    if(!totalsPrinted)
                    {
                        Paragraph paragraph1 = new Paragraph();
                        // On A4 the indentation is 595 − 220 = 375 points of the 515-point text
                        // width. That leaves 140 points at the right for the four total lines.
                        paragraph1.IndentationLeft = doc.PageSize.Width - 220;
                        paragraph1.Add(new iTextSharp.text.Chunk("\nTotale HT  : ", labelFont));
                        paragraph1.Add(new iTextSharp.text.Chunk( string.Format("{0:0.00}", totalHT) + " " + devise, valueFont));
                        paragraph1.Add(new iTextSharp.text.Chunk("\nTotal TVA : ", labelFont));
                        paragraph1.Add(new iTextSharp.text.Chunk(string.Format("{0:0.00}", totalTVA) + " " + devise, valueFont));
                        paragraph1.Add(new iTextSharp.text.Chunk("\nTVA           : ", labelFont));
                        // tauxTVA is either the single shared rate followed by " %", or "Divers"
                        // when the lines' rates differ.
                        paragraph1.Add(new iTextSharp.text.Chunk(tauxTVA, valueFont));
                        paragraph1.Add(new iTextSharp.text.Chunk("\nTotal TTC : ", labelFont));
                        paragraph1.Add(new iTextSharp.text.Chunk(string.Format("{0:0.00}", totalTTC) + " " + devise, valueFont));
                        doc.Add(paragraph1);
                    }
               
                }

                Paragraph paragraph3 = new Paragraph();
                // The remark prints for every type in 11-point Times Roman after a newline. A null
                // remark adds only the empty line, because concatenating null gives an empty
                // string.
                valueFont = new Font(Font.TIMES_ROMAN, 11f, Font.NORMAL, BaseColor.Black);
                paragraph3.Add(new iTextSharp.text.Chunk("\n"+rem, valueFont));
                doc.Add(paragraph3);



                //close the pdf file
                doc.Close();
                // The document, writer and stream are closed before the file is opened, so the
                // viewer gets a complete file. If an exception occurs earlier, the using block
                // still closes the stream, so the file is not left locked.
                writer.Close();
                fs.Close();
                // The path is handed to Connection.Ouvrir only after the closes above, and only
                // when no exception occurred.
                Connection.Ouvrir(strPdfPath);
                }
            }
            catch (Exception ex)
            {
                // The exception message is the only report. In that case nothing is handed to
                // Connection.Ouvrir.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Summarises the rate of the delivery note's lines. It returns "Divers" at the first line
        /// whose tva differs from the first line's; otherwise it returns that shared rate with "
        /// %". Rates 20, 20, 20 give "20 %", and 20, 14 give "Divers". A note with no lines makes
        /// Rows[0] throw, which imprimer's catch reports.
        /// </summary>
        private static string getTvaFact(int idBonde)
        {
            DataTable dt = Connection.AfichResult("select c.tva from T_PrdCmd c,T_BondePrd b where c.id=b.idPrdCmd and idBonde =" + idBonde);
            double firstRate = Convert.ToDouble(dt.Rows[0][0]);
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                if (firstRate != Convert.ToDouble(dt.Rows[i][0]))
                    return "Divers";
            }
            // The number is formatted with the current culture, so a rate of 5.5 prints with that
            // culture's decimal separator.
            return firstRate + " %";
        }
        /// <summary>
        /// Applies the same rule as getTvaFact, to every line of an order.
        /// </summary>
        private static string getTvaCmd(int idCmd)
        {
            DataTable dt = Connection.AfichResult("select c.tva from T_PrdCmd c where c.idCmd=" + idCmd);
            double firstRate = Convert.ToDouble(dt.Rows[0][0]);
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                if (firstRate != Convert.ToDouble(dt.Rows[i][0]))
                    return "Divers";
            }
            return firstRate + " %";
        }
        /// <summary>
        /// Applies the same rule as getTvaFact, to every line of a quote.
        /// </summary>
        private static string getTvaDevie(int idDevie)
        {
            DataTable dt = Connection.AfichResult("select c.tva from T_PrdDevie c where c.idDevie=" + idDevie);
            double firstRate = Convert.ToDouble(dt.Rows[0][0]);
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                if (firstRate != Convert.ToDouble(dt.Rows[i][0]))
                    return "Divers";
            }
            return firstRate + " %";
        }
        /// <summary>
        /// Writes the value as JSON to the settings file. With append false the file is truncated,
        /// so it holds a single value, which is what ReadFromJsonFile expects. Appending would
        /// leave several values in the file, and only the first is read back.
        /// </summary>
        public static void WriteToJsonFile<T>(T objectToWrite, bool append = false)
        {
            // The settings file sits in the Gstock/db folder and has no extension. File.Open fails
            // if that folder does not exist, since nothing here creates it.
            string settingsPath = Path.Combine(Connection.Root, "Gstock", "db", "setting");
            using (Stream stream = File.Open(settingsPath, append ? FileMode.Append : FileMode.Create))
            using (StreamWriter streamWriter = new StreamWriter(stream))
            {
                var serializer = new JsonSerializer();
                serializer.Serialize(streamWriter, objectToWrite);
            }
        }

        /// <summary>
        /// Reads the first JSON value from the settings file. With SupportMultipleContent set, the
        /// reader accepts a file holding several values. On any failure, such as a missing file or
        /// unreadable content, the file is rewritten with true and read again, so the logo and
        /// footer setting falls back to true. If the rewrite or second read also fails, that
        /// exception leaves the method.
        /// </summary>
        public static T ReadFromJsonFile<T>()
        {
            string settingsPath = Path.Combine(Connection.Root, "Gstock", "db", "setting");
            try
            {
                using (Stream stream = File.Open(settingsPath, FileMode.Open))
                using (JsonTextReader reader = new JsonTextReader(new StreamReader(stream)) { SupportMultipleContent = true })
                {
                    var serializer = new JsonSerializer();
                    return serializer.Deserialize<T>(reader);
                }

            }
            catch
            {
                // The value written is the bool true whatever T is, so the retry succeeds only for
                // types that can be read back from true, as bool is at every call here.
                Imprimer.WriteToJsonFile(true, false);// File stream error or DeSerialization error for whatever reason
                using (Stream stream = File.Open(settingsPath, FileMode.Open))
                using (JsonTextReader reader = new JsonTextReader(new StreamReader(stream)) { SupportMultipleContent = true })
                {
                    var serializer = new JsonSerializer();
                    return serializer.Deserialize<T>(reader);
                }
            }

        }

    }
}
