using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BELRATOR
{
    /// <summary>
    /// Archiwizacja, dearchiwizacja i eksport do pliku CSV
    /// </summary>
    public partial class GlowneOkno : Form
    {
        /// <summary>
        /// Inverse of Base64Dekodowanie; the text is UTF-8 encoded before conversion.
        /// </summary>
        private string Base64Kodowanie(string tekst)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(tekst));
        }

        private string Base64Dekodowanie(string tekst)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(tekst));
        }

        // wiersze pliku (Base64, pola rozdzielone |) do kolejnych wierszy tablicy; zwraca liczbę odczytanych wierszy
        private int OdczytPlikuDoTablicy(string sciezka, string[,] tablica)
        {
            string[] linie = File.ReadAllLines(sciezka);
            int i = 0;
            // Stops at whichever runs out first, file lines or table rows; extra lines are ignored
            // and the count returned is the rows actually filled.
            for (; i < linie.Length && i < tablica.GetLength(0); i++)
            {
                // A line that isn't valid Base64 throws here. Extra fields past the column count
                // are dropped, and missing fields leave their cells untouched.
                string[] pola = Base64Dekodowanie(linie[i]).Split('|');
                for (int k = 0; k < pola.Length && k < tablica.GetLength(1); k++)
                {
                    tablica[i, k] = pola[k];
                }
            }
            return i;
        }

        // archiwum wymaga identyfikatora czytnika
        private bool CzyNadanyIdentArch()
        {
            return SprawdzPoleIdentCzytnika();
        }

        // wybrany plik .alrolio do tablicaOdczytanaZplikuDearch; pierwszy wiersz ma 8 pól
        private bool odczytZplikuDoTablicyDearch()
        {
            sciezkaDoPlikuDearch = openFileDialog1.FileName;
            // Cleared first so a shorter file can't leave values from an earlier archive, and so
            // the check on field 7 below sees null.
            Array.Clear(tablicaOdczytanaZplikuDearch, 0, tablicaOdczytanaZplikuDearch.Length);
            try
            {
                OdczytPlikuDoTablicy(sciezkaDoPlikuDearch, tablicaOdczytanaZplikuDearch);
                // Accepted only if the header row had at least 8 fields.
                return tablicaOdczytanaZplikuDearch[0, 7] != null;
            }
            catch (Exception)
            {
                // Any read or decode error is reported only as false.
                return false;
            }
        }

        private bool wysOpcjiZplikuDearchiwizacja()
        {
            return WysOdbAnaliz("zo" + tablicaOdczytanaZplikuDearch[0, 5], 4, "zo");
        }

        private bool wysIdentNadanegoPrzezUzytkZplikuDearchiwizacja()
        {
            return WysOdbAnaliz("zi" + tablicaOdczytanaZplikuDearch[0, 6], 4, "zi");
        }

        private bool wysKartyMasterDearchiwizacja()
        {
            // Row 0 holds the master card. A null field converts to 0; non-numeric or negative
            // text throws and is not caught here.
            return ZapisKarty(0, Convert.ToUInt32(tablicaOdczytanaZplikuDearch[0, 2]));
        }

        private bool wysKartZwyklychDearchiwizacja()
        {
            // Starts at 1 because row 0 is sent as the master card. Stops at the first failed
            // write, and cards already written stay written.
            for (int i = 1; i < maxIloscKartDoWyslania; i++)
            {
                if (!ZapisKarty(i, Convert.ToUInt32(tablicaOdczytanaZplikuDearch[i, 2])))
                {
                    return false;
                }
            }
            return true;
        }

        // wiersze od "od" do końca pamięci większego czytnika zostają opróżnione
        private bool wysPaczkiUzupelniajacejKartZwyklychDearchiwizacja(int od)
        {
            // Stops at the first unanswered command.
            for (int i = od; i < maxIloscUzupelnianychKartDoWyslania; i++)
            {
                if (!WysOdbAnaliz("uk" + i, 4, "uk"))
                {
                    return false;
                }
            }
            return true;
        }

        private void aktualizacjaDanychDearchiwizacja()
        {
            textBoxIdentCzytnika.Text = tablicaOdczytanaZplikuDearch[0, 6];
            OdczytOpcjiIdodanieWysOdbAnaliz();
        }

        // lokalizacje i komentarze z archiwum do grida; wiersze poza archiwum puste
        private void DodawanieDanychZplikuDoGridaDearch()
        {
            // Header field 7 plus one gives the archive's row count including row 0, e.g. "5"
            // gives rows 0 to 5. Null gives one row.
            int wierszeArchiwum = Convert.ToInt32(tablicaOdczytanaZplikuDearch[0, 7]) + 1;
            for (int i = 0; i < liczbaWierszyPotwierdzona; i++)
            {
                if (i < wierszeArchiwum)
                {
                    dataGridView.Rows[i].Cells[1].Value = tablicaOdczytanaZplikuDearch[i, 1];
                    dataGridView.Rows[i].Cells[3].Value = tablicaOdczytanaZplikuDearch[i, 3];
                }
                else
                {
                    dataGridView.Rows[i].Cells[1].Value = null;
                    dataGridView.Rows[i].Cells[3].Value = null;
                }
            }
        }

        // eksport grida do pliku CSV: Nr;Numer karty;Lokalizacja;Komentarz
        private void eksportujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string tytulPrg = "Czytnik ALROLIO";
            if (jezyk == "PL")
            {
                tytulPrg = "Czytnik ALROLIO";
                saveFileDialog1.Filter = "Plik CSV|*.csv";
                saveFileDialog1.Title = "Czytnik ALROLIO - Eksport do pliku CSV";
            }
            if (jezyk == "EN")
            {
                tytulPrg = "RFID Reader ALROLIO";
                saveFileDialog1.Filter = "CSV file|*.csv";
                saveFileDialog1.Title = "RFID Reader ALROLIO - Export to CSV file";
            }
            saveFileDialog1.FileName = textBoxIdentCzytnika.Text;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Overwrites any existing file.
                    using (StreamWriter sw = new StreamWriter(saveFileDialog1.FileName, false, Encoding.UTF8))
                    {
                        for (int i = 0; i < liczbaWierszyPotwierdzona; i++)
                        {
                            DataGridViewRow wiersz = dataGridView.Rows[i];
                            // The file order is cell 0, 2, 1, 3, so the card number comes before
                            // the location. Null cells come out empty.
                            sw.WriteLine(wiersz.Cells[0].Value + ";" + wiersz.Cells[2].Value + ";" + wiersz.Cells[1].Value + ";" + wiersz.Cells[3].Value);
                        }
                    }
                    if (jezyk == "PL") toolStripStatusLabel1.Text = "Eksport do pliku CSV zakończony pomyślnie.";
                    if (jezyk == "EN") toolStripStatusLabel1.Text = "Export to CSV file finished successfully.";
                }
                catch (Exception e1)
                {
                    if (jezyk == "PL") toolStripStatusLabel1.Text = "Eksport do pliku CSV zakończony błędnie. Spróbuj ponownie.";
                    if (jezyk == "EN") toolStripStatusLabel1.Text = "Export to CSV file finished incorrectly. Try again.";
                    MsgBox.Show(e1.Message, tytulPrg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonDoCSV_Click(object sender, EventArgs e)
        {
            eksportujToolStripMenuItem_Click(sender, e);
        }
    }
}
