/*
 * Connects the main window to an RFID reader over a serial port. It picks and probes a COM port,
 * reads the reader's options and cards into the grid, and writes edits, card deletions and
 * restored archives back to the reader. Nearly every exchange follows one pattern: WyslijKomende
 * sends a short text command, OdbieranieDanychZczytnika waits for a reply of a given byte count,
 * and the reply held in tablicaByteOdczytanaZczytnika is analysed and compared with an expected
 * echo such as "cl" or "fw". The methods share form state: serialPort, the change flags
 * zmianyWgridzie, zmianaOpcji and zmianaIdentyfikatora, liczbaWierszyPotwierdzona, jezyk and the
 * status label. PierwszeUruchomienieOdczyt must succeed on an open port before AktualizacjaDanych
 * or card deletion can act on the reader. User texts are picked by comparing jezyk with "PL" and
 * "EN", so any other value leaves the label or message box untouched.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace BELRATOR
{
    /// <summary>
    /// Klasa od glownego okna aplikajci
    /// </summary>
    public partial class GlowneOkno : Form
    {
        /// <summary>
        /// Restores an archive into the reader as a gated chain. Options, the user-assigned
        /// identifier and the master card must each report success before ordinary cards are sent.
        /// If one of those three steps fails, the chain stops, and the failing step is named only
        /// when komunikatyProgramistyczne is set. After the ordinary cards, an extra batch may be
        /// sent, local data and the grid are refreshed, and AktualizacjaDanych writes everything
        /// back. Its result only decides whether the success text appears.
        /// </summary>
        void dearchiwizacjaWysylanie()
        {
            odswiezanieInterfejsu();
            if (jezyk == "PL") { toolStripStatusLabel1.Text = "Nie odłączaj czytnika. Trwa wysyłanie danych..."; }
            if (jezyk == "EN") { toolStripStatusLabel1.Text = "Do not disconnect the RFID reader. Sending data in progress..."; }
            // Refresh paints the new status text at once; otherwise the label would not repaint
            // until the blocking serial calls below finish and the message loop runs again.
            statusStrip1.Refresh();
            // Cursor.Current lasts only until the message loop resumes, so the wait cursor covers
            // the synchronous transfer that follows.
            Cursor.Current = Cursors.WaitCursor;

            if (wysOpcjiZplikuDearchiwizacja())
            {
                if (wysIdentNadanegoPrzezUzytkZplikuDearchiwizacja())
                {
                    if (wysKartyMasterDearchiwizacja())
                    {
                        wysKartZwyklychDearchiwizacja();
                        // The supplementary batch starts at uzupDearchOdNr and is sent only when
                        // that number is positive; zero or a negative value skips it.
                        if (uzupDearchOdNr > 0) wysPaczkiUzupelniajacejKartZwyklychDearchiwizacja(uzupDearchOdNr);
                        aktualizacjaDanychDearchiwizacja();
                        DodawanieDanychZplikuDoGridaDearch();
                        if (AktualizacjaDanych())
                        {
                            if (jezyk == "PL") { toolStripStatusLabel1.Text = "Dearchiwizacja zakończona pomyślnie."; }
                            if (jezyk == "EN") { toolStripStatusLabel1.Text = "Restoring completed successfully."; }
                        }
                        statusStrip1.Refresh();
                        Cursor.Current = Cursors.Default;
                    }
                    else if (komunikatyProgramistyczne) MsgBox.Show("Wysyłanie numeru karty master z pliku archiwum zakończone niepowodzeniem", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (komunikatyProgramistyczne) MsgBox.Show("Wysyłanie identyfikatora z pliku archiwum zakończone niepowodzeniem", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (komunikatyProgramistyczne) MsgBox.Show("Wysyłanie opcji z pliku archiwum zakończone niepowodzeniem", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }



        /// <summary>
        /// Metoda obsługująca przycisk Nadaj identyfikator unixowy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonNadajIdentyfikator_Click(object sender, EventArgs e)
        {

            // sprawdzStatusIdentUnixowego does the work; only its failure is handled here, where
            // the firmware string chooses between an "unsupported version" text and a
            // communication-error text.
            if (sprawdzStatusIdentUnixowego())
            {
            }
            else
            {
                // "v14" is also what WersjaFirmwareWysOdbAnaliz stores when no version reply
                // arrives, so such readers land in this branch.
                if (firmware == "v14" || firmware == "v15" || firmware == "v10")
                {
                    toolStripStatusLabel1.Text = "Ta wersja firmware nie obsługuje nadawania identyfikatora";

                }
                else
                    toolStripStatusLabel1.Text = "Błąd komunikacji z czytnikiem";
            }


        }

        /// <summary>
        /// Metoda obsługująca przycisk czyszczenia identyfikatora unixowego
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCzyszczenieIdentUnixowego_Click(object sender, EventArgs e)
        {
            if (czyszczenieIdentUnixowego())
            {
            }
        }

        /// <summary>
        /// Metoda obsługująca przycisk wyboru portu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxWyborPortu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Opening and probing the chosen port is tried twice. If the first
            // PierwszeUruchomienieOdczyt returns false, the port is flushed, closed, reopened and
            // probed once more. If the first Open or probe throws, the outer catch makes the same
            // single retry. Only a failure of the second attempt shows a user message in jezyk's
            // language.
            try
            {
                nazwaWybranegoPortu = comboBoxWyborPortu.Text;
                // nazwaWybranegoPortu is kept so PonowneWybieraniePortu can later reopen the same
                // port without the combo box.
                serialPort.PortName = nazwaWybranegoPortu;
                // SerialPort rejects a ReadBufferSize change while the port is open, so it is set
                // before Open; the retry paths reuse whatever size is already in place.
                serialPort.ReadBufferSize = 20000;
                serialPort.Open();
                Cursor.Current = Cursors.WaitCursor;

                // On success the link is marked live: the green indicator, czyJestCzytnik enabled,
                // podlaczonyKabelUSB set, and the port list disabled so the port cannot be
                // switched while connected.
                if (PierwszeUruchomienieOdczyt())
                {
                    diodaZielona();
                    czyJestCzytnik.Enabled = true;
                    dataGridView.Focus();
                    Cursor.Current = Cursors.Default;
                    podlaczonyKabelUSB = true;
                    comboBoxWyborPortu.Enabled = false;
                }
                else
                {


                    // Discarding both buffers before Close drops any partly received reply, so the
                    // second probe does not read stale bytes.
                    serialPort.DiscardOutBuffer();
                    serialPort.DiscardInBuffer();
                    serialPort.Close();
                    Cursor.Current = Cursors.Default;
                    podlaczonyKabelUSB = false;

                    // This first failure is only reported when komunikatyProgramistyczne is set;
                    // the user sees a message only if the retry below also fails.
                    if (komunikatyProgramistyczne) MessageBox.Show("Nie znaleziono czytnika lub port zajęty. Pierwsze sprawdzenie", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    try
                    {
                        // Second attempt on the same port name: the port is reopened and probed
                        // again after the Close above.
                        nazwaWybranegoPortu = comboBoxWyborPortu.Text;
                        serialPort.PortName = nazwaWybranegoPortu;
                        serialPort.Open();
                        Cursor.Current = Cursors.WaitCursor;

                        if (PierwszeUruchomienieOdczyt())
                        {
                            diodaZielona();
                            czyJestCzytnik.Enabled = true;
                            Cursor.Current = Cursors.Default;
                            podlaczonyKabelUSB = true;
                            comboBoxWyborPortu.Enabled = false;
                        }
                        else
                        {
                            serialPort.DiscardOutBuffer();
                            serialPort.DiscardInBuffer();
                            serialPort.Close();
                            Cursor.Current = Cursors.Default;
                            podlaczonyKabelUSB = false;

                            // Both language checks run independently; with jezyk other than "PL"
                            // or "EN" no box appears and only the flags above record the failure.
                            if (jezyk == "PL") MsgBox.Show("Nie znaleziono czytnika.", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (jezyk == "EN") MsgBox.Show("RFID reader not found.", "RFID Reader ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                    }
                    catch (Exception)
                    {
                        // Any exception during the second attempt ends here, for example Open
                        // failing because another program holds the port.
                        if (jezyk == "PL") MsgBox.Show("Błąd. Nie znaleziono czytnika lub port zajęty.", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        if (jezyk == "EN") MsgBox.Show("Error. RFID reader not found or COM port is busy.", "RFID Reader ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                }
            }
            catch (Exception)
            {
                // Reached when the first setup, Open or probe throws, for instance when serialPort
                // is still open, which makes the PortName assignment throw. The same single retry
                // is made; if it throws again, the message below reports a busy port.
                try
                {
                    nazwaWybranegoPortu = comboBoxWyborPortu.Text;
                    serialPort.PortName = nazwaWybranegoPortu;
                    serialPort.Open();
                    Cursor.Current = Cursors.WaitCursor;

                    if (PierwszeUruchomienieOdczyt())
                    {
                        diodaZielona();
                        czyJestCzytnik.Enabled = true;
                        Cursor.Current = Cursors.Default;
                        podlaczonyKabelUSB = true;
                        comboBoxWyborPortu.Enabled = false;
                    }
                    else
                    {
                        serialPort.DiscardOutBuffer();
                        serialPort.DiscardInBuffer();
                        serialPort.Close();
                        Cursor.Current = Cursors.Default;
                        podlaczonyKabelUSB = false;

                        if (jezyk == "PL") MsgBox.Show("Nie znaleziono czytnika.", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        if (jezyk == "EN") MsgBox.Show("RFID reader not found.", "RFID Reader ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                }
                catch (Exception)
                {
                    // In this path the second Open or the PortName assignment has thrown, so the
                    // text blames the port rather than the reader.
                    if (jezyk == "PL") MsgBox.Show("Błąd. Port zajęty.", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (jezyk == "EN") MsgBox.Show("Error. COM port is busy.", "RFID Reader ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Metoda obsługująca przycisk wyboru portu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxWyborPortu_Click(object sender, EventArgs e)
        {
            // Jeśli w gridzie nie ma zmian to wciska się outomatycznie przycisk YES i zmiany są aktualizowane
            CzyChceszZaktualizowacDaneComboBox();

            // Jeśli dane zostały by wcześniej zaktualizowane to jest zamknięcie portu i czyszczenie gridu
            serialPort.Close();
            // Clearing the grid drops cards read from the previous port; choosing a port
            // afterwards rereads them through PierwszeUruchomienieOdczyt.
            dataGridView.Rows.Clear();

            //Blokada pól formularza
            BlokowaniePolIprzyciskow();

            //Pobór i podłączenie się do wybranego portu
            comboBoxWyborPortu.Items.Clear();
            comboBoxWyborPortu.Text = null;
            // Each system port name is tried as PortName and added to the list only if the setter
            // accepts it; rejected names are skipped silently. This runs after Close because
            // assigning PortName to an open SerialPort throws.
            string[] ports = SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                try
                {
                    serialPort.PortName = port;
                    comboBoxWyborPortu.Items.Add(port);
                }

                catch (Exception)
                {
                }
            }
        }



        /// <summary>
        /// Metoda obsługująca skrót klawiszowy Ctrl+Alt+Shift+K
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey sees the key combination before the focused control does. Returning
            // true marks it handled so it goes no further, and every other key falls through to
            // the base form handling.
            if (keyData == (Keys.Control | Keys.Alt | Keys.Shift | Keys.K))
            {
                diodaKolorowa();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Asks for the firmware version with "ve" and expects an 8-byte reply. A reply that
        /// analyses to "ve" is success and any other analysed value is failure. When no 8-byte
        /// reply arrives, firmware is set to "v14" and the probe still continues with true.
        /// </summary>
        bool WersjaFirmwareWysOdbAnaliz()
        {
            if (WyslijKomende("ve"))
            {
                if (OdbieranieDanychZczytnika(8))
                {
                    if (AnalizowanieDanychZczytnika(tablicaByteOdczytanaZczytnika) == "ve")
                    {
                        return true; 
                    }
                    else return false;
                }
                else { firmware = "v14";  return true; } // dla wersji firmware do 1.4v nie ma wyslania ve dlatego zwraca true (dla v1.5 adres powrotny to na pewno "v1.5" )
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Metoda mająca na celu ponowne połączenie ze wcześniej podłączonym urządzeniem 
        /// gdy podłączone zostanie odłączone, a wraz z nim komm na porcie COM również
        /// </summary>
        private void PonowneWybieraniePortu()
        {
            // Reconnects to the port stored in nazwaWybranegoPortu. Close must come first because
            // the PortName setter throws on an open port. Exceptions are swallowed, so if the
            // reader is still absent the port simply stays closed and the connection flags are not
            // touched.
            try
            {
                serialPort.Close();
                serialPort.PortName = nazwaWybranegoPortu;
                serialPort.Open();
                Cursor.Current = Cursors.WaitCursor;

                if (PierwszeUruchomienieOdczyt())
                {
                    diodaZielona();
                    czyJestCzytnik.Enabled = true;
                    dataGridView.Focus();
                    Cursor.Current = Cursors.Default;
                    podlaczonyKabelUSB = true;
                    comboBoxWyborPortu.Enabled = false;
                }
                else
                {
                    // Both buffers are emptied before closing so leftover bytes cannot reach the
                    // next probe.
                    serialPort.DiscardInBuffer();
                    serialPort.DiscardOutBuffer();
                    serialPort.Close();
                    Cursor.Current = Cursors.Default;
                }

            }
            catch (Exception)
            {
            }
        }
        //----------------------------------------------------------------------------------
        /// <summary>
        /// Metoda sprawdzi czy nastąpiły zmiany w gridzie - jeśli tak to podalje opcje zmiany lub odrzucenia zmian i ewentualnie czyści grid przy odrzuceniu
        /// </summary>
        private void CzyChceszZaktualizowacDaneComboBox()
        {
            // The Polish texts are defaults; they are overwritten below for "PL" and "EN" and used
            // as they are for any other jezyk value.
            string messageBoxText = "Dane zostały zmodyfikowane. Czy chcesz je zaktualizować?";
            string caption = "Czytnik ALROLIO";

            // The user is asked only when at least one of the three change flags is set; with no
            // pending changes the method does nothing.
            if (zmianyWgridzie || zmianaIdentyfikatora || zmianaOpcji)
            {
                if (jezyk == "PL") { messageBoxText = "Dane zostały zmodyfikowane. Czy chcesz je zaktualizować?"; caption = "Czytnik ALROLIO"; }
                if (jezyk == "EN") { messageBoxText = "The data have been modified. Do you want to update them?"; caption = "RFID Reader ALROLIO"; }
                DialogResult result = MsgBox.Show(messageBoxText, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // On success all three flags are cleared, because AktualizacjaDanych has
                    // already worked through identifier, options and grid changes.
                    if (AktualizacjaDanych())
                    {
                        zmianaIdentyfikatora = false;
                        zmianaOpcji = false;
                        zmianyWgridzie = false;
                        if (jezyk == "PL") toolStripStatusLabel1.Text = "Dane zostały zaktualizowane";
                        if (jezyk == "EN") toolStripStatusLabel1.Text = "The data have been updated";
                    }
                    else
                        if (DodawanieDanychZplikuDoGrida() && CzySerialPortOtwarty() && nadanyIdentCzytnika)
                        {
                            // The && chain runs left to right, so after a failed update
                            // DodawanieDanychZplikuDoGrida always runs first. The error box
                            // appears only if that reload succeeds, the port is open and
                            // nadanyIdentCzytnika is set.
                            if (jezyk == "PL") MsgBox.Show("Błąd aktualizacji", caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (jezyk == "EN") MsgBox.Show("Update error", caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                }
                else if (result == DialogResult.No)
                {
                    // If the user declines while the port is already closed, the flags stay set
                    // and the next call asks again.
                    if (serialPort.IsOpen)
                    {
                        zmianaIdentyfikatora = false;
                        zmianaOpcji = false;
                        zmianyWgridzie = false;
                        serialPort.Close();
                    }
                }
            }

        }
        //--------------------------------------------
        //Metoda odpowiedzialna za ustawienia domyślne czyli fabryczne
        private bool UstFabryczne()
        {
            // Sends "fw" and succeeds only when a 4-byte reply analyses back to "fw"; any failed
            // step returns false.
            Cursor.Current = Cursors.WaitCursor;
            if (WyslijKomende("fw"))
                if (OdbieranieDanychZczytnika(4))
                    if (AnalizowanieDanychZczytnika(tablicaByteOdczytanaZczytnika) == "fw")
                    {
                            return true;
                    }
                    else return false;
                else return false;
            else return false;
        }

        //--------------------------------------------
        //Metoda odpowiedzialna za ustawienia domyślne czyli fabryczne
        private bool UstDomyslne()
        {
            // Same "fw" exchange and result as UstFabryczne, without switching to the wait cursor.
            if (WyslijKomende("fw")) 
                if (OdbieranieDanychZczytnika(4))
                    if (AnalizowanieDanychZczytnika(tablicaByteOdczytanaZczytnika) == "fw")
                    {
                            return true;
                    }
                    else return false;
                else return false;
            else return false;
        }
        //--------------------------------------------
        /// <summary>
        /// Metoda sprawdzająca czy otwarty jest port
        /// </summary>
        /// <returns></returns>
        private bool CzySerialPortOtwarty()
        {
            // Mirrors serialPort.IsOpen into czySerialPortOtwarty and returns the same value. When
            // the port is closed, it also blanks the port combo text so no stale name is shown.
            if (serialPort.IsOpen)
            {
                czySerialPortOtwarty = true;

                // flagaPodlaczKabelUSB is reset each time the port is found open.
                flagaPodlaczKabelUSB = false;

                return true;
            }
            else
            {
                comboBoxWyborPortu.Text = null;
                czySerialPortOtwarty = false;

                if (!flagaPodlaczKabelUSB)
                {
                    flagaPodlaczKabelUSB = false;
                }

                return false;
            }


        }

        //---------------------------------Jeżeli identyfikator czytnika jest taki sam jak w nazwie pliku z danymi....................

        private bool JesliIdentTakiSamJakPlikSpr()
        {
            string messageBoxText = "Baza danych czytnika o podanej nazwie istnieje. Czy zastąpić?\nUwaga! Zostaną zastąpione wszystkie dane.\n(w celu zapisania bazy danych pod inną nazwą zmień identyfikator czytnika)";
            string caption = "Czytnik ALROLIO";

            // Decides whether the database file at SciezkaDoPliku may be written. A path equal to
            // the one already accepted in nazwaPlikuDoPorownania passes at once. A different path
            // with no file yet is accepted and remembered. A different path whose file exists
            // needs the user's Yes, which also remembers it. Example: the stored path is A and
            // SciezkaDoPliku now gives an existing B; the question is shown, and after Yes later
            // calls with B pass without asking.
            if (nazwaPlikuDoPorownania == SciezkaDoPliku())
            {
                return true;
            }
            else
                if (File.Exists(SciezkaDoPliku()))
                {
                    if (jezyk == "PL") { messageBoxText = "Baza danych czytnika o podanej nazwie istnieje. Czy zastąpić?\nUwaga! Zostaną zastąpione wszystkie dane.\n(w celu zapisania bazy danych pod inną nazwą zmień identyfikator czytnika)"; caption = "Czytnik ALROLIO"; }
                    if (jezyk == "EN") { messageBoxText = "That name of database already exists. Do you want to replace it?\nAttention! All data will be overwritten.\n(to save the database under a different name, change the reader ID)"; caption = "RFID Reader ALROLIO"; }

                    DialogResult result = MsgBox.Show(messageBoxText, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        nazwaPlikuDoPorownania = SciezkaDoPliku();
                        return true;
                    }
                    else
                        if (result == DialogResult.No)
                        {
                            return false;
                        }

                }
                else
                {
                    nazwaPlikuDoPorownania = SciezkaDoPliku();
                    return true;
                }

            // Reached only when the dialog result is neither Yes nor No.
            return false;
        }

        /// <summary>
        /// Metoda odpowiedzialna za usuwanie kart
        /// </summary>
        /// <returns></returns>
        private bool UsuwanieKart()
        {
            // Clears the reader's card table with "cl"; success needs a 4-byte reply that analyses
            // back to "cl".
            Cursor.Current = Cursors.WaitCursor;

            // Wyslij komenda cl czyszczenie tablicy kart

            if (WyslijKomende("cl"))
            {
                if (OdbieranieDanychZczytnika(4))
                {
                    if (AnalizowanieDanychZczytnika(tablicaByteOdczytanaZczytnika) == "cl")
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }
        //--------------------------------------------
        /// <summary>
        /// Metoda odpowiedzialna za dodawanie kart
        /// </summary>
        /// <returns></returns>
        private bool DodawanieKarty()
        {
            // Sends "dk" and reads a 4-byte status. "d0" (added), "d1" (already listed), "d2"
            // (timeout) and "d3" (memory full) all return true because the exchange itself worked;
            // each sets its own status text. Any other reply returns false. The buffer is
            // re-analysed for each comparison, so AnalizowanieDanychZczytnika can run up to four
            // times on the same reply.
            if (WyslijKomende("dk"))
            {
                if (OdbieranieDanychZczytnika(4))
                {
                    if (AnalizowanieDanychZczytnika(tablicaByteOdczytanaZczytnika) == "d0") // Karta została dodana
                    {
                        if (jezyk == "PL") toolStripStatusLabel1.Text = "Karta została dodana";
                        if (jezyk == "EN") toolStripStatusLabel1.Text = "The card was added";
                        return true;
                    }
                    else if (AnalizowanieDanychZczytnika(tablicaByteOdczytanaZczytnika) == "d1") // Karta jest już na liście
                    {
                        if (jezyk == "PL") toolStripStatusLabel1.Text = "Karta jest już na liście";
                        if (jezyk == "EN") toolStripStatusLabel1.Text = "The card is already listed";
                        return true;
                    }
                    else if (AnalizowanieDanychZczytnika(tablicaByteOdczytanaZczytnika) == "d2") // Upłynął czas oczekiwania
                    {
                        if (jezyk == "PL") toolStripStatusLabel1.Text = "Upłynął czas oczekiwania";
                        if (jezyk == "EN") toolStripStatusLabel1.Text = "Timeout";
                        return true;
                    }
                    else if (AnalizowanieDanychZczytnika(tablicaByteOdczytanaZczytnika) == "d3") // Tablica kart pełna
                    {
                        if (jezyk == "PL") toolStripStatusLabel1.Text = "Pamięć czytnika jest pełna";
                        if (jezyk == "EN") toolStripStatusLabel1.Text = "RFID Reader memory is full";
                        return true;
                    }
                    else
                    {
                        if (jezyk == "PL") toolStripStatusLabel1.Text = "Błąd dodawania karty";
                        if (jezyk == "EN") toolStripStatusLabel1.Text = "Failed to add the card";
                        return false;
                    }
                }
                else
                    return false;
            }
            else return false;
        }
        //--------------------------------------------
        /// <summary>
        /// Metoda odpowiedzialna za usuwanie kart
        /// </summary>
        /// <returns></returns>
        private bool UsuwanieKarty()
        {
            // Walks the rows marked by SzukanieKartDoUsuniecia. For each one it clears the
            // checkbox and card cells, then sends "uk" followed by the row index. It returns true
            // as soon as the count of confirmed "uk" replies equals licznikKartDoUsuniecia, and
            // resets that counter at that point. If the count is never reached, it returns false
            // after the loop.
            int licznikWyslanychKartDoUsuniecia = 0;

            for (int i = 0; i < liczbaWierszyPotwierdzona; i++)
            {

                // SzukanieKartDoUsuniecia marks a row with the string "True" in column 1; null
                // means the row is not marked.
                if (tablicaKartDoUsuniecia[i, 1] != null)
                    if (tablicaKartDoUsuniecia[i, 1] == "True")
                    {

                        DataGridViewRow wiersz = dataGridView.Rows[i];

                        wiersz.Cells["CheckBoxUsuwanieGrid"].Value = false;

                        // Row 0 only has column 3 emptied, and that cell is kept PaleGreen; other
                        // rows have columns 1 and 3 emptied and painted white.
                        if (wiersz.Index == 0)
                        {
                            dataGridView.Rows[wiersz.Index].Cells[3].Value = null;
                            dataGridView.Rows[wiersz.Index].Cells[3].Style.BackColor = Color.PaleGreen;
                        }
                        else
                        {
                            dataGridView.Rows[wiersz.Index].Cells[1].Value = null;
                            dataGridView.Rows[wiersz.Index].Cells[1].Style.BackColor = Color.White;

                            dataGridView.Rows[wiersz.Index].Cells[3].Value = null;
                            dataGridView.Rows[wiersz.Index].Cells[3].Style.BackColor = Color.White;
                        }

                        // Wyslij komenda uk usuwanie karty
                        if (WyslijKomende("uk" + i))
                        {
                            if (OdbieranieDanychZczytnika(4))
                            {
                                if (AnalizowanieDanychZczytnika(tablicaByteOdczytanaZczytnika) == "uk")
                                {
                                    licznikWyslanychKartDoUsuniecia++;
                                    // Example: two marked rows give licznikKartDoUsuniecia 2, so
                                    // true is returned right after the second confirmed "uk".
                                    if (licznikWyslanychKartDoUsuniecia == licznikKartDoUsuniecia)
                                    {
                                        licznikKartDoUsuniecia = 0;
                                        return true;
                                    }
                                }
                            }
                        }
                    }
            }
            return false;
        }
        //-------------------------------------------------------------
        /// <summary>
        /// Metoda odpowiedzialna za szukanie kart do usunięcia
        /// </summary>
        /// <returns></returns>
        private bool SzukanieKartDoUsuniecia()
        {

            // Rebuilds the deletion marks from scratch: the table and counter are cleared first,
            // so marks from an earlier call never carry over. Each selected row among the first
            // liczbaWierszyPotwierdzona gets its index in column 0 and "True" in column 1.
            // Example: rows 3 and 7 selected gives two marks and licznikKartDoUsuniecia 2. With
            // nothing selected, the user is told and false is returned.
            Array.Clear(tablicaKartDoUsuniecia, 0, tablicaKartDoUsuniecia.Length);
            licznikKartDoUsuniecia = 0;
            bool sprawdzCheckBox;

            for (int i = 0; i < liczbaWierszyPotwierdzona; i++)
            {

                // Row selection decides the mark; the CheckBoxUsuwanieGrid value is not read here.
                if (dataGridView.Rows[i].Selected && dataGridView.SelectedRows.Count > 0)
                {
                    sprawdzCheckBox = true;
                    tablicaKartDoUsuniecia[i, 0] = Convert.ToString(i);
                    tablicaKartDoUsuniecia[i, 1] = Convert.ToString(sprawdzCheckBox);
                    licznikKartDoUsuniecia++;
                }

            }

            if (licznikKartDoUsuniecia > 0)
            {
                return true;
            }
            else
            {
                if (jezyk == "PL") MsgBox.Show("Nie zaznaczono kart do usunięcia", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (jezyk == "EN") MsgBox.Show("You did not check cards to remove", "RFID Reader ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

        }
        //-------------------------------
        /// <summary>
        /// Metoda odpowiedzialna za aktualizowanie danych i wysyłanie odpowiednich poleceń w zależności od zmiany w gridzie lub w polu identyfikatora
        /// </summary>
        /// <returns></returns>
        private bool AktualizacjaDanych()
        {
            
            //sprawdzanie wprowadzonego ident
            if (SprawdzPoleIdentCzytnika())
            {
                // With the port open, pending changes are written to the reader and then the grid
                // and file are reloaded. With the port closed, only the file is saved and the user
                // is told the reader was left unchanged. That path returns false even when saving
                // succeeds.
                if (CzySerialPortOtwarty())
                {
                    if (jezyk == "PL") toolStripStatusLabel1.Text = "Trwa aktualizacja danych...";
                    if (jezyk == "EN") toolStripStatusLabel1.Text = "Data update in progress...";
                    statusStrip1.Refresh();

                    //sprawdzanie czy identyfikator czytnika ALROLIO został zmieniony
                    if (sprawdzStatusIdentUnixowego())
                    {
                        //sprawdzenie czy identyfikator czytnika ALROLIO nie jest taki sam jak w pliku z danymi i wglądzie odpowiednie zapytanie i ewentualnie praca ze zmienioną nazwa
                        if (JesliIdentTakiSamJakPlikSpr())
                        {
                            // Each pass handles one pending change, in the order identifier,
                            // options, grid, and clears that flag. If a pass finds nothing it can
                            // write, the final else returns false, so a flag whose write keeps
                            // failing cannot keep the loop running. Example: identifier and
                            // options pending and the identifier write failing; the first pass
                            // writes options, the second finds nothing writable and returns false.
                            while (zmianyWgridzie || zmianaOpcji || zmianaIdentyfikatora)
                            {
                                if (JesliZmianaIdent())
                                { if (komunikatyProgramistyczne) MessageBox.Show("Dane zostały zaktualizowane - info ze zmian w identyfikatorze"); }
                                else
                                    if (JesliZmianaOpcji())
                                    { if (komunikatyProgramistyczne) MessageBox.Show("Dane zostały zaktualizowane - info ze zmiany opcji"); }
                                    else
                                        if (JesliZmianyWgridzie())
                                        { if (komunikatyProgramistyczne) MessageBox.Show("Dane zostały zaktualizowane - info ze zmian w gridzie"); }
                                        else
                                        { if (komunikatyProgramistyczne) MessageBox.Show("Błąd w pętli while aktualizacja danych", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Hand); return false; }
                            }

                            // All three flags are false once the loop ends, so the cards are
                            // reread from the reader into the grid before the table is written to
                            // file.
                            if (!zmianyWgridzie && !zmianaOpcji && !zmianaIdentyfikatora)
                            {
                                if (OdczytKartIdodanieDoGridaWysOdbAnaliz())
                                {
                                    if (ZapisDanychDoPlikuZtablicy())
                                    {
                                        return true;
                                    }
                                }
                                if (komunikatyProgramistyczne) MessageBox.Show("błąd w if (OdczytKartIdodanieDoGridaWysOdbAnaliz() == true)", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                {
                    if (ZapisDanychDoPlikuZtablicy())
                    {
                        // The message only confirms the file save; the method still returns false
                        // below because the reader was not updated.
                        if (jezyk == "PL") MsgBox.Show("Baza danych została zapisana. Nie dokonano zmian w pamięci czytnika", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (jezyk == "EN") MsgBox.Show("The database has been saved. No changes were made in the reader's memory", "RFID Reader ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                        return false;
                    return false;
                }                
            }
            else
                return false;
        }
        //-----------------------------
        /// <summary>
        /// Metoda odpowiedzialna za zmiany wprowadzone w gridzie - zapis do czytnika i przywrócenie czytnikowi stanu: false
        /// </summary>
        /// <returns></returns>
        private bool JesliZmianyWgridzie()
        {
            // Only clears the flag and reports true; no reader command is sent from here.
            if (zmianyWgridzie)
            {
                zmianyWgridzie = false;
                return true;
            }
            else return false;
        }
        //-----------------------------
        /// <summary>
        /// Metoda odpowiedzialna za zmiany wprowadzone w pasku opcji formularza - zapis do czytnika i przywrócenie czytnikowi stanu: false
        /// </summary>
        /// <returns></returns>
        private bool JesliZmianaOpcji()
        {

            // The flag is cleared only after a successful write, so a failed write leaves it set
            // for the next update.
            if (zmianaOpcji)
            {
                if (ZapisOpcjiDoCzytnikaWysOdbAnaliz())
                {
                    zmianaOpcji = false;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        //------------------------------
        /// <summary>
        /// Metoda odpowiedzialna za zmiany wprowadzone w polu identyfikatora - zapis do czytnika i przywrócenie czytnikowi stanu: false
        /// </summary>
        /// <returns></returns>
        private bool JesliZmianaIdent()
        {
            // As with options, zmianaIdentyfikatora stays set when ZapisIdentWysOdbAnaliz fails,
            // so a later update tries again.
            if (zmianaIdentyfikatora)
            {
                if (ZapisIdentWysOdbAnaliz())
                {
                    zmianaIdentyfikatora = false;
                    return true;

                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Metoda wykonywana przy pierwszym uruchomieniu programu - wyszukuje czytnik i odczytuje z niego dane
        /// </summary>
        /// <returns></returns>
        private bool PierwszeUruchomienieOdczyt()
        {

            // Probe sequence, each step gated on the one before: clear the reader buffer, read the
            // hidden identifier, require a non-zero LiczbaWierszy, size the grid, check firmware,
            // read and show the identifier, check its status, then read cards. A failing step
            // returns false and, with komunikatyProgramistyczne, names that step; any exception
            // also returns false.
            try
            {
                if (czyszczenieBuforaCzytnika())
                {
                    if (IdentUkrytyWysOdbAnaliz())
                    {
                        if (LiczbaWierszy(daneDoAnalizy) != 0)
                        {
                            if (UstawienieIlosciWierszy(liczbaWierszyPotwierdzona))
                            {
                                if (WersjaFirmwareWysOdbAnaliz())
                                {
                                    if (OdczytIdentWysOdbAnaliz())
                                    {
                                        if (WyswietlenieIdentCzytnika(daneDoAnalizy))
                                        {
                                            if (sprawdzStatusIdentUnixowego())
                                            {
                                                // liczbaWierszyPotwierdzona selects the card-reading
                                                // routine: 401, 801 and 1601 each map to their own
                                                // method, and any other value returns false.
                                                if (liczbaWierszyPotwierdzona == 401)
                                                {
                                                    //metoda Czytnik0400 odczytuje opcje, poczym wysyla ER 
                                                    //odbiera strumien danych, analizuje je w metodzie AnalizowanieDanychZczytnikaTylkoKarty
                                                    //dodaje do gridView 
                                                    
                                                    return Czytnik0400();

                                                }

                                                if (liczbaWierszyPotwierdzona == 801)
                                                {

                                                    return Czytnik0800();

                                                }

                                                if (liczbaWierszyPotwierdzona == 1601)
                                                {

                                                    return Czytnik1600();

                                                }

                                            return false;
                                            }
                                            else
                                                return false;
                                        }
                                        else { if (komunikatyProgramistyczne) MessageBox.Show("WyswietlenieIdentCzytnika(daneDoAnalizy) false", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false; }
                                    }
                                    else { if (komunikatyProgramistyczne) MessageBox.Show("OdczytIdentWysOdbAnaliz() false", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false; }
                                }
                                else { if (komunikatyProgramistyczne) MessageBox.Show("WersjaFirmware() false", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false; }
                            }
                            else { if (komunikatyProgramistyczne) MessageBox.Show("UstawienieIlosciWierszy(liczbaWierszyPotwierdzona) false", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false; }
                        }
                        else { if (komunikatyProgramistyczne) MessageBox.Show("LiczbaWierszy(daneDoAnalizy) false", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false; }
                    }
                    else { if (komunikatyProgramistyczne) MessageBox.Show("IdentUkrytyWysOdbAnaliz false", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false; }
                }
                else { if (komunikatyProgramistyczne) MessageBox.Show("czyszczeniePortu false", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false; }
            }
            catch
            {
                // The catch covers the whole chain, not just buffer clearing, so an exception from
                // any probe step shows this same developer text.
                if (komunikatyProgramistyczne) MessageBox.Show("Błąd przy czyszczeniu bufora czytnika", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        //Metoda odpowiedzialna za ALROLIO Plus z pamięcią na 400 kart
        private bool Czytnik0400()
        {
            // 2811 is the byte count expected in the reply to "er".
            return OdczytCzytnika(2811);
        }

        //Odczyt opcji i kart czytnika; iloscBajtow to długość odpowiedzi na er
        private bool OdczytCzytnika(int iloscBajtow)
        {

            // Options are read first. Then "er" is sent and a reply of iloscBajtow bytes is
            // checked by the card-only analyser. Cards go into a table, then the grid, and file
            // data is merged on top. Both outcomes of the merge return true, clear the three
            // change flags and unlock the form. Only a successful merge stores SciezkaDoPliku in
            // nazwaPlikuDoPorownania, which lets JesliIdentTakiSamJakPlikSpr accept that path
            // later without asking.
            if (OdczytOpcjiIdodanieWysOdbAnaliz())
            {
                if (WyslijKomende("er"))
                {
                    // A shorter or missing reply fails here before any analysis, so iloscBajtow
                    // must match the reply length for the model.
                    if (OdbieranieDanychZczytnika(iloscBajtow))
                    {
                        if (AnalizowanieDanychZczytnikaTylkoKarty(tablicaByteOdczytanaZczytnika) == "er")
                        {
                            if (OdczytKartZczytnikaDoTablicy())
                            {
                                if (DodawanieKartZczytnikaDoGrida())
                                {
                                    if (DodawanieDanychZplikuDoGrida())
                                    {
                                        // Loading has just filled the grid, so the flags are
                                        // cleared to leave no pending changes for
                                        // AktualizacjaDanych.
                                        zmianyWgridzie = false;
                                        zmianaIdentyfikatora = false;
                                        zmianaOpcji = false;
                                        OdblokowaniePolIprzyciskow();
                                        nazwaPlikuDoPorownania = SciezkaDoPliku();

                                        if (komunikatyProgramistyczne) MessageBox.Show("(DodawanieDanychZplikuDoGrida() true", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                        return true;
                                    }

                                    else
                                    {
                                        // A failed file merge is not an error: the cards from the
                                        // reader are already in the grid, so the form is unlocked
                                        // and true is returned.
                                        if (komunikatyProgramistyczne) MessageBox.Show("Nic nie dodano z pliku", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        zmianyWgridzie = false;
                                        zmianaIdentyfikatora = false;
                                        zmianaOpcji = false;
                                        OdblokowaniePolIprzyciskow();
                                        return true;
                                    }      
                                }
                                else { if (komunikatyProgramistyczne) MessageBox.Show("DodawanieKartZczytnikaDoGrida() false", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false; }
                            }
                            else { if (komunikatyProgramistyczne) MessageBox.Show("OdczytKartZczytnikaDoTablicy() false", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false; }
                        }
                        else { if (komunikatyProgramistyczne) MessageBox.Show("AnalizowanieDanychZczytnikaTylkoKarty(tablicaByteOdczytanaZczytnika) false", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false; }
                    }
                    else { if (komunikatyProgramistyczne) MessageBox.Show("OdbieranieDanychZczytnika(2811) false", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false; }
                }
                else { if (komunikatyProgramistyczne) MessageBox.Show("WyslijKomende er false", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false; }
            }
            else { if (komunikatyProgramistyczne) MessageBox.Show("OdczytOpcjiIdodanieWysOdbAnaliz() false", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false; }
        }
        //-------------------------------------------------------------------------------
        //--------------------------------------------------------------------------------
    }
}
