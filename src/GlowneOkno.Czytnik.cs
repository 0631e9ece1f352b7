/*
 * Talks to the card reader over the serial port. Commands are text ending in CR, and each reply
 * starts with a two-letter code that matches the command and ends in CRLF. Most exchanges go
 * through WysOdbAnaliz: WyslijKomende sends, OdbieranieDanychZczytnika fills
 * tablicaByteOdczytanaZczytnika with a fixed number of bytes, and AnalizowanieDanychZczytnika
 * checks the code and leaves the text payload in daneDoAnalizy. The card table is read
 * differently: er returns binary 7-byte records, which are decoded into tablicaOdczytanaZczytnika
 * and shown in the grid. Locations and comments are kept in a per-identifier .dat file.
 * liczbaWierszyPotwierdzona, set by LiczbaWierszy, sizes the er reply and every row loop, so it
 * has to be set before them.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BELRATOR
{
    /// <summary>
    /// Komunikacja z czytnikiem ALROLIO przez port szeregowy
    /// </summary>
    public partial class GlowneOkno : Form
    {
        // wysłanie komendy zakończonej znakiem CR
        private bool WyslijKomende(string komenda)
        {
            // Any write error, such as a closed or removed port, is turned into false so callers
            // only see a failed exchange.
            try
            {
                serialPort.Write(komenda + "\r");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // odbiór dokładnie iloscBajtow bajtów odpowiedzi czytnika, najwyżej 5 sekund
        // (Mono nie zgłasza zdarzenia DataReceived, dlatego odczyt jest synchroniczny)
        private bool OdbieranieDanychZczytnika(int iloscBajtow)
        {
            // A new buffer is allocated on every call, so the previous reply is gone once the next
            // command is received.
            tablicaByteOdczytanaZczytnika = new byte[iloscBajtow];
            int odebrane = 0;
            // The deadline covers the whole reply, not each byte: a reader that trickles data for
            // more than 5 s still fails.
            DateTime koniec = DateTime.Now.AddSeconds(5);
            try
            {
                while (odebrane < iloscBajtow && DateTime.Now < koniec)
                {
                    if (serialPort.BytesToRead > 0)
                    {
                        // Read may return fewer bytes than asked for, so the offset advances by
                        // what arrived and the remaining count shrinks.
                        odebrane += serialPort.Read(tablicaByteOdczytanaZczytnika, odebrane, iloscBajtow - odebrane);
                    }
                    else
                    {
                        // Pumping messages while waiting keeps the window repainting and the
                        // timers ticking during long replies such as er.
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            // A timeout with only part of the reply received returns false, even though the bytes
            // that did arrive stay in the buffer.
            return odebrane == iloscBajtow;
        }

        // kod odpowiedzi (2 litery) poprawnej odpowiedzi zakończonej CRLF, inaczej ""
        private string AnalizowanieDanychZczytnikaTylkoKarty(byte[] dane)
        {
            int dlugosc = dane.Length;
            // The minimum of 4 bytes is the 2-letter code plus CRLF, the whole reply to write
            // commands such as zi, zo or zk.
            if (dlugosc >= 4 && dane[dlugosc - 2] == '\r' && dane[dlugosc - 1] == '\n')
            {
                return Encoding.ASCII.GetString(dane, 0, 2);
            }
            else
                return "";
        }

        // kod odpowiedzi, a jej treść do daneDoAnalizy; dla ve również wersja firmware ("v1.6" -> "v16")
        private string AnalizowanieDanychZczytnika(byte[] dane)
        {
            string kod = AnalizowanieDanychZczytnikaTylkoKarty(dane);
            if (kod != "")
            {
                // The payload is whatever lies between the code and CRLF. For a 12-byte iu reply
                // that is 8 characters, and for a 4-byte reply it is an empty string.
                daneDoAnalizy = Encoding.ASCII.GetString(dane, 2, dane.Length - 4);
                if (kod == "ve")
                {
                    // The dotless form is what sprawdzStatusIdentUnixowego compares against to
                    // recognise older firmware.
                    firmware = daneDoAnalizy.Replace(".", "");
                }
            }
            return kod;
        }

        // wysłanie komendy, odbiór odpowiedzi i sprawdzenie jej kodu
        private bool WysOdbAnaliz(string komenda, int iloscBajtow, string kodOdpowiedzi)
        {
            if (WyslijKomende(komenda))
            {
                if (OdbieranieDanychZczytnika(iloscBajtow))
                {
                    // The command's first two letters double as the expected code in every call
                    // here, so a reply to a different command or a garbled one counts as failure.
                    return AnalizowanieDanychZczytnika(tablicaByteOdczytanaZczytnika) == kodOdpowiedzi;
                }
                else
                    return false;
            }
            else
                return false;
        }

        // sam znak CR: czytnik porzuca niedokończoną komendę, program czyści swoje bufory
        private bool czyszczenieBuforaCzytnika()
        {
            // An empty command sends only the CR terminator.
            if (WyslijKomende(""))
            {
                // The pause lets the reader answer the bare CR before both buffers are discarded,
                // so that reply is not read as part of the next command's answer.
                Thread.Sleep(100);
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();
                return true;
            }
            else
                return false;
        }

        // ukryty identyfikator czytnika, np. AP040001 (znaki 2-5 to pojemność)
        private bool IdentUkrytyWysOdbAnaliz()
        {
            // A 12-byte reply is the code, 8 identifier characters and CRLF.
            if (WysOdbAnaliz("iu", 12, "iu"))
            {
                labelIdentUkryty.Text = daneDoAnalizy;
                return true;
            }
            else
                return false;
        }

        // liczba wierszy czytnika (karty + karta master) z ukrytego identyfikatora, 0 gdy nieznana
        private int LiczbaWierszy(string identUkryty)
        {
            // Characters 2-5 are taken, for example AP040001 gives 0400 and therefore 401 rows. A
            // shorter identifier or an unlisted capacity leaves 0.
            string pojemnosc = identUkryty.Length >= 6 ? identUkryty.Substring(2, 4) : "";
            // The result is also stored in the field, because the er reply length, the file
            // writing and the grid loops all read it from there.
            liczbaWierszyPotwierdzona = 0;
            if (pojemnosc == "0400") liczbaWierszyPotwierdzona = 401;
            if (pojemnosc == "0800") liczbaWierszyPotwierdzona = 801;
            if (pojemnosc == "1600") liczbaWierszyPotwierdzona = 1601;
            return liczbaWierszyPotwierdzona;
        }

        // wiersze grida ponumerowane od 0 (wiersz 0 to karta master)
        private bool UstawienieIlosciWierszy(int liczbaWierszy)
        {
            // Turning off the editable new-row line first keeps Rows.Count equal to liczbaWierszy,
            // which the return value checks.
            dataGridView.AllowUserToAddRows = false;
            dataGridView.Rows.Clear();
            dataGridView.Rows.Add(liczbaWierszy);
            for (int i = 0; i < liczbaWierszy; i++)
            {
                dataGridView.Rows[i].Cells[0].Value = i;
            }
            // The green comment cell marks row 0 as the master card. ZapisDanychDoPlikuZtablicy
            // restores the same colour after saving.
            dataGridView.Rows[0].Cells[3].Style.BackColor = Color.PaleGreen;
            return dataGridView.Rows.Count == liczbaWierszy;
        }

        private bool OdczytIdentWysOdbAnaliz()
        {
            // A 20-byte reply is the code, a 16-character identifier and CRLF. The identifier is
            // left in daneDoAnalizy for WyswietlenieIdentCzytnika.
            return WysOdbAnaliz("oi", 20, "oi");
        }

        private bool WyswietlenieIdentCzytnika(string identCzytnika)
        {
            textBoxIdentCzytnika.Text = identCzytnika.Trim();
            return true;
        }

        private bool ZapisIdentWysOdbAnaliz()
        {
            // The identifier is sent trimmed, as typed. The reader confirms with a bare 4-byte zi
            // reply.
            return WysOdbAnaliz("zi" + textBoxIdentCzytnika.Text.Trim(), 4, "zi");
        }

        // opcje TTCCCCFF: TT tryb (01 bistabilny), CCCC czas w sekundach, FF bit 0 brzęczyk, bit 1 karta master
        private bool OdczytOpcjiIdodanieWysOdbAnaliz()
        {
            if (WysOdbAnaliz("oo", 12, "oo"))
            {
                // For example 01000A03: mode 01 is bistable, time 000A is 10 s, and flags 03 set
                // both the buzzer and master card boxes.
                int flagi = Convert.ToInt32(daneDoAnalizy.Substring(6, 2), 16);
                radioButtonBistabilny.Checked = daneDoAnalizy.Substring(0, 2) == "01";
                radioButtonMonostabilny.Checked = !radioButtonBistabilny.Checked;
                textBoxUstawianieCzasu.Text = Convert.ToInt32(daneDoAnalizy.Substring(2, 4), 16).ToString();
                checkBoxBrzeczyk.Checked = (flagi & 1) != 0;
                checkBoxKartaMaster.Checked = (flagi & 2) != 0;
                return true;
            }
            else
                return false;
        }

        // komenda zo z opcjami wybranymi w oknie
        private string KomendaZwybranychOpcji()
        {
            // The leading "0" makes an empty box parse as 0 instead of throwing.
            int czas = Convert.ToInt32("0" + textBoxUstawianieCzasu.Text);
            int flagi = 0;
            if (checkBoxBrzeczyk.Checked) flagi += 1;
            if (checkBoxKartaMaster.Checked) flagi += 2;
            // For example, bistable, 10 s and only the buzzer give zo01000A01, the same TTCCCCFF
            // layout that oo returns.
            return "zo" + (radioButtonBistabilny.Checked ? "01" : "00") + czas.ToString("X4") + flagi.ToString("X2");
        }

        private bool ZapisOpcjiDoCzytnikaWysOdbAnaliz()
        {
            return WysOdbAnaliz(KomendaZwybranychOpcji(), 4, "zo");
        }

        // zestaw opcji Welbelio: bistabilny, 3 s, brzęczyk i karta master
        private bool ZapisOpcjiDoCzytnikaWysOdbAnalizWelbelio()
        {
            // Traced through the layout, 01 is bistable, 0003 is 3 s and 03 sets bits 0 and 1.
            return WysOdbAnaliz("zo01000303", 4, "zo");
        }

        // identyfikator unixowy: starsze firmware go nie mają; gdy czytnik nie ma żadnego, zostaje nadany
        private bool sprawdzStatusIdentUnixowego()
        {
            // These firmware versions are skipped with success, leaving the label and
            // nadanyIdentCzytnika untouched.
            if (firmware == "v10" || firmware == "v14" || firmware == "v15")
            {
                return true;
            }
            if (WysOdbAnaliz("ou", 12, "ou"))
            {
                string identCzytnikaUnix = daneDoAnalizy;
                // FFFFFFFF means no identifier has been assigned. A new one is built from the
                // current Unix time in hex, so it is 8 hex digits like the read one.
                if (identCzytnikaUnix == "FFFFFFFF")
                {
                    pobieranieDatyUnixZsystemu();
                    // If the reader rejects nu, the method fails without updating the label, even
                    // though ou succeeded.
                    if (WysOdbAnaliz("nu" + identUnixowy, 4, "nu"))
                    {
                        identCzytnikaUnix = identUnixowy;
                    }
                    else
                        return false;
                }
                labelNadanyIdentyfikator.Text = identCzytnikaUnix;
                nadanyIdentCzytnika = true;
                return true;
            }
            else
                return false;
        }

        private bool czyszczenieIdentUnixowego()
        {
            // After a successful cu the label is blanked and the flag cleared, so the next status
            // check reads FFFFFFFF and assigns a new identifier.
            if (WysOdbAnaliz("cu", 4, "cu"))
            {
                labelNadanyIdentyfikator.Text = "";
                nadanyIdentCzytnika = false;
                return true;
            }
            else
                return false;
        }

        private bool Czytnik0800()
        {
            // 5611 is 801 rows times 7 bytes plus the 4 bytes of code and CRLF.
            return OdczytCzytnika(5611);
        }

        private bool Czytnik1600()
        {
            // 11211 is 1601 rows times 7 bytes plus 4.
            return OdczytCzytnika(11211);
        }

        // rekord er, 7 bajtów: status, numer wiersza (2 bajty), numer karty (4 bajty)
        private bool OdczytKartZczytnikaDoTablicy()
        {
            byte[] b = tablicaByteOdczytanaZczytnika;
            // The length must match the row count exactly. For 401 rows that is 2811 bytes,
            // otherwise nothing is decoded.
            if (b.Length != liczbaWierszyPotwierdzona * 7 + 4)
            {
                return false;
            }
            for (int i = 0; i < liczbaWierszyPotwierdzona; i++)
            {
                // Records start after the 2-byte er code. Record i occupies bytes 2+7i to 8+7i, so
                // record 1 begins at byte 9.
                int p = 2 + i * 7;
                tablicaOdczytanaZczytnika[i, 0] = b[p];
                // The row number is big-endian, for example bytes 00 05 give row 5.
                tablicaOdczytanaZczytnika[i, 1] = (UInt32)(b[p + 1] << 8 | b[p + 2]);
                // The card number is big-endian over 4 bytes, for example 00 00 01 00 gives 256.
                tablicaOdczytanaZczytnika[i, 2] = (UInt32)b[p + 3] << 24 | (UInt32)b[p + 4] << 16 | (UInt32)b[p + 5] << 8 | b[p + 6];
            }
            return true;
        }

        // numer wiersza i numer karty do grida; lokalizacje i komentarze zostają
        private bool DodawanieKartZczytnikaDoGrida()
        {
            for (int i = 0; i < liczbaWierszyPotwierdzona; i++)
            {
                // Column 0 is overwritten with the row number the reader reports, not the grid
                // index.
                dataGridView.Rows[i].Cells[0].Value = tablicaOdczytanaZczytnika[i, 1];
                // FFFFFFFF marks an empty row and is shown as a blank card cell.
                if (tablicaOdczytanaZczytnika[i, 2] == 0xFFFFFFFF)
                    dataGridView.Rows[i].Cells[2].Value = "";
                else
                    dataGridView.Rows[i].Cells[2].Value = tablicaOdczytanaZczytnika[i, 2].ToString();
            }
            return true;
        }

        private bool OdczytKartIdodanieDoGridaWysOdbAnaliz()
        {
            // er is handled outside WysOdbAnaliz because its payload is binary. Only the code and
            // CRLF are checked, and daneDoAnalizy and firmware are left as they were.
            if (WyslijKomende("er"))
            {
                // The expected length comes from liczbaWierszyPotwierdzona, so the row count has
                // to be known before reading cards.
                if (OdbieranieDanychZczytnika(liczbaWierszyPotwierdzona * 7 + 4))
                {
                    if (AnalizowanieDanychZczytnikaTylkoKarty(tablicaByteOdczytanaZczytnika) == "er")
                    {
                        if (OdczytKartZczytnikaDoTablicy())
                        {
                            return DodawanieKartZczytnikaDoGrida();
                        }
                    }
                }
            }
            return false;
        }

        // zapis numeru karty do wiersza czytnika (FFFFFFFF = wiersz pusty)
        private bool ZapisKarty(int wiersz, UInt32 karta)
        {
            // For example, row 5 with card 255 sends zk0005000000FF: a 4-digit decimal row and an
            // 8-digit hex card.
            return WysOdbAnaliz("zk" + wiersz.ToString("D4") + karta.ToString("X8"), 4, "zk");
        }

        private void buttonWypelnianieKartami_Click(object sender, EventArgs e)
        {
            if (jezyk == "PL") toolStripStatusLabel1.Text = "Trwa wypełnianie pamięci czytnika kartami testowymi...";
            if (jezyk == "EN") toolStripStatusLabel1.Text = "Filling the reader memory with test cards...";
            statusStrip1.Refresh();
            Cursor.Current = Cursors.WaitCursor;

            // Filling starts at row 1 so the master card in row 0 is not overwritten. Each row
            // gets its own number as the card number.
            int wiersz = 1;
            // The loop stops at the first rejected write, so wiersz then holds the failing row.
            while (wiersz < liczbaWierszyPotwierdzona && ZapisKarty(wiersz, (UInt32)wiersz))
            {
                wiersz++;
            }
            // Success needs every row written and the table read back. Otherwise the error message
            // is shown and the rows already written stay in the reader.
            if (wiersz == liczbaWierszyPotwierdzona && OdczytKartIdodanieDoGridaWysOdbAnaliz())
            {
                if (jezyk == "PL") toolStripStatusLabel1.Text = "Pamięć czytnika została wypełniona kartami testowymi.";
                if (jezyk == "EN") toolStripStatusLabel1.Text = "The reader memory was filled with test cards.";
            }
            else
            {
                if (jezyk == "PL") toolStripStatusLabel1.Text = "Błąd komunikacji z czytnikiem";
                if (jezyk == "EN") toolStripStatusLabel1.Text = "Reader communication error";
            }
            Cursor.Current = Cursors.Default;
        }

        // baza danych czytnika: jeden plik na identyfikator, w katalogu programu
        private string SciezkaDoPliku()
        {
            // The trimmed identifier becomes the file name, so readers with the same identifier
            // share one file.
            return Path.Combine(Application.StartupPath, textBoxIdentCzytnika.Text.Trim() + ".dat");
        }

        // wiersze grida do pliku bazy danych, w formacie wierszy archiwum: Nr|Lokalizacja|karta|Komentarz|wiersz
        private bool ZapisDanychDoPlikuZtablicy()
        {
            try
            {
                // The file is opened with append set to false, so each save rewrites it
                // completely.
                using (StreamWriter sw = new StreamWriter(SciezkaDoPliku(), false, Encoding.UTF8))
                {
                    for (int i = 0; i < liczbaWierszyPotwierdzona; i++)
                    {
                        DataGridViewRow wiersz = dataGridView.Rows[i];
                        tablicaZdanymi[i, 0] = Convert.ToString(wiersz.Cells[0].Value);
                        tablicaZdanymi[i, 1] = Convert.ToString(wiersz.Cells[1].Value).TrimEnd();
                        // Card and row numbers come from the last er read, not from the grid. Only
                        // location and comment are taken from the cells.
                        tablicaZdanymi[i, 2] = tablicaOdczytanaZczytnika[i, 2].ToString();
                        tablicaZdanymi[i, 3] = Convert.ToString(wiersz.Cells[3].Value).TrimEnd();
                        tablicaZdanymi[i, 4] = tablicaOdczytanaZczytnika[i, 1].ToString();
                        // Each line is the five pipe-joined fields passed through Base64Kodowanie,
                        // which is why SprawdzeniePoprawnosciPola rejects | in locations and
                        // comments.
                        sw.WriteLine(Base64Kodowanie(tablicaZdanymi[i, 0] + "|" + tablicaZdanymi[i, 1] + "|" + tablicaZdanymi[i, 2] + "|" +
                                                     tablicaZdanymi[i, 3] + "|" + tablicaZdanymi[i, 4]));
                        wiersz.Cells[1].Style.BackColor = Color.White;
                        // The cell colours are reset after each row is written. Row 0's comment
                        // cell gets its master-card green back.
                        wiersz.Cells[3].Style.BackColor = i == 0 ? Color.PaleGreen : Color.White;
                    }
                }
                return true;
            }
            catch (Exception e1)
            {
                // On failure the message is shown only for PL or EN, and the return value is false
                // in either case.
                if (jezyk == "PL") MsgBox.Show(e1.Message, "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (jezyk == "EN") MsgBox.Show(e1.Message, "RFID Reader ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        // lokalizacje i komentarze z bazy danych czytnika do wierszy grida; false gdy nie ma pliku
        private bool DodawanieDanychZplikuDoGrida()
        {
            string sciezka = SciezkaDoPliku();
            if (!File.Exists(sciezka))
            {
                return false;
            }
            // The number of lines read controls the loop, so a file with fewer rows updates only
            // those rows.
            int iloscLinii = OdczytPlikuDoTablicy(sciezka, tablicaOdczytanaZpliku);
            // The change handler is detached while loading, so filling cells from the file does
            // not look like user edits. It is reattached below.
            dataGridView.CellValueChanged -= dataGridView_CellValueChanged;
            for (int i = 0; i < iloscLinii; i++)
            {
                int wiersz = Convert.ToInt32(tablicaOdczytanaZpliku[i, 4]);
                // Rows from the file whose number is at or beyond the current row count are
                // skipped, for example row 500 on a 401-row reader.
                if (wiersz < liczbaWierszyPotwierdzona)
                {
                    dataGridView.Rows[wiersz].Cells[1].Value = tablicaOdczytanaZpliku[i, 1];
                    dataGridView.Rows[wiersz].Cells[3].Value = tablicaOdczytanaZpliku[i, 3];
                }
            }
            dataGridView.CellValueChanged += dataGridView_CellValueChanged;
            return true;
        }

        // sprawdzanie, czy czytnik nadal jest podłączony; po ponownym podłączeniu łączy się sam
        private void czyJestCzytnik_Tick(object sender, EventArgs e)
        {
            // Presence is judged only by the port name being listed. The reader is not asked
            // anything.
            bool jestPort = Array.IndexOf(SerialPort.GetPortNames(), nazwaWybranegoPortu) >= 0;
            if (!jestPort && podlaczonyKabelUSB)
            {
                podlaczonyKabelUSB = false;
                try
                {
                    // Close errors are ignored because the device is already gone. The rest of the
                    // disconnect handling has to run regardless.
                    serialPort.Close();
                }
                catch (Exception)
                {
                }
                // kolor holds the normal LED colour, which diodaKolorowa restores after hiding the
                // service group.
                kolor = Color.LightGray;
                panelDioda.BackColor = kolor;
                BlokowaniePolIprzyciskow();
                comboBoxWyborPortu.Enabled = true;
                if (jezyk == "PL") toolStripStatusLabel1.Text = "Czytnik został odłączony.";
                if (jezyk == "EN") toolStripStatusLabel1.Text = "The RFID reader was disconnected.";
            }
            else if (jestPort && !podlaczonyKabelUSB && !serialPort.IsOpen)
            {
                // The reconnect message is shown only if PonowneWybieraniePortu set
                // podlaczonyKabelUSB again, which is checked right after it.
                PonowneWybieraniePortu();
                if (podlaczonyKabelUSB)
                {
                    if (jezyk == "PL") toolStripStatusLabel1.Text = "Czytnik został ponownie podłączony.";
                    if (jezyk == "EN") toolStripStatusLabel1.Text = "The RFID reader was connected again.";
                }
            }
        }

        // Mono nie zgłasza tego zdarzenia; odczyt odbywa się synchronicznie w OdbieranieDanychZczytnika
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

        }
    }
}
