/*
 * Handles the main window's interface side. It switches the language from user settings and
 * translates texts again from the form's resources at runtime. It also enables or disables the
 * reader controls, sets the LED colour, produces the Unix timestamp used as a reader identifier,
 * drives the progress bar and validates grid fields. The reader code in the other part of the
 * class calls these helpers. The shared fields jezyk and kolor decide which message text is shown
 * and which colour the LED goes back to.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using BELRATOR.Properties;

namespace BELRATOR
{
    /// <summary>
    /// Język, blokowanie pól, dioda i grid głównego okna
    /// </summary>
    public partial class GlowneOkno : Form
    {
        /// <summary>
        /// Toggled by diodaKolorowa. Hidden when the window starts.
        /// </summary>
        bool widocznaGrupaSerwisowa = false;

        // język zapisany w ustawieniach użytkownika ("PL" lub "EN"), przed InitializeComponent
        private void UstawianieJezykaZplikuConfig()
        {
            // Any value other than EN falls back to Polish.
            jezyk = Settings.Default.Jezyk;
            if (jezyk == "EN")
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            else
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl");
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZmianaJezyka("EN");
        }

        private void polskiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZmianaJezyka("PL");
        }

        // zapis wybranego języka i zmiana tekstów okna
        private void ZmianaJezyka(string nowyJezyk)
        {
            Settings.Default.Jezyk = nowyJezyk;
            Settings.Default.Save();
            // The UI culture has to change before the resource manager is created, because
            // GetString looks up texts for the thread's current UI culture.
            UstawianieJezykaZplikuConfig();

            ComponentResourceManager resources = new ComponentResourceManager(typeof(GlowneOkno));
            this.Text = resources.GetString("$this.Text");
            // Control texts and tooltips are translated again recursively through nested
            // containers. Menus and the context menu are handled separately because their items
            // are not controls.
            ZmianaTekstowKontrolek(resources, this.Controls);
            ZmianaTekstowMenu(resources, menuStrip1.Items);
            ZmianaTekstowMenu(resources, contextMenuStrip1.Items);
            foreach (DataGridViewColumn kolumna in dataGridView.Columns)
            {
                // Column headers come from resources named after the column plus .HeaderText.
                kolumna.HeaderText = resources.GetString(kolumna.Name + ".HeaderText");
            }
        }

        private void ZmianaTekstowKontrolek(ComponentResourceManager resources, Control.ControlCollection kontrolki)
        {
            foreach (Control kontrolka in kontrolki)
            {
                string tekst = resources.GetString(kontrolka.Name + ".Text");
                // GetString returns null when there is no resource for that name, and such
                // controls keep their current text.
                if (tekst != null) kontrolka.Text = tekst;
                string podpowiedz = resources.GetString(kontrolka.Name + ".ToolTip");
                if (podpowiedz != null) toolTipPrzyciski.SetToolTip(kontrolka, podpowiedz);
                ZmianaTekstowKontrolek(resources, kontrolka.Controls);
            }
        }

        private void ZmianaTekstowMenu(ComponentResourceManager resources, ToolStripItemCollection elementy)
        {
            foreach (ToolStripItem element in elementy)
            {
                string tekst = resources.GetString(element.Name + ".Text");
                if (tekst != null) element.Text = tekst;
                // Only menu items have drop-down children, so the recursion descends just through
                // them.
                if (element is ToolStripMenuItem) ZmianaTekstowMenu(resources, ((ToolStripMenuItem)element).DropDownItems);
            }
        }

        // pola i przyciski czytnika są zablokowane, dopóki czytnik nie jest podłączony
        private void BlokowaniePolIprzyciskow()
        {
            DostepnoscPolIprzyciskow(false);
        }

        private void OdblokowaniePolIprzyciskow()
        {
            DostepnoscPolIprzyciskow(true);
        }

        private void DostepnoscPolIprzyciskow(bool dostepne)
        {
            textBoxIdentCzytnika.Enabled = dostepne;
            buttonAktualizacjaDanych.Enabled = dostepne;
            buttonDodajKarte.Enabled = dostepne;
            buttonUsunKarte.Enabled = dostepne;
            groupBoxUstCzytnika.Enabled = dostepne;
            groupBoxCzyszczPamieci.Enabled = dostepne;
            groupBoxKopiaZapasowa.Enabled = dostepne;
            groupBoxDoTestowania.Enabled = dostepne;
            buttonPrzywrocUst.Enabled = dostepne;
            buttonZapiszUst.Enabled = dostepne;
            eksportujToolStripMenuItem.Enabled = dostepne;
        }

        // dioda zielona: czytnik podłączony
        private void diodaZielona()
        {
            // The colour is remembered in kolor so diodaKolorowa can restore it after the service
            // group is hidden again.
            kolor = Color.LimeGreen;
            panelDioda.BackColor = kolor;
            // The firmware label shows the dotless version, for example v16.
            labelFW.Text = firmware;
        }

        // Ctrl+Alt+Shift+K: grupa serwisowa i dioda w innym kolorze; ponownie: ukrycie grupy
        private void diodaKolorowa()
        {
            // Each call flips the state, so a second call hides the group and restores the
            // remembered LED colour.
            widocznaGrupaSerwisowa = !widocznaGrupaSerwisowa;
            groupBoxDoTestowania.Visible = widocznaGrupaSerwisowa;
            if (widocznaGrupaSerwisowa)
                panelDioda.BackColor = Color.Orange;
            else
                panelDioda.BackColor = kolor;
        }

        // bieżący czas unixowy (szesnastkowo) do identUnixowy, jego data do labelDataZczasuUnix
        private void pobieranieDatyUnixZsystemu()
        {
            DateTimeOffset teraz = DateTimeOffset.Now;
            // Seconds are written as at least 8 hex digits, for example 255 s gives 000000FF. This
            // matches the 8-character identifier sent with nu.
            identUnixowy = teraz.ToUnixTimeSeconds().ToString("X8");
            labelDataZczasuUnix.Text = teraz.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void odswiezanieInterfejsu()
        {
            this.Refresh();
        }

        // pasek postępu w czasie usuwania wszystkich kart
        private void timerProgressBar_Tick(object sender, EventArgs e)
        {
            // The bar advances only while cards are being deleted. Once the flag clears, the next
            // tick stops the timer and resets the bar.
            if (usuwanieKart)
            {
                // Integer division: a step of 10 with a divisor of 4 adds 2 per tick.
                progressBar1.Increment(progressBar1.Step / dzielnikInterwaluProgressBar);
            }
            else
            {
                timerProgressBar.Stop();
                progressBar1.Value = 0;
            }
        }

        private void czyszczenieLokalKomentGrida()
        {
            // The handler is detached so clearing cells does not look like user edits.
            dataGridView.CellValueChanged -= dataGridView_CellValueChanged;
            for (int i = 0; i < liczbaWierszyPotwierdzona; i++)
            {
                dataGridView.Rows[i].Cells[1].Value = null;
                dataGridView.Rows[i].Cells[3].Value = null;
            }
            dataGridView.CellValueChanged += dataGridView_CellValueChanged;
        }

        // znaki | i ; rozdzielają pola w plikach bazy danych i CSV
        private bool SprawdzeniePoprawnosciPola(string nazwaKolumny, string wartosc, out string blad)
        {
            blad = string.Empty;
            // Only the location and comment columns are checked, because they are the fields
            // written into the pipe-separated lines of the data file.
            if ((nazwaKolumny == "ColumnLokalizacja" || nazwaKolumny == "ColumnKomentarz") && (wartosc.Contains("|") || wartosc.Contains(";")))
            {
                if (jezyk == "PL") blad = "Znaki | oraz ; są niedozwolone";
                if (jezyk == "EN") blad = "The characters | and ; are not allowed";
                return false;
            }
            else
                return true;
        }

        private bool SprawdzPoleIdentCzytnika()
        {
            // A blank identifier also makes the .dat file name blank, so actions that use the file
            // are stopped here.
            if (textBoxIdentCzytnika.Text.Trim() != "")
            {
                return true;
            }
            else
            {
                if (jezyk == "PL") MsgBox.Show("Nie nadano identyfikatora czytnika", "Czytnik ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (jezyk == "EN") MsgBox.Show("Reader ID is not specified", "RFID Reader ALROLIO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void labelWyborPortu_Click(object sender, EventArgs e)
        {

        }
    }
}
