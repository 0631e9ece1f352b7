/*
 * Main window of the card-reader tool. It lets the user edit card rows in a grid, change reader
 * options and start reader operations over the serial port, then keeps the grid, the reader and a
 * data file in step. The change handlers raise three flags (zmianyWgridzie, zmianaIdentyfikatora,
 * zmianaOpcji), and GlowneOkno_FormClosing reads them to offer an update before exit. Each button
 * handler runs a chain of methods that return bool, such as AktualizacjaDanych, a reader command,
 * OdczytKartIdodanieDoGridaWysOdbAnaliz and ZapisDanychDoPlikuZtablicy, and moves to the next step
 * only when the previous one returned true. User-facing text is picked by comparing jezyk with
 * "PL" or "EN".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Media;
using BELRATOR.Properties;
using System.ComponentModel;

namespace BELRATOR
{
    public partial class GlowneOkno : Form
    {
        private byte[] tablicaByteOdczytanaZczytnika = null;
        private int liczbaWierszyPotwierdzona = 0;

        /// <summary>
        /// Row buffers with 1601 rows and 5 columns (8 for the dearchive variant). Any code that
        /// fills them must keep row indices below 1601, or indexing throws
        /// IndexOutOfRangeException.
        /// </summary>
        string[,] tablicaZdanymi = new string[1601, 5];
        string[,] tablicaOdczytanaZpliku = new string[1601, 5];
        string[,] tablicaOdczytanaZplikuDearch = new string[1601, 8];

        /// <summary>
        /// Card table as read from the reader, held as unsigned 32-bit values with 3 per row. It
        /// has the same 1601-row limit as the string tables.
        /// </summary>
        UInt32[,] tablicaOdczytanaZczytnika = new UInt32[1601, 3];
        string[,] tablicaKartDoUsuniecia = new string[1601, 2];

        /// <summary>
        /// Change flags. The grid, identifier and option handlers set them, and
        /// GlowneOkno_FormClosing reads them. buttonPrzywrocUst_Click clears the last two, and no
        /// shown code clears zmianyWgridzie.
        /// </summary>
        bool zmianyWgridzie = false;
        bool zmianaIdentyfikatora = false;
        bool zmianaOpcji = false;

        int licznikKartDoUsuniecia = 0;

        string liniaZapisywanaDoPliku;

        string nazwaPlikuDoPorownania = "";

        bool czySerialPortOtwarty = false;
        bool flagaBezczynnosci = true;

        bool komunikatyProgramistyczne = false;
        bool podlaczonyKabelUSB = false;

        Color kolor = Color.LightGray;

        bool flagaPodlaczKabelUSB = false;
        bool flagaPodlaczCzytnik = false;
        string nazwaWybranegoPortu = "";

        bool flagaCzyMogeZapytac = true;

        string daneDoAnalizy;

        bool nadanyIdentCzytnika = false;

        bool usuwanieKart = false;

        public string firmware = "";

        public string numerKarty = "";

        int iloscDanychZaleznieOdWersji = 0;

        int dzielnikInterwaluProgressBar = 1;

        string identUnixowy = "";

        string sciezkaDoPlikuDearch = "";

        /// <summary>
        /// Language code compared with "PL" and "EN" throughout. With any other value, status-bar
        /// texts are not written and several message boxes are not shown. Dialogs that assign their
        /// text before the checks fall back to the Polish wording.
        /// </summary>
        string jezyk = "";

        int maxIloscKartDoWyslania = 0;
        int uzupDearchOdNr = 0;
        int maxIloscUzupelnianychKartDoWyslania = 0;
        /// <summary>
        /// Runs UstawianieJezykaZplikuConfig before any control is built, so whatever it sets is in
        /// place when InitializeComponent creates the controls. Controls.Clear() empties the
        /// control collection before they are added.
        /// </summary>
        public GlowneOkno()
        {            
            UstawianieJezykaZplikuConfig();

            Controls.Clear();   
            InitializeComponent();
            
            // Subscribing to EditingControlShowing lets the grid's key filter reach the text box
            // used while a cell is being edited. KeyPreview makes the form receive key events
            // before the focused control does.
            dataGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView_EditingControlShowing);
            this.KeyPreview = true;
        }

        protected override void OnLoad(EventArgs e)
        {            
            // base.OnLoad raises the Load event first. The field locking and the Unix date read
            // then run once the controls exist, before the form is first shown.
            base.OnLoad(e);
            BlokowaniePolIprzyciskow();
            pobieranieDatyUnixZsystemu();
        }

        /// <summary>
        /// Closing is questioned only when one of the three change flags is set. Otherwise the
        /// serial port is closed if it is open and the form closes.
        /// </summary>
        private void GlowneOkno_FormClosing(object sender, FormClosingEventArgs e) // zdarzenie wciśnięcia x w prawym górnym rogu okna
        {
            if ((zmianyWgridzie || zmianaIdentyfikatora) || zmianaOpcji)
            {
                string komunikat = "Czy chcesz zaktualizować dane przed wyjściem?";                
                string tytulKomunikatu = "Czytnik ALROLIO";
                if (jezyk == "PL")
                {
                    komunikat = "Czy chcesz zaktualizować dane przed wyjściem?";
                    tytulKomunikatu = "Czytnik ALROLIO";
                }
                if (jezyk == "EN")
                {
                    komunikat = "Do you want to update the data before exit?";
                    tytulKomunikatu = "RFID Reader ALROLIO";
                }
                // Yes tries AktualizacjaDanych. No closes the port and lets the form close without
                // sending the edits. Cancel keeps the form open.
                DialogResult dresult = MsgBox.Show(komunikat, tytulKomunikatu, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dresult == DialogResult.Yes)
                {
                    // On success only the status text is set and the close goes ahead. The port is
                    // not closed on this path.
                    if(AktualizacjaDanych())
                    {
                        if (jezyk == "PL")
                        {
                            toolStripStatusLabel1.Text = "Dane zostały zaktualizowane";
                        }
                        if (jezyk == "EN")
                        {
                            toolStripStatusLabel1.Text = "The data have been updated";
                        }
                    }
                    else
                    {                       
                        // Update failed. With an empty identifier box the close is cancelled at
                        // once. Otherwise the grid is reloaded with DodawanieDanychZplikuDoGrida,
                        // and when that returns true a message is shown before the close is
                        // cancelled.
                        if (textBoxIdentCzytnika.Text.Trim() != "") // sprawdzenie, czy właściwie wpisano identyfikator czytnika
                        {
                            if (DodawanieDanychZplikuDoGrida())
                            {
                                // An open port together with an assigned identifier means the
                                // update itself failed. Every other case is reported as a missing
                                // reader identifier.
                                if (CzySerialPortOtwarty() && nadanyIdentCzytnika)
                                {
                                    if (jezyk == "PL")
                                    {
                                        MsgBox.Show("Błąd aktualizacji", tytulKomunikatu, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    if (jezyk == "EN")
                                    {
                                        MsgBox.Show("Update Error", tytulKomunikatu, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                                else
                                {
                                    if (jezyk == "PL")
                                    {
                                        MsgBox.Show("Nie nadano identyfikatora czytnika", tytulKomunikatu, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    if (jezyk == "EN")
                                    {
                                        MsgBox.Show("Reader ID is not specified", tytulKomunikatu, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                                e.Cancel = true; // aktualizacja nie powiodła się: okno zostaje, jak przy Anuluj
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
                else if (dresult == DialogResult.No)
                {
                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();
                    }
                }
                else if (dresult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }                
            }
           
        }

        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits in the location and comment columns mark the grid as changed. Changes in
            // the number, card and checkbox columns leave the flag alone.
            if ((dataGridView.Columns[e.ColumnIndex].Name == "ColumnLokalizacja") ||  // kliknie na pole tekstowe w komórkach 
                (dataGridView.Columns[e.ColumnIndex].Name == "ColumnKomentarz")  
                ) 
            {
                if (e.ColumnIndex == 1 && e.RowIndex == 0) // wykluczenie komórki Id
                {
                    
                }   
                else
                {
                    // The changed cell is tinted AntiqueWhite. The status text is cleared because
                    // it no longer describes the current data.
                    dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.AntiqueWhite; // kolorowanie zmienionej komórki
                    toolStripStatusLabel1.Text = "";
                    zmianyWgridzie = true;      // flaga informująca pozostałe zdarzenia o zmianie w gridzie
                }
            }
        }

        //sprawdzenie poprawności danych wpisywanych przez użytkownika na etapie edycji komórek grida
        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // FormattedValue holds the text typed by the user, checked before it is committed to
            // the cell. The same SprawdzeniePoprawnosciPola rule is used by PasteClipboardValue.
            string nazwaKolumnyDoSprawdzenia = dataGridView.Columns[e.ColumnIndex].Name;
            string wartoscDoSprawdzenia = e.FormattedValue.ToString();
            string responseError = string.Empty;

            if (SprawdzeniePoprawnosciPola(nazwaKolumnyDoSprawdzenia, wartoscDoSprawdzenia, out responseError))
            {
                dataGridView[e.ColumnIndex, e.RowIndex].ErrorText = "";
            }
            else
            {
                dataGridView[e.ColumnIndex, e.RowIndex].ErrorText = responseError;
                // Cancelling keeps the user in the cell, with the error text shown, until a valid
                // value is entered or the edit is abandoned with Escape.
                e.Cancel = true;
            }
        }

        private void dataGridView_CellMouseClick_1(object sender, DataGridViewCellMouseEventArgs e)
        {    
            
        }
        private void wytnijToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cut is a copy followed by clearing. Each cleared cell raises CellValueChanged, so
            // cutting from location or comment cells marks the grid as changed.
            CopyToClipboard();
            foreach (DataGridViewCell c in dataGridView.SelectedCells)
                if (!c.ReadOnly) c.Value = string.Empty; // Nr i numer karty zostają: kartę z czytnika usuwa tylko Usuń kartę
        }

        private void kopiujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyToClipboard();
        }

        private void wklejToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PasteClipboardValue();
        }

        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {

        }
        
        private void CopyToClipboard()
        {               
            // GetClipboardContent returns null when no cells are selected, and in that case the
            // clipboard keeps its previous content.
            DataObject dataObj = dataGridView.GetClipboardContent();
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }

        /// <summary>
        /// Pastes a tab- and newline-separated block starting at the top-left of the selection. A
        /// value is written only into a cell that lies inside the grid, is selected, is editable
        /// and passes SprawdzeniePoprawnosciPola, so pasting obeys the same rules as typing.
        /// </summary>
        private void PasteClipboardValue()
        {
            if (dataGridView.SelectedCells.Count == 0) 
            {
                if (jezyk == "PL")
                {
                    MsgBox.Show("Proszę zaznaczyć komórkę do wklejenia", "Czytnik ALROLIO",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                if (jezyk == "EN")
                {
                    MsgBox.Show("Please select a cell to paste", "RFID Reader ALROLIO",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                
                return;                    
            } 

            DataGridViewCell startCell = GetStartCell(dataGridView);            
            // Example: clipboard text "A\tB\r\nC\tD\r\n" with the start cell at row 2, column 2
            // becomes {0:{0:A,1:B},1:{0:C,1:D}}. It targets (2,2)=A, (2,3)=B, (3,2)=C and (3,3)=D.
            Dictionary<int, Dictionary<int, string>> clipboardValue = ClipBoardValues(Clipboard.GetText());

            int iRowIndex = startCell.RowIndex;
            foreach (int clipboardRowIndex in clipboardValue.Keys)
            {
                int iColIndex = startCell.ColumnIndex;
                foreach (int clipboardCellIndex in clipboardValue[clipboardRowIndex].Keys)
                {
                    // Targets past the last row or column are skipped, but the counters still
                    // advance, so later values keep their offsets from the start cell.
                    if (iColIndex <= dataGridView.Columns.Count - 1 && iRowIndex <= dataGridView.Rows.Count - 1)
                    {
                        DataGridViewCell cell = dataGridView[iColIndex, iRowIndex];
                        if (cell.Selected && !cell.ReadOnly) // wklejanie jak wpisywanie: tylko do komórek edytowalnych i po sprawdzeniu wartości
                        {
                            string blad;
                            // A rejected value leaves the cell's content unchanged and shows the
                            // validation message as the cell's error text.
                            if (SprawdzeniePoprawnosciPola(dataGridView.Columns[iColIndex].Name, clipboardValue[clipboardRowIndex][clipboardCellIndex], out blad))
                                cell.Value = clipboardValue[clipboardRowIndex][clipboardCellIndex];
                            else
                                cell.ErrorText = blad;
                        }
                    }
                    
                    iColIndex++;
                }
                iRowIndex++;
            }
            
        }

        /// <summary>
        /// Takes the smallest row index and the smallest column index over all selected cells
        /// separately. With (row 3, col 1) and (row 1, col 4) selected, the start is (row 1, col 1)
        /// even though that cell is not selected. Returns null with no selection, which
        /// PasteClipboardValue rules out before calling.
        /// </summary>
        private DataGridViewCell GetStartCell(DataGridView dgView)
        {
            if (dgView.SelectedCells.Count == 0) return null;

            int rowIndex = dgView.Rows.Count - 1;
            int colIndex = dgView.Columns.Count - 1;
            foreach (DataGridViewCell dgvCell in dgView.SelectedCells)
            {
                if (dgvCell.RowIndex < rowIndex)
                    rowIndex = dgvCell.RowIndex;
                if (dgvCell.ColumnIndex < colIndex)
                    colIndex = dgvCell.ColumnIndex;
            }

            return dgView[colIndex, rowIndex];
        }

        private Dictionary<int, Dictionary<int, string>> ClipBoardValues(string clipboardValue)
        {
            Dictionary<int, Dictionary<int, string>> copyValues = new Dictionary<int, Dictionary<int, string>>();

            // Trailing CR and LF are trimmed first, so a copied block ending in a newline does not
            // yield an extra empty row. CRLF is turned into LF before splitting, so both line
            // endings work.
            String[] lines = clipboardValue.TrimEnd('\r', '\n').Replace("\r\n", "\n").Split('\n');

            for (int i = 0; i <= lines.Length - 1; i++)
            {
                copyValues[i] = new Dictionary<int, string>();
                String[] lineContent = lines[i].Split('\t');

                if (lineContent.Length == 0)
                    copyValues[i][0] = string.Empty;
                else
                {
                    for (int j = 0; j <= lineContent.Length - 1; j++)
                        copyValues[i][j] = lineContent[j];
                }

            }
            return copyValues;
        }

        // oznaczanie zmian dotyczących identyfikatora czytnika
        private void textBoxIdentCzytnika_TextChanged(object sender, EventArgs e)
        {
            // Also fires when code changes the text, as the clearing in buttonUstFabryczne_Click
            // does, so such changes mark the identifier as changed too.
            toolStripStatusLabel1.Text = "";
            zmianaIdentyfikatora = true;
        }

        // oznaczanie zmian dotyczących opcji czytnika
        private void textBoxUstawianieCzasu_TextChanged(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
            zmianaOpcji = true;
        }

        // oznaczanie zmian dotyczących opcji czytnika
        private void radioButtonMonostabilny_CheckedChanged(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
            zmianaOpcji = true;
            // The time box is editable only in monostable mode.
            // radioButtonBistabilny_CheckedChanged disables it again.
            textBoxUstawianieCzasu.Enabled = true;
        }

        // oznaczanie zmian dotyczących opcji czytnika
        private void radioButtonBistabilny_CheckedChanged(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
            zmianaOpcji = true;
            textBoxUstawianieCzasu.Enabled = false;
        }

        // oznaczanie zmian dotyczących opcji czytnika
        private void checkBoxBrzeczyk_CheckStateChanged(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
            zmianaOpcji = true;
        }

        // oznaczanie zmian dotyczących opcji czytnika
        private void checkBoxBrzeczyk_CheckedChanged(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
            zmianaOpcji = true;
        }

        // oznaczanie zmian dotyczących opcji czytnika
        private void checkBoxKartaMaster_CheckedChanged(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
            zmianaOpcji = true;
        }

        // ograniczenie możliwości wpisywania określonych znaków w polu identyfikatora czytnika
        private void textBoxIdentCzytnika_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects the characters Windows forbids in file names (\ / : * ? " < > |), the Polish
            // diacritic letters in both cases, and ';'. A rejected key beeps and is marked
            // handled, so the box never receives it.
            if (e.KeyChar == '\\' || e.KeyChar == '/' || e.KeyChar == ':' || e.KeyChar == '*' || e.KeyChar == '?' || e.KeyChar == '"' || 
                e.KeyChar == '<' || e.KeyChar == '>' || e.KeyChar == '|' || e.KeyChar == 'ą' || e.KeyChar == 'Ą' ||e.KeyChar == 'ć' || 
                e.KeyChar == 'Ć' || e.KeyChar == 'ę' || e.KeyChar == 'Ę' || e.KeyChar == 'ł' || e.KeyChar == 'Ł' || e.KeyChar == 'ń' || 
                e.KeyChar == 'Ń' || e.KeyChar == 'ó' || e.KeyChar == 'Ó' || e.KeyChar == 'ś' || e.KeyChar == 'Ś' || e.KeyChar == 'ź' || 
                e.KeyChar == 'Ź' || e.KeyChar == 'ż' || e.KeyChar == 'Ż' || e.KeyChar == ';')
            {   
                SystemSounds.Beep.Play();
                e.Handled = true;
            }
        }

        //zabronienie wpisywania niedozwolonych znaków w komórce grida
        private void dataGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '|' and ';' are refused in grid cells. This handler is attached to the grid and
            // also, through dataGridView_EditingControlShowing, to the editing text box, because
            // keys typed during a cell edit go to that box and not to the grid.
            if (e.KeyChar == '|')
            {
                SystemSounds.Beep.Play();
                e.Handled = true;
            }

            if (e.KeyChar == ';')
            {
                SystemSounds.Beep.Play();
                e.Handled = true;
            }
        }

        void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        { 
            // The grid reuses one editing control across cells, so the handler is removed before
            // it is added. This keeps exactly one subscription and avoids a double beep per key.
            e.Control.KeyPress -= new KeyPressEventHandler (dataGridView_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler (dataGridView_KeyPress);
        }

        // możliwość wpisywania jedynie cyfr w polu czasu załączenia SSR
        private void textBoxUstawianieCzasu_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace get through, and every other key is marked handled so the
            // box ignores it. base.OnKeyPress passes the accepted key to the form's own key-press
            // handling.
            if (char.IsDigit(e.KeyChar) || e.KeyChar == (char)Keys.Back)
                base.OnKeyPress(e);
            else
                e.Handled = true;
        }

        private void buttonAktualizacjaDanych_Click(object sender, EventArgs e)
        {            
            toolStripStatusLabel1.Text = "";
            // Refresh repaints the status bar at once. The update then blocks the UI thread, so
            // the cleared text would otherwise not be drawn until the handler ends.
            statusStrip1.Refresh();
            if (AktualizacjaDanych())
            {
                statusStrip1.Refresh();
                if (jezyk == "PL")
                {
                    toolStripStatusLabel1.Text = "Dane zostały zaktualizowane.";
                }
                if (jezyk == "EN")
                {
                    toolStripStatusLabel1.Text = "The data have been updated.";
                }             
                statusStrip1.Refresh();                
            }
            else
            {
                if (jezyk == "PL")
                {
                    toolStripStatusLabel1.Text = "Nie zaktualizowano. Spróbuj ponownie.";
                }
                if (jezyk == "EN")
                {
                    toolStripStatusLabel1.Text = "Did not update. Try again.";
                }                
                statusStrip1.Refresh();                
            }

            // The grid is refilled from the file whether or not the update succeeded, so it always
            // matches the file after this click.
            DodawanieDanychZplikuDoGrida();
        }

        // po wciśnięciu przycisku Dodaj kartę
        private void buttonDodajKarte_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
            statusStrip1.Refresh();

            Cursor.Current = Cursors.WaitCursor;           
            // Pending edits are sent first. DodawanieKarty runs only after they are in place, and
            // then the card list is read back into the grid and ZapisDanychDoPlikuZtablicy runs.
            // Any false result stops the chain, and only the cursor is restored.
            if (AktualizacjaDanych())
            {                
                if (jezyk == "PL")
                {
                    toolStripStatusLabel1.Text = "Trwa dodawanie nowej karty...";
                }
                if (jezyk == "EN")
                {
                    toolStripStatusLabel1.Text = "Adding a new card...";
                }
                statusStrip1.Refresh();
                if (DodawanieKarty())
                {
                  if (OdczytKartIdodanieDoGridaWysOdbAnaliz())
                    {
                        if (ZapisDanychDoPlikuZtablicy())
                        {                            
                          Cursor.Current = Cursors.Default;                            
                        }
                        else
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                    }
                        
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }                         
            }
            else
            {
                Cursor.Current = Cursors.Default;
            }
        }

         // po wciśnięciu przycisku Usuń kartę
        private void buttonUsunKarte_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
            statusStrip1.Refresh();
            string komunikat = "Czy na pewno chcesz usunąć wybraną kartę lub karty?";
            string tytulKomunikatu = "Czytnik ALROLIO";
            if (jezyk == "PL")
            {
                komunikat = "Czy na pewno chcesz usunąć wybraną kartę lub karty?";
                tytulKomunikatu = "Czytnik ALROLIO";
            }
            if (jezyk == "EN")
            {
                komunikat = "Are you sure you want to delete selected card numbers?";
                tytulKomunikatu = "RFID Reader ALROLIO";
            }
            DialogResult dresult = MsgBox.Show(komunikat, tytulKomunikatu,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // After confirmation the checks run in order: the identifier field, the identifier
            // matching the compared file, then collecting the rows to delete. Only after all three
            // does UsuwanieKarty run, followed by the reread into the grid and the save.
            if (dresult == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;

                if (SprawdzPoleIdentCzytnika())
                {
                    if (JesliIdentTakiSamJakPlikSpr())
                    {
                        if (SzukanieKartDoUsuniecia())
                        {
                            if (jezyk == "PL")
                            {
                                toolStripStatusLabel1.Text = "Trwa usuwanie wybranych kart...";
                            }
                            if (jezyk == "EN")
                            {
                                toolStripStatusLabel1.Text = "Removing selected cards...";
                            }
                            statusStrip1.Refresh();
                            if (UsuwanieKarty())
                            {
                                if (OdczytKartIdodanieDoGridaWysOdbAnaliz())
                                {
                                    // The success text is written only when the save also returns
                                    // true. A failed save leaves the status bar showing the
                                    // removal-in-progress text.
                                    if (ZapisDanychDoPlikuZtablicy())
                                    {
                                        Cursor.Current = Cursors.Default;
                                        if (jezyk == "PL")
                                        {
                                            toolStripStatusLabel1.Text = "Usunięto wybrane karty z pamięci czytnika.";
                                        }
                                        if (jezyk == "EN")
                                        {
                                            toolStripStatusLabel1.Text = "Selected cards were removed from the memory of the RFID reader.";
                                        }
                                    }
                                }
                                else
                                {
                                    Cursor.Current = Cursors.Default;
                                }
                            }
                            else
                            {
                                Cursor.Current = Cursors.Default;
                            }    
                        }
                        else
                        {
                            Cursor.Current = Cursors.Default;
                        }                                
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                    }                    
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }                  
            }
        }

        // po wciśnięciu przycisku Usuń wszystkie numery kart
        private void buttonUsuwanieKart_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
            statusStrip1.Refresh();
            string komunikat = "Czy na pewno chcesz usunąć wszystkie numery kart z pamięci czytnika?\nTa czynność potrwa kilka sekund.";
            string tytulKomunikatu = "Czytnik ALROLIO";
            if (jezyk == "PL")
            {
                komunikat = "Czy na pewno chcesz usunąć wszystkie numery kart z pamięci czytnika?\nTa czynność potrwa kilka sekund.";
                tytulKomunikatu = "Czytnik ALROLIO";
            }
            if (jezyk == "EN")
            {
                komunikat = "Are you sure you want to delete all card numbers in the RFID reader memory? \nThis action will take a few seconds.";
                tytulKomunikatu = "RFID Reader ALROLIO";
            }
            DialogResult dresult = MsgBox.Show(komunikat, tytulKomunikatu,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dresult == DialogResult.Yes)
            {
                if (jezyk == "PL")
                {
                    toolStripStatusLabel1.Text = "Trwa usuwanie wszystkich kart z czytnika...";
                }
                if (jezyk == "EN")
                {
                    toolStripStatusLabel1.Text = "Removing all cards from the RFID reader...";
                }
                statusStrip1.Refresh();

                // usuwanieKart stays true while UsuwanieKart and the reread run. It is lowered
                // after a successful reload, after a failed UsuwanieKart, or when the user answers
                // No.
                usuwanieKart = true;
                Cursor.Current = Cursors.WaitCursor;
                
                // The progress timer starts only when liczbaWierszyPotwierdzona is exactly 401 or
                // 1601, both with divisor 1. For any other count the deletion runs with no timer.
                if (liczbaWierszyPotwierdzona == 401)
                {
                    dzielnikInterwaluProgressBar = 1;
                    timerProgressBar.Enabled = true;
                    timerProgressBar.Start();
                    dzielnikInterwaluProgressBar = 1;
                    Application.DoEvents();
                }
                if (liczbaWierszyPotwierdzona == 1601)
                {
                    dzielnikInterwaluProgressBar = 1;
                    timerProgressBar.Enabled = true;
                    timerProgressBar.Start();
                    dzielnikInterwaluProgressBar = 1;
                    Application.DoEvents();
                }
                // DoEvents lets pending paint messages, such as the status text, run before
                // UsuwanieKart blocks the UI thread.
                Application.DoEvents();
                if (UsuwanieKart())
                {
                    if (OdczytKartIdodanieDoGridaWysOdbAnaliz())
                    {
                        // Runs after the grid has been refilled, so the location and comment cells
                        // stay empty once the reread is done.
                        czyszczenieLokalKomentGrida();                        

                        if (jezyk == "PL")
                        {
                            toolStripStatusLabel1.Text = "Wszystkie karty zostały usunięte.";
                        }
                        if (jezyk == "EN")
                        {
                            toolStripStatusLabel1.Text = "All cards have been removed.";
                        }

                        usuwanieKart = false;

                        // With an empty identifier box, ZapisDanychDoPlikuZtablicy is skipped. The
                        // reader and the grid are cleared, but the save step does not run.
                        if (textBoxIdentCzytnika.Text.Trim() == "")
                        {
                            usuwanieKart = false;
                            Cursor.Current = Cursors.Default;
                        }
                        else
                        {
                            ZapisDanychDoPlikuZtablicy();

                            usuwanieKart = false;
                            Cursor.Current = Cursors.Default;
                        }                        
                    }
                }
                else
                {
                    usuwanieKart = false;
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                if (dresult == DialogResult.No)
                {
                    usuwanieKart = false;
                }
            }
        }

        private void buttonPrzywrocUst_Click(object sender, EventArgs e)
        {
            string komunikat = "Czy chcesz przywrócić ustawienia domyślne czytnika?";
            string tytulKomunikatu = "Czytnik ALROLIO";
            if (jezyk == "PL")
            {
                komunikat = "Czy chcesz przywrócić ustawienia domyślne czytnika?";
                tytulKomunikatu = "Czytnik ALROLIO";
            }
            if (jezyk == "EN")
            {
                komunikat = "Do you want to restore default RFID reader settings?";
                tytulKomunikatu = "RFID Reader ALROLIO";
            }
            DialogResult dresult = MsgBox.Show(komunikat, tytulKomunikatu, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dresult == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Runs UstDomyslne, reads options and identifier back from the reader, then shows
                // the identifier from daneDoAnalizy. Only when all four steps return true are
                // zmianaIdentyfikatora and zmianaOpcji cleared and nazwaPlikuDoPorownania emptied,
                // while zmianyWgridzie keeps its value.
                if (UstDomyslne()) // ustawienia domyślne wykonane prawidłowo
                {
                    if (OdczytOpcjiIdodanieWysOdbAnaliz()) 
                    {
                        if (OdczytIdentWysOdbAnaliz())
                        {
                            if (WyswietlenieIdentCzytnika(daneDoAnalizy)) 
                            {
                                Cursor.Current = Cursors.Default;
                                // The flags are cleared after the rereads, so any change handlers
                                // fired while the controls were refilled do not leave the form
                                // marked as edited.
                                zmianaIdentyfikatora = false;
                                zmianaOpcji = false;
                                nazwaPlikuDoPorownania = "";
                                if (jezyk == "PL")
                                {
                                    MsgBox.Show("Ustawienia fabryczne zostały przywrócone.", "Czytnik ALROLIO",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                if (jezyk == "EN")
                                {
                                    MsgBox.Show("The factory settings were restored.", "RFID Reader ALROLIO",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }                        
                        else
                        {
                           Cursor.Current = Cursors.Default;
                        }
                    }                    
                    else
                    {
                       Cursor.Current = Cursors.Default;
                    }
                }
            }
        }
                
        private void buttonUstFabryczne_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
            statusStrip1.Refresh();
            string komunikat = "Czy na pewno chcesz usunąć wszystkie dane i przywrócić ustawienia fabryczne czytnika?\nTa czynność potrwa kilka sekund.";
            string tytulKomunikatu = "Czytnik ALROLIO";
            if (jezyk == "PL")
            {
                komunikat = "Czy na pewno chcesz usunąć wszystkie dane i przywrócić ustawienia fabryczne czytnika?\nTa czynność potrwa kilka sekund.";
                tytulKomunikatu = "Czytnik ALROLIO";
            }
            if (jezyk == "EN")
            {
                komunikat = "Are you sure you want to delete all card numbers and restore RFID reader factory settings?\nThis action will take a few seconds.";
                tytulKomunikatu = "RFID reader ALROLIO";
            }
            DialogResult dresult = MsgBox.Show(komunikat, tytulKomunikatu, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dresult == DialogResult.Yes)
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

                Cursor.Current = Cursors.WaitCursor;                

                // DoEvents lets the status text paint before the long reset starts blocking the UI
                // thread.
                Application.DoEvents();                

                // Runs the factory reset, wipes all cards, rereads options and identifier, empties
                // the identifier box and reloads the card grid. Each step runs only after the
                // previous one returned true.
                if (UstFabryczne()) // ustawienia fabryczne wykonane prawidłowo
                {                    
                    Cursor.Current = Cursors.WaitCursor;
                    if (UsuwanieKart()) // usuwanie wszystkich numerów kart
                    {                        
                        Cursor.Current = Cursors.WaitCursor;
                        if (OdczytOpcjiIdodanieWysOdbAnaliz()) 
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            if (OdczytIdentWysOdbAnaliz())
                            {
                                Cursor.Current = Cursors.WaitCursor;
                                // Emptying the box raises textBoxIdentCzytnika_TextChanged
                                // whenever it held text. That sets zmianaIdentyfikatora, so a
                                // later close will ask about updating.
                                textBoxIdentCzytnika.Text = "";

                                if (OdczytKartIdodanieDoGridaWysOdbAnaliz())
                                {
                                    // Clears the location and comment cells after the reload,
                                    // because every card was removed from the reader.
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
                        Cursor.Current = Cursors.Default;
                    }
                }                
            }
        }

        private void buttonZapiszUst_Click(object sender, EventArgs e)
        {

        }

    }
}
