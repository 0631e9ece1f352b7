/*
 * Handlers on the main form that move the reader's card list between the device, the grid and
 * backup files. Backup copies each confirmed grid row into tablicaZdanymi. It then writes two
 * files from that array: an .alrolio archive with one line per row, each passed through
 * Base64Kodowanie, and a readable .txt table. Restore reads an .alrolio file and compares the card
 * count stored in its first line with the reader's capacity. From that pair it sets the send
 * limits before calling dearchiwizacjaWysylanie. Factory reset runs a chain of device calls in
 * which each step runs only if the previous one returned true.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports; //do obsługi portu szeregowego
using System.IO; //do obsługi strumieniowej
using System.Diagnostics; //do uruchamiania aplikacji zewnętrznych

namespace BELRATOR
{
    public partial class GlowneOkno : Form
    {
        /// <summary>
        /// Backup handler. Nothing at all happens unless CzyNadanyIdentArch returns true. Files are
        /// written only if the user confirms the save dialog.
        /// </summary>
        private void buttonArchiwizacja_Click(object sender, EventArgs e)
        {
            if (CzyNadanyIdentArch())
            {
                // The label is cleared and the strip repainted at once, because the rest of the
                // handler runs on the UI thread without returning to the message loop.
                toolStripStatusLabel1.Text = "";
                statusStrip1.Refresh();
                // opcjeHex takes 8 characters starting at index 2 of KomendaZwybranychOpcji(), so
                // that string must be at least 10 characters long or Substring throws. iloscKart
                // excludes one row from the count, e.g. 401 confirmed rows give "400". The restore
                // handler reads this count back from the first archive line.
                string nr,
                       lokalizacja,
                       nrKartyRfid,
                       komentarz,
                       nrWiersza,
                       opcjeHex = KomendaZwybranychOpcji().Substring(2, 8),
                       identCzytnika = textBoxIdentCzytnika.Text,
                       iloscKart = (liczbaWierszyPotwierdzona - 1).ToString(),
                       archiwumStartPath = Application.StartupPath + "\\Backup";

                // The Backup folder under the startup path is created on demand so the save dialog
                // can open in it. A failure here is not caught and leaves the handler.
                if (!Directory.Exists(archiwumStartPath)) // try to create directory for archives when it does not exist in program working directory
                {
                    Directory.CreateDirectory(archiwumStartPath);
                }

                saveFileDialog1.InitialDirectory = archiwumStartPath;

                string filter = "Archiwum ALROLIO|*.alrolio",
                       title = "Czytnik ALROLIO - Archiwizacja";

                // When jezyk is neither "PL" nor "EN", the Polish defaults assigned above stay in
                // use. The same pattern holds for every localized text in this file.
                if (jezyk == "PL") { filter = "Archiwum ALROLIO|*.alrolio"; }
                if (jezyk == "EN") { filter = "Backup ALROLIO|*.alrolio"; }

                if (jezyk == "PL") { title = "Czytnik ALROLIO - Archiwizacja"; }
                if (jezyk == "EN") { title = "RFID Reader ALROLIO - Backup"; }

                saveFileDialog1.Filter = filter;
                saveFileDialog1.Title = title;
                // Default file name is the reader ident and the card count joined by an
                // underscore, e.g. ident "ABC" with 400 cards gives "ABC_400". With the default
                // AddExtension, the dialog appends .alrolio taken from the filter.
                string plikNazwaDomyslna = identCzytnika + "_" + iloscKart;
                saveFileDialog1.FileName = plikNazwaDomyslna;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes. Relative paths elsewhere are not moved to the folder the user browsed
                // to.
                saveFileDialog1.RestoreDirectory = true;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The text copy is placed beside the archive by replacing ".alrolio" in the
                    // chosen path, e.g. "ABC_400.alrolio" becomes "ABC_400.txt". Both streams are
                    // opened next with FileMode.Create, which overwrites existing files. They are
                    // opened outside the try blocks, so an open error is not caught here.
                    string plik = saveFileDialog1.FileName,
                           plikRozszerzoneTxt = plik.Replace(".alrolio", ".txt");

                    //read & save from datagrid to the file in the .alrolio format
                    FileStream fsAlrolio = new FileStream(plik, FileMode.Create, FileAccess.Write);
                    //read & save from datagrid to the file in the .txt format
                    FileStream fsTxt = new FileStream(plikRozszerzoneTxt, FileMode.Create, FileAccess.Write);
                    //write data from datagrid to temporary two-dimensional array
                    for (int i = 0; i < liczbaWierszyPotwierdzona; i++)
                    {
                        // Rows 0 to liczbaWierszyPotwierdzona-1 are copied into tablicaZdanymi
                        // before anything is written. Both file passes below read only from this
                        // array, not from the grid.
                        DataGridViewRow wiersz = dataGridView.Rows[i];

                        // Number, location and comment come from grid cells 0, 1 and 3, and an
                        // empty cell becomes "". The card number and the row number come from
                        // tablicaOdczytanaZczytnika columns 2 and 1 instead. Those two use
                        // ToString without a null check, and grid cell 2 is not read.
                        if (wiersz.Cells[0].Value != null) { nr = wiersz.Cells[0].Value.ToString(); } else { nr = ""; }
                        if (wiersz.Cells[1].Value != null) { lokalizacja = wiersz.Cells[1].Value.ToString(); } else { lokalizacja = ""; }
                        nrKartyRfid = tablicaOdczytanaZczytnika[i, 2].ToString();
                        if (wiersz.Cells[3].Value != null) { komentarz = wiersz.Cells[3].Value.ToString(); } else { komentarz = ""; }
                        nrWiersza = tablicaOdczytanaZczytnika[i, 1].ToString();

                        // TrimEnd strips only trailing whitespace. Leading spaces are kept in
                        // every stored field.
                        tablicaZdanymi[i, 0] = nr.TrimEnd();
                        tablicaZdanymi[i, 1] = lokalizacja.TrimEnd();
                        tablicaZdanymi[i, 2] = nrKartyRfid.TrimEnd();
                        tablicaZdanymi[i, 3] = komentarz.TrimEnd();
                        tablicaZdanymi[i, 4] = nrWiersza.TrimEnd();
                    }

                    //iteracja .alrolio
                    try
                    {
                        // Disposing this writer at the end of the using block also closes
                        // fsAlrolio. The writer uses StreamWriter's default encoding.
                        using (StreamWriter sw = new StreamWriter(fsAlrolio))
                        {
                            statusStrip1.Refresh();
                            // Status text changes are shown at the next repaint of the strip.
                            if (jezyk == "PL")
                            {
                                toolStripStatusLabel1.Text = "Trwa archiwizacja...";
                            }
                            if (jezyk == "EN")
                            {
                                toolStripStatusLabel1.Text = "Backing up...";
                            }

                            for (int i = 0; i < liczbaWierszyPotwierdzona; i++)
                            {
                                // Row 0 carries the metadata, making its line eight '|'-separated
                                // fields. These are the five row fields, then opcjeHex,
                                // identCzytnika and iloscKart. Field index 7, the card count, is
                                // what the restore handler parses. Example before encoding:
                                // "1|Hall|123|x|0|0A0B0C0D|ABC|400".
                                if (i == 0) //jezeli to pierwszy wiersz dostarczający metadanych
                                {
                                    liniaZapisywanaDoPliku = tablicaZdanymi[i, 0] + "|" +
                                                             tablicaZdanymi[i, 1] + "|" +
                                                             tablicaZdanymi[i, 2] + "|" +
                                                             tablicaZdanymi[i, 3] + "|" +
                                                             tablicaZdanymi[i, 4] + "|" +
                                                             opcjeHex + "|" +
                                                             identCzytnika + "|" +
                                                             iloscKart;
                                    // The whole joined line passes through Base64Kodowanie, so the
                                    // '|' separators are part of the encoded text, not of the file
                                    // layout.
                                    liniaZapisywanaDoPliku = Base64Kodowanie(liniaZapisywanaDoPliku);
                                    // Row 0 only gets its comment cell (3) tinted PaleGreen. Other
                                    // rows have cells 1 and 3 reset to White as they are written.
                                    dataGridView.Rows[i].Cells[3].Style.BackColor = Color.PaleGreen;
                                    sw.WriteLine(liniaZapisywanaDoPliku); //write line to file
                                }
                                else //pozostałe wiersze, czyli bez metadadych
                                {
                                    // Rows after the first have the five fields only: number,
                                    // location, card number, comment, row number.
                                    liniaZapisywanaDoPliku = tablicaZdanymi[i, 0] + "|" +
                                                             tablicaZdanymi[i, 1] + "|" +
                                                             tablicaZdanymi[i, 2] + "|" +
                                                             tablicaZdanymi[i, 3] + "|" +
                                                             tablicaZdanymi[i, 4];
                                    liniaZapisywanaDoPliku = Base64Kodowanie(liniaZapisywanaDoPliku);
                                    // Unlike row 0, the line is written before the row's cells are
                                    // recoloured. If the write throws, that row keeps its old
                                    // colours.
                                    sw.WriteLine(liniaZapisywanaDoPliku); //write line to file
                                    dataGridView.Rows[i].Cells[1].Style.BackColor = Color.White;
                                    dataGridView.Rows[i].Cells[3].Style.BackColor = Color.White;
                                }
                            }

                            // The success text is set only when every line was written without an
                            // exception.
                            if (jezyk == "PL")
                            {
                                toolStripStatusLabel1.Text = "Archiwizacja zakończona pomyślnie.";
                            }
                            if (jezyk == "EN")
                            {
                                toolStripStatusLabel1.Text = "Backup finished successfully.";
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        // Any exception from the archive pass ends up here. Control then falls
                        // through to the .txt pass, which still runs against its own stream.
                        string tytulPrg = "Czytnik ALROLIO - Archiwizacja";

                        if (jezyk == "PL")
                        {
                            tytulPrg = "Czytnik ALROLIO - Archiwizacja";
                        }
                        if (jezyk == "EN")
                        {
                            tytulPrg = "RFID Reader ALROLIO - Backup";
                        }

                        if (jezyk == "PL")
                        {
                            toolStripStatusLabel1.Text = "Archiwizacja zakończona błędnie. Spróbuj ponownie.";
                        }
                        if (jezyk == "EN")
                        {
                            toolStripStatusLabel1.Text = "Backup finished incorrectly. Try again.";
                        }

                        // e1.ToString() puts the full exception text, including the stack trace,
                        // in the message box.
                        MsgBox.Show(e1.ToString(), tytulPrg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    } //iteracja .alrolio


                    //iteracja .txt
                    try
                    {
                        // Encoding.UTF8 writes a byte-order mark at the start of the text file,
                        // unlike the archive writer above. Disposing this writer closes fsTxt.
                        using (StreamWriter sw = new StreamWriter(fsTxt, System.Text.UTF8Encoding.UTF8))
                        {
                            statusStrip1.Refresh();

                            // The loop starts at -1 so its first pass writes the header line
                            // before row 0. The three if blocks test i == -1, i == 0 and i > 0, so
                            // exactly one of them runs per pass.
                            for (int i = -1; i < liczbaWierszyPotwierdzona; i++)
                            {
                                if (i == -1) //jezeli to line z nagłówkami
                                {
                                    if (jezyk == "PL")
                                    {
                                        // PadRight(4) and PadRight(11) align the number and card
                                        // columns, but values longer than those widths are not
                                        // cut. Column order here is number, card, location,
                                        // comment, which differs from the archive order. The row
                                        // number (field 4) is left out of the text file.
                                        liniaZapisywanaDoPliku = "Nr".PadRight(4, ' ') + " | " +
                                                         "Numer karty".PadRight(11, ' ') + " | " +
                                                         "Lokalizacja" + " | " +
                                                         "Komentarz";
                                        // With jezyk other than "PL" or "EN", no header line is
                                        // written, but the data rows still are.
                                        sw.WriteLine(liniaZapisywanaDoPliku); //write to txt file
                                    }
                                    if (jezyk == "EN")
                                    {
                                        liniaZapisywanaDoPliku = "No.".PadRight(4, ' ') + " | " +
                                                         "Card number".PadRight(11, ' ') + " | " +
                                                         "Location" + " | " +
                                                         "Comment";
                                        sw.WriteLine(liniaZapisywanaDoPliku); //write to txt file
                                    }
                                }
                                if (i == 0) //jezeli to pierwszy wiersz, w którym zapisany jest "rekord" metadanych
                                {
                                    // The value is replaced inside tablicaZdanymi itself. The
                                    // archive pass has already run by now, so the .alrolio file
                                    // keeps the number and only the .txt shows a blank card. A
                                    // second run of this loop over the same array would find "".
                                    if (tablicaZdanymi[i, 2] == "4294967295") //jeżeli numer karty deklarowany w firmware jest pusty, czyli ma wartość 4294967295
                                    {
                                        tablicaZdanymi[i, 2] = "";
                                    }
                                    // Example: number "1", card "123", location "Hall", comment
                                    // "x" give "1    | 123         | Hall | x".
                                    liniaZapisywanaDoPliku = tablicaZdanymi[i, 0].PadRight(4, ' ') + " | " +
                                                             tablicaZdanymi[i, 2].PadRight(11, ' ') + " | " +
                                                             tablicaZdanymi[i, 1] + " | " +
                                                             tablicaZdanymi[i, 3];
                                    // Row 0 gets the same PaleGreen comment cell as in the archive
                                    // pass, so the tint is applied twice in a full backup.
                                    dataGridView.Rows[i].Cells[3].Style.BackColor = Color.PaleGreen;
                                    sw.WriteLine(liniaZapisywanaDoPliku); //write to txt file
                                }
                                if (i > 0) //pozostałe wiersze, czyli bez metadadych
                                {
                                    if (tablicaZdanymi[i, 2] == "4294967295") //jeżeli numer karty deklarowany w firmware jest pusty, czyli ma wartość 4294967295
                                    {
                                        tablicaZdanymi[i, 2] = "";
                                    }
                                    liniaZapisywanaDoPliku = tablicaZdanymi[i, 0].PadRight(4, ' ') + " | " +
                                                         tablicaZdanymi[i, 2].PadRight(11, ' ') + " | " +
                                                         tablicaZdanymi[i, 1] + " | " +
                                                         tablicaZdanymi[i, 3];
                                    sw.WriteLine(liniaZapisywanaDoPliku); //write to txt file
                                    // Rows after the first are reset to White here as well. A
                                    // failed archive pass still leaves the grid colours set once
                                    // the text pass runs.
                                    dataGridView.Rows[i].Cells[1].Style.BackColor = Color.White;
                                    dataGridView.Rows[i].Cells[3].Style.BackColor = Color.White;
                                }
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        // Separate title and status for the text export, so the user can tell
                        // which of the two files failed.
                        string tytulPrg = "Czytnik ALROLIO";

                        if (jezyk == "PL")
                        {
                            tytulPrg = "Czytnik ALROLIO";
                        }
                        if (jezyk == "EN")
                        {
                            tytulPrg = "RFID Reader ALROLIO";
                        }

                        if (jezyk == "PL")
                        {
                            toolStripStatusLabel1.Text = "Eksport do pliku tekstowego zakończony błędnie. Spróbuj ponownie.";
                        }
                        if (jezyk == "EN")
                        {
                            toolStripStatusLabel1.Text = "Export to text file finished incorrectly. Try again.";
                        }

                        MsgBox.Show(e1.ToString(), tytulPrg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    } //iteracja .txt
                }
            }
        } //koniec Archiwizacja

        /// <summary>
        /// Shows the about dialog modally, with its firmware label filled from the firmware field
        /// before display.
        /// </summary>
        private void oProgramieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oProgramie oprg = new oProgramie();
            oprg.labelFirmware.Text = firmware;
            oprg.ShowDialog();
        } //koniec o programie

        /// <summary>
        /// Tries to open help.html from the startup folder with the program Windows associates with
        /// that file type.
        /// </summary>
        private void pomocToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string komunikatPomoc = "Brak pliku pomocy.",
                   tytulPrg = "Czytnik ALROLIO";

            if (jezyk == "PL")
            {
                komunikatPomoc = "Brak pliku pomocy.";
                tytulPrg = "Czytnik ALROLIO";
            }
            if (jezyk == "EN")
            {
                komunikatPomoc = "Can not find help file.";
                tytulPrg = "RFID Reader ALROLIO";
            }
            // The bare catch reports every failure of Process.Start as a missing help file, not
            // only a missing file.
            try
            {
                Process.Start(Application.StartupPath + "\\help.html");
            }
            catch
            {
                MsgBox.Show(komunikatPomoc, tytulPrg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        } //koniec pomoc

        /// <summary>
        /// Closing the main form goes through the form's normal closing events.
        /// </summary>
        private void zakończToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close(); //close window
        }

        /// <summary>
        /// Factory reset: after a Yes/No confirmation, it runs device steps in a fixed order. These
        /// are reset, card removal, option write, option read, ident read, then card read into the
        /// grid. Each step starts only if the one before returned true. The grid is cleaned and
        /// success reported only when all six succeed.
        /// </summary>
        private void buttonUstFabrWelbelio_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
            statusStrip1.Refresh();
            // The Polish message is the default, used when jezyk is neither "PL" nor "EN".
            string komunikatUstFabr = "Czy na pewno chcesz usunąć wszystkie dane i przywrócić ustawienia fabryczne czytnika?\nTa czynność potrwa 10-40 sekund.",
                    tytulUstFabr = "Czytnik ALROLIO";

            if (jezyk == "PL")
            {
                komunikatUstFabr = "Czy na pewno chcesz usunąć wszystkie dane i przywrócić ustawienia fabryczne czytnika?\nTa czynność potrwa 10-40 sekund.";
                tytulUstFabr = "Czytnik ALROLIO";
            }
            if (jezyk == "EN")
            {
                komunikatUstFabr = "Are you sure you want to delete all card numbers and restore RFID reader factory settings?\nThis action will take 10-40 seconds.";
                tytulUstFabr = "RFID Reader ALROLIO";
            }
            DialogResult Msg = MsgBox.Show(komunikatUstFabr, tytulUstFabr, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Msg == DialogResult.Yes)
            {
                if (jezyk == "PL")
                {
                    toolStripStatusLabel1.Text = "Trwa przywracanie ustawień fabrycznych...";
                }
                if (jezyk == "EN")
                {
                    toolStripStatusLabel1.Text = "Restoring the factory settings...";
                }
                statusStrip1.Refresh();
                // DoEvents lets the queued repaint of the status text and cursor run before the
                // blocking device calls start.
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();
                if (UstFabryczne())
                {
                    // Cursor.Current is set again before each step, since it can revert to the
                    // default cursor whenever messages are processed.
                    Cursor.Current = Cursors.WaitCursor;
                    if (UsuwanieKart())
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        if (ZapisOpcjiDoCzytnikaWysOdbAnalizWelbelio())
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            if (OdczytOpcjiIdodanieWysOdbAnaliz())
                            {
                                Cursor.Current = Cursors.WaitCursor;
                                if (OdczytIdentWysOdbAnaliz())
                                {
                                    Cursor.Current = Cursors.WaitCursor;
                                    // The ident box is emptied only after the ident read succeeds,
                                    // and before the card list is read back.
                                    textBoxIdentCzytnika.Text = "";
                                    if (OdczytKartIdodanieDoGridaWysOdbAnaliz())
                                    {
                                        // czyszczenieLokalKomentGrida runs only when the card read
                                        // succeeded, as the last step before the success status.
                                        czyszczenieLokalKomentGrida();
                                        Cursor.Current = Cursors.Default;
                                        if (jezyk == "PL")
                                        {
                                            toolStripStatusLabel1.Text = "Ustawienia fabryczne zostały przywrócone";
                                        }
                                        if (jezyk == "EN")
                                        {
                                            toolStripStatusLabel1.Text = "The factory settings were restored";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Runs when ZapisOpcjiDoCzytnikaWysOdbAnalizWelbelio returns false.
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    else
                    {
                        // Runs when UsuwanieKart returns false.
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        } //end of buttonUstFabrWelbelio

        /// <summary>
        /// Restore handler: reads an archive into tablicaOdczytanaZplikuDearch, decides how many
        /// rows to send from the archive and reader sizes, then sends after a warning confirmation.
        /// </summary>
        private void buttonDearchiwizacja_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
            statusStrip1.Refresh();
            // Only the exact strings "v14" and "v15" are refused. Any other firmware value,
            // including an empty one, goes on to the file dialog.
            if (firmware == "v14" || firmware == "v15")
            {
                if (jezyk == "PL")
                {
                    MsgBox.Show("Dearchiwizacja wymaga podłączonego czytnika RFID\nz oprogramowaniem v16 lub nowszym.", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (jezyk == "EN")
                {
                    MsgBox.Show("Restoring requires the connected RFID Reader with firmware v16 or later.", "RFID Reader ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // The dialog opens in the Backup folder. Unlike backup, this handler does not
                // create the folder.
                openFileDialog1.InitialDirectory = Application.StartupPath + "\\Backup";

                string filter = "Archiwum ALROLIO|*.alrolio",
                       title = "Czytnik ALROLIO - Dearchiwizacja";

                if (jezyk == "PL")
                {
                    filter = "Archiwum ALROLIO|*.alrolio";
                }
                if (jezyk == "EN")
                {
                    filter = "Backup ALROLIO|*.alrolio";
                }

                if (jezyk == "PL")
                {
                    title = "Czytnik ALROLIO - Dearchiwizacja";
                }
                if (jezyk == "EN")
                {
                    title = "RFID Reader ALROLIO - Restoring";
                }

                openFileDialog1.Filter = filter;
                openFileDialog1.Title = title;
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // odczytZplikuDoTablicyDearch must succeed before any count is read. On
                    // failure the user sees nothing unless komunikatyProgramistyczne is true.
                    if (odczytZplikuDoTablicyDearch())
                    {
                        // Field 7 of the first archive line is the card count written by backup,
                        // e.g. "400". Convert.ToInt16 throws on non-numeric text or values above
                        // 32767, and this call is not inside a try.
                        int iloscKartWplikuArchiwum = System.Convert.ToInt16(tablicaOdczytanaZplikuDearch[0, 7]);
                        // Capacity is the confirmed row count minus one, e.g. 401 rows give 400,
                        // matching the count backup stores.
                        int pojemnoscCzytnikaKart = liczbaWierszyPotwierdzona - 1;

                        // Nine separate ifs cover every pairing of 400, 800 and 1600 on both
                        // sides, and at most one matches. Any other pair matches none, and the
                        // handler ends with no message. In every branch maxIloscKartDoWyslania is
                        // the smaller of the two counts plus one.
                        if (iloscKartWplikuArchiwum == 400 && pojemnoscCzytnikaKart == 400) //archiwum 400 kart, czytnik 400 kart
                        {
                            // The three fields are assigned before the confirmation. They keep
                            // these values even if the user answers No.
                            maxIloscKartDoWyslania = 401;
                            // uzupDearchOdNr 0 marks the case where the reader is not larger than
                            // the archive. maxIloscUzupelnianychKartDoWyslania is then left at
                            // whatever value it already had.
                            uzupDearchOdNr = 0;
                            string komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 10 sekund.\n\nCzy chcesz kontynuować?",
                                    tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";

                            if (jezyk == "PL")
                            {
                                komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 10 sekund.\n\nCzy chcesz kontynuować?";
                                tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";
                            }
                            if (jezyk == "EN")
                            {
                                komunikatDearch = "Restoring will remove all data from the connected RFID Reader and will overwrite data from the archive file.\nThis operation will take about 10 seconds.\n\nDo you want to continue?";
                                tytulPrg = "RFID Reader ALROLIO - Restoring";
                            }

                            DialogResult Msg1 = MsgBox.Show(komunikatDearch, tytulPrg, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (Msg1 == DialogResult.Yes)
                            {
                                dearchiwizacjaWysylanie();
                            }
                        }
                        // Reader larger than archive: the archive fills rows up to 401.
                        // uzupDearchOdNr starts at the row after the archive's rows, and the
                        // second limit is capacity plus one, 401 + 400 = 801.
                        if (iloscKartWplikuArchiwum == 400 && pojemnoscCzytnikaKart == 800) //archiwum 400 kart, czytnik 800 kart
                        {
                            maxIloscKartDoWyslania = 401;
                            uzupDearchOdNr = 401;
                            maxIloscUzupelnianychKartDoWyslania = 401 + 400;
                            string komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 20 sekund.\n\nCzy chcesz kontynuować?",
                                    tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";

                            if (jezyk == "PL")
                            {
                                komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 20 sekund.\n\nCzy chcesz kontynuować?";
                                tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";
                            }
                            if (jezyk == "EN")
                            {
                                komunikatDearch = "Restoring will remove all data from the connected RFID Reader and will overwrite data from the archive file.\nThis operation will take about 20 seconds.\n\nDo you want to continue?";
                                tytulPrg = "RFID Reader ALROLIO - Restoring";
                            }

                            DialogResult Msg1 = MsgBox.Show(komunikatDearch, tytulPrg, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (Msg1 == DialogResult.Yes)
                            {
                                dearchiwizacjaWysylanie();
                            }
                        }
                        // Same rule for a 1600-card reader: 401 + 400 + 400 + 400 = 1601, which is
                        // capacity plus one.
                        if (iloscKartWplikuArchiwum == 400 && pojemnoscCzytnikaKart == 1600) //archiwum 400 kart, czytnik 1600 kart
                        {
                            maxIloscKartDoWyslania = 401;
                            uzupDearchOdNr = 401;
                            maxIloscUzupelnianychKartDoWyslania = 401 + 400 + 400 + 400;
                            string komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 40 sekund.\n\nCzy chcesz kontynuować?",
                                    tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";

                            if (jezyk == "PL")
                            {
                                komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 40 sekund.\n\nCzy chcesz kontynuować?";
                                tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";
                            }
                            if (jezyk == "EN")
                            {
                                komunikatDearch = "Restoring will remove all data from the connected RFID Reader and will overwrite data from the archive file.\nThis operation will take about 40 seconds.\n\nDo you want to continue?";
                                tytulPrg = "RFID Reader ALROLIO - Restoring";
                            }

                            DialogResult Msg1 = MsgBox.Show(komunikatDearch, tytulPrg, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (Msg1 == DialogResult.Yes)
                            {
                                dearchiwizacjaWysylanie();
                            }
                        }

                        // Archive larger than reader: the send limit follows the reader, 400 + 1 =
                        // 401, so only the first 400 archived cards go out. The warning text
                        // states this.
                        if (iloscKartWplikuArchiwum == 800 && pojemnoscCzytnikaKart == 400) //archiwum 800 kart, czytnik 400 kart
                        {
                            maxIloscKartDoWyslania = 401;
                            uzupDearchOdNr = 0;
                            string komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 10 sekund.\n\nUWAGA! Baza archiwum jest większa niż pojemność czytnika!\nW podłączonym czytniku RFID zostanie zapisane tylko 400 pierwszych kart z pliku archiwum.\n\nCzy chcesz kontynuować?",
                                    tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";

                            if (jezyk == "PL")
                            {
                                komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 10 sekund.\n\nUWAGA! Baza archiwum jest większa niż pojemność czytnika!\nW podłączonym czytniku RFID zostanie zapisane tylko 400 pierwszych kart z pliku archiwum.\n\nCzy chcesz kontynuować?";
                                tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";
                            }
                            if (jezyk == "EN")
                            {
                                komunikatDearch = "Restoring will remove all data from the connected RFID Reader and will overwrite data from the archive file.\nThis operation will take about 10 seconds.\n\nWARNING! The archive database is bigger than the RFID Reader capacity! Only the first 400 cards from the archive file will be stored in the connected RFID Reader.\n\nDo you want to continue?";
                                tytulPrg = "RFID Reader ALROLIO - Restoring";
                            }

                            DialogResult Msg1 = MsgBox.Show(komunikatDearch, tytulPrg, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (Msg1 == DialogResult.Yes)
                            {
                                dearchiwizacjaWysylanie();
                            }
                        }
                        // Equal sizes: the whole archive is sent, 800 + 1 = 801, and nothing is
                        // filled in afterwards.
                        if (iloscKartWplikuArchiwum == 800 && pojemnoscCzytnikaKart == 800) //archiwum 800 kart, czytnik 800 kart
                        {
                            maxIloscKartDoWyslania = 801;
                            uzupDearchOdNr = 0;
                            string komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 20 sekund.\n\nCzy chcesz kontynuować?",
                                    tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";

                            if (jezyk == "PL")
                            {
                                komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 20 sekund.\n\nCzy chcesz kontynuować?";
                                tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";
                            }
                            if (jezyk == "EN")
                            {
                                komunikatDearch = "Restoring will remove all data from the connected RFID Reader and will overwrite data from the archive file.\nThis operation will take about 20 seconds.\n\nDo you want to continue?";
                                tytulPrg = "RFID Reader ALROLIO - Restoring";
                            }

                            DialogResult Msg1 = MsgBox.Show(komunikatDearch, tytulPrg, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (Msg1 == DialogResult.Yes)
                            {
                                dearchiwizacjaWysylanie();
                            }
                        }
                        // 800-card archive into a 1600-card reader: fill starts at 801 and runs to
                        // 801 + 800 = 1601, capacity plus one.
                        if (iloscKartWplikuArchiwum == 800 && pojemnoscCzytnikaKart == 1600) //archiwum 800 kart, czytnik 1600 kart
                        {
                            maxIloscKartDoWyslania = 801;
                            uzupDearchOdNr = 801;
                            maxIloscUzupelnianychKartDoWyslania = 801 + 800;
                            string komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 40 sekund.\n\nCzy chcesz kontynuować?",
                                    tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";

                            if (jezyk == "PL")
                            {
                                komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 40 sekund.\n\nCzy chcesz kontynuować?";
                                tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";
                            }
                            if (jezyk == "EN")
                            {
                                komunikatDearch = "Restoring will remove all data from the connected RFID Reader and will overwrite data from the archive file.\nThis operation will take about 40 seconds.\n\nDo you want to continue?";
                                tytulPrg = "RFID Reader ALROLIO - Restoring";
                            }

                            DialogResult Msg1 = MsgBox.Show(komunikatDearch, tytulPrg, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (Msg1 == DialogResult.Yes)
                            {
                                dearchiwizacjaWysylanie();
                            }
                        }

                        // 1600-card archive into a 400-card reader: limit 401, and only the first
                        // 400 archived cards are sent.
                        if (iloscKartWplikuArchiwum == 1600 && pojemnoscCzytnikaKart == 400) //archiwum 1600 kart, czytnik 400 kart
                        {
                            maxIloscKartDoWyslania = 401;
                            uzupDearchOdNr = 0;
                            string komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 10 sekund.\n\nUWAGA! Baza archiwum jest większa niż pojemność czytnika!\nW podłączonym czytniku RFID zostanie zapisane tylko 400 pierwszych kart z pliku archiwum.\n\nCzy chcesz kontynuować?",
                                    tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";

                            if (jezyk == "PL")
                            {
                                komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 10 sekund.\n\nUWAGA! Baza archiwum jest większa niż pojemność czytnika!\nW podłączonym czytniku RFID zostanie zapisane tylko 400 pierwszych kart z pliku archiwum.\n\nCzy chcesz kontynuować?";
                                tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";
                            }
                            if (jezyk == "EN")
                            {
                                komunikatDearch = "Restoring will remove all data from the connected RFID Reader and will overwrite data from the archive file.\nThis operation will take about 10 seconds.\n\nWARNING! The archive database is bigger than the RFID Reader capacity! Only the first 400 cards from the archive file will be stored in the connected RFID Reader.\n\nDo you want to continue?";
                                tytulPrg = "RFID Reader ALROLIO - Restoring";
                            }

                            DialogResult Msg1 = MsgBox.Show(komunikatDearch, tytulPrg, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (Msg1 == DialogResult.Yes)
                            {
                                dearchiwizacjaWysylanie();
                            }
                        }
                        // 1600-card archive into an 800-card reader: limit 801, so the first 800
                        // archived cards are sent.
                        if (iloscKartWplikuArchiwum == 1600 && pojemnoscCzytnikaKart == 800) //archiwum 1600 kart, czytnik 800 kart
                        {
                            maxIloscKartDoWyslania = 801;
                            uzupDearchOdNr = 0;
                            string komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 20 sekund.\n\nUWAGA! Baza archiwum jest większa niż pojemność czytnika!\nW podłączonym czytniku RFID zostanie zapisane tylko 800 pierwszych kart z pliku archiwum.\n\nCzy chcesz kontynuować?",
                                    tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";

                            if (jezyk == "PL")
                            {
                                komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 20 sekund.\n\nUWAGA! Baza archiwum jest większa niż pojemność czytnika!\nW podłączonym czytniku RFID zostanie zapisane tylko 800 pierwszych kart z pliku archiwum.\n\nCzy chcesz kontynuować?";
                                tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";
                            }
                            if (jezyk == "EN")
                            {
                                komunikatDearch = "Restoring will remove all data from the connected RFID Reader and will overwrite data from the archive file.\nThis operation will take about 20 seconds.\n\nWARNING! The archive database is bigger than the RFID Reader capacity! Only the first 800 cards from the archive file will be stored in the connected RFID Reader.\n\nDo you want to continue?";
                                tytulPrg = "RFID Reader ALROLIO - Restoring";
                            }

                            DialogResult Msg1 = MsgBox.Show(komunikatDearch, tytulPrg, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (Msg1 == DialogResult.Yes)
                            {
                                dearchiwizacjaWysylanie();
                            }
                        }
                        // Equal 1600 sizes: limit 1601 with no fill, the largest send in this
                        // handler.
                        if (iloscKartWplikuArchiwum == 1600 && pojemnoscCzytnikaKart == 1600) //archiwum 1600 kart, czytnik 1600 kart
                        {
                            maxIloscKartDoWyslania = 1601;
                            uzupDearchOdNr = 0;
                            string komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 40 sekund.\n\nCzy chcesz kontynuować?",
                                    tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";

                            if (jezyk == "PL")
                            {
                                komunikatDearch = "Dearchiwizacja usunie wszystkie dane z podłączonego czytnika RFID i zastąpi danymi z pliku archiwum.\nTa czynność potrwa ok. 40 sekund.\n\nCzy chcesz kontynuować?";
                                tytulPrg = "Czytnik ALROLIO - Dearchiwizacja";
                            }
                            if (jezyk == "EN")
                            {
                                komunikatDearch = "Restoring will remove all data from the connected RFID Reader and will overwrite data from the archive file.\nThis operation will take about 40 seconds.\n\nDo you want to continue?";
                                tytulPrg = "RFID Reader ALROLIO - Restoring";
                            }

                            DialogResult Msg1 = MsgBox.Show(komunikatDearch, tytulPrg, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (Msg1 == DialogResult.Yes)
                            {
                                dearchiwizacjaWysylanie();
                            }
                        }
                    }
                    else //if file could not be read
                    {
                        // The read-failure message is only for komunikatyProgramistyczne mode, is
                        // Polish only, and does not follow jezyk.
                        if (komunikatyProgramistyczne == true)
                        {
                            MsgBox.Show("Odczyt pliku z archiwum zakończony niepowodzeniem", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    } //if file could not be read and MsgBox
                } //check if users clicked OK in the Windows forms dialog window
            }
        } //end of dearchiwizacja
    }
}
