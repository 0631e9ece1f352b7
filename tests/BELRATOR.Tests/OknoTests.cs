using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BELRATOR.Tests
{
    /// <summary>
    /// Same collection as the other test classes, so these tests never run at the same time as any
    /// other test that opens a window, changes the settings or uses the clipboard.
    /// </summary>
    [Collection("BELRATOR")]
    public class OknoTests
    {
        [Fact]
        public void Start_OknoPoPolsku_PolaZablokowane_DiodaSzara()
        {
            using (var okno = new Okno())
            {
                Assert.Equal("BELRATOR - Czytnik ALROLIO", okno.Forma.Text);
                Assert.Equal("Numer karty", okno.Grid.Columns[2].HeaderText);
                Assert.False(okno.Pole<Button>("buttonDodajKarte").Enabled);
                Assert.False(okno.Pole<TextBox>("textBoxIdentCzytnika").Enabled);
                Assert.False(okno.Pole<GroupBox>("groupBoxUstCzytnika").Enabled);
                // LightGray marks "no reader connected". After a successful connection the same
                // panel turns LimeGreen.
                Assert.Equal(Color.LightGray, okno.Pole<Panel>("panelDioda").BackColor);
            }
        }
    

        // the language as a new start reads it from the user settings
        static object Ustawienia(bool noweWczytanie)
        {
            // The settings class is looked up by name because the test cannot refer to it
            // directly. The nonPublic flag below lets its constructor be called.
            Type ustawienia = typeof(GlowneOkno).Assembly.GetType("BELRATOR.Properties.Settings");
            // A new instance reads the stored settings the way a new start of the program would.
            // Default is the shared instance, already loaded in this process.
            return noweWczytanie ? Activator.CreateInstance(ustawienia, true) : ustawienia.GetProperty("Default").GetValue(null);
        }

        static string JezykZapisany()
        {
            // Reading through a new instance checks that the language was written to the stored
            // settings, not just changed in memory.
            return (string)((SettingsBase)Ustawienia(true))["Jezyk"];
        }

        [Fact]
        public void Jezyk_English_TekstyIkomunikaty_PoRestarcie_PolskiPrzywraca()
        {
            // The language choice outlives the window, so the finally block puts back PL even if
            // an assertion fails. Otherwise every later test would see English texts.
            try
            {
                using (var okno = new Okno())
                {
                    okno.Pole<ToolStripMenuItem>("englishToolStripMenuItem").PerformClick();
                    Assert.Equal("BELRATOR - RFID Reader ALROLIO", okno.Forma.Text);
                    Assert.Equal("Add card", okno.Pole<Button>("buttonDodajKarte").Text);
                    Assert.Equal("Card number", okno.Grid.Columns[2].HeaderText);
                    Assert.Equal("Exit", okno.Pole<ToolStripMenuItem>("zakończToolStripMenuItem").Text);
                    // With no cell selected, paste only shows a message, and it is in the language
                    // just chosen.
                    okno.Pole<ToolStripMenuItem>("wklejToolStripMenuItem").PerformClick();
                    Assert.Equal(new[] { "Please select a cell to paste" }, okno.Komunikaty);
                    Assert.Equal("EN", JezykZapisany());
                }
                using (var okno = new Okno())
                {
                    // Already "Settings" before any click: the new window took English from the
                    // saved settings.
                    Assert.Equal("Settings", okno.Pole<TabPage>("tabOpcje").Text);
                    okno.Pole<ToolStripMenuItem>("polskiToolStripMenuItem").PerformClick();
                    Assert.Equal("Ustawienia", okno.Pole<TabPage>("tabOpcje").Text);
                    Assert.Equal("Dodaj kartę", okno.Pole<Button>("buttonDodajKarte").Text);
                    Assert.Equal("PL", JezykZapisany());
                }
            }
            finally
            {
                var ustawienia = (SettingsBase)Ustawienia(false);
                ustawienia["Jezyk"] = "PL";
                ustawienia.Save();
            }
        }

        [Fact]
        public void GridEdycja_ZnakiOdrzucone_BladPola_WytnijKopiujWklej()
        {
            // Two cards in the reader's memory, shown in grid rows 1 and 2.
            using (var czytnik = new Czytnik("--pamiec 111,222"))
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                DataGridView grid = okno.Grid;
                Assert.Same(okno.Pole<ContextMenuStrip>("contextMenuStrip1"), grid.ContextMenuStrip);

                // The grid indexer takes (column, row), while Komorka takes (row, column). So
                // grid[1, 1] is Komorka(1, 1), and grid[3, 2] is Komorka(2, 3).
                grid.CurrentCell = grid[1, 1];
                grid.BeginEdit(true);
                Control pole = grid.EditingControl;
                foreach (char znak in "|;a")
                {
                    var klawisz = new KeyPressEventArgs(znak);
                    // OnKeyPress is protected, so it is called through reflection to run the
                    // editing control's key handlers. Handled == true means the key was refused:
                    // '|' and ';' are refused, 'a' is accepted.
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pole, new object[] { klawisz });
                    Assert.Equal(znak != 'a', klawisz.Handled);
                }
                // Setting Text directly skips the key filter, so only the check at EndEdit
                // applies.
                pole.Text = "Brama";
                grid.EndEdit();
                Assert.Equal("Brama", okno.Komorka(1, 1));
                Assert.Equal("", grid[1, 1].ErrorText);
                // AntiqueWhite marks a cell changed since the last update.
                Assert.Equal(Color.AntiqueWhite, grid[1, 1].Style.BackColor);

                grid.CurrentCell = grid[3, 2];
                grid.BeginEdit(true);
                // Forbidden characters that bypass the key filter are still caught on EndEdit,
                // which fails and leaves the error text on the cell.
                grid.EditingControl.Text = "Hala|A;B";
                Assert.False(grid.EndEdit());
                Assert.Equal("Znaki | oraz ; są niedozwolone", grid[3, 2].ErrorText);
                // Cancelling drops the refused text, so the cell keeps its earlier empty value.
                grid.CancelEdit();
                Assert.Equal("", okno.Komorka(2, 3));

                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                okno.Pole<ToolStripMenuItem>("kopiujToolStripMenuItem").PerformClick();
                grid.ClearSelection();
                grid.Rows[3].Selected = true;
                okno.Pole<ToolStripMenuItem>("wklejToolStripMenuItem").PerformClick();
                Assert.Equal("Brama", okno.Komorka(3, 1));
                // Cut empties the row's editable cells but keeps column 0, the row number. The
                // clipboard gets the row as tab-separated fields, with column 1 as the second
                // field.
                okno.Pole<ToolStripMenuItem>("wytnijToolStripMenuItem").PerformClick();
                Assert.Equal("", okno.Komorka(3, 1));
                Assert.Equal("3", okno.Komorka(3, 0));
                Assert.Equal("Brama", Clipboard.GetText().Split('\t')[1]);

                // rows copied from a spreadsheet end with CR-LF: the CR stays out of the last cell
                Clipboard.SetText("4\tHala\t\tpilot\r\n5\tBiuro\t\tbrelok\r\n");
                // Two selected rows take the two pasted lines in order.
                grid.ClearSelection();
                grid.Rows[4].Selected = true;
                grid.Rows[5].Selected = true;
                okno.Pole<ToolStripMenuItem>("wklejToolStripMenuItem").PerformClick();
                Assert.Equal("pilot", okno.Komorka(4, 3));
                Assert.Equal("Biuro", okno.Komorka(5, 1));
                Assert.Equal("brelok", okno.Komorka(5, 3));
            }
        }

        [Fact]
        public void PomocOprogramieZakoncz()
        {
            using (var czytnik = new Czytnik())
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                // help.html lies next to the program; Mono opens no document, so the program says there is none
                string pomoc = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help.html");
                // The file must exist, so the message below comes from the failed opening and not
                // from a missing file.
                Assert.True(File.Exists(pomoc), pomoc);
                okno.Pole<ToolStripMenuItem>("pomocToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "Brak pliku pomocy." }, okno.Komunikaty);

                string firmware = null, nazwa = null;
                // The About window is modal: PerformClick returns only after it closes. This
                // UI-thread timer ticks inside the modal loop, reads the window and closes it.
                var zegar = new System.Windows.Forms.Timer { Interval = 200 };
                zegar.Tick += (s, e) =>
                {
                    oProgramie oknoOprogramie = Application.OpenForms.OfType<oProgramie>().FirstOrDefault();
                    if (oknoOprogramie != null)
                    {
                        // Stopped first so the timer stops firing once the window has been closed.
                        zegar.Stop();
                        firmware = oknoOprogramie.labelFirmware.Text;
                        nazwa = oknoOprogramie.Controls[0].Text;
                        oknoOprogramie.Close();
                    }
                };
                zegar.Start();
                okno.Pole<ToolStripMenuItem>("oProgramieToolStripMenuItem").PerformClick();
                // The firmware label is filled only because a reader is connected.
                Assert.Equal("v16", firmware);
                Assert.Equal("BELRATOR 1.0.0\nALROLIO RFID", nazwa);

                okno.Pole<ToolStripMenuItem>("zakończToolStripMenuItem").PerformClick();
                Assert.True(okno.Forma.IsDisposed, "zakończ");
            }
        }

        [Fact]
        public void ZamykanieZezmianami_AnulujZostaje_NieZamyka_TakZapisuje()
        {
            // The database file is named after the reader's identifier. It is deleted first so the
            // "No" case can show that nothing was written.
            string baza = Path.Combine(Application.StartupPath, "ZAMYKANIE.dat");
            File.Delete(baza);
            using (var czytnik = new Czytnik("--ident ZAMYKANIE"))
            {
                using (var okno = new Okno())
                {
                    okno.Polacz(czytnik.Port);
                    okno.Grid.Rows[1].Cells[1].Value = "Portiernia";
                    // Cancel keeps the window open and the port still open.
                    okno.Odpowiedz = DialogResult.Cancel;
                    okno.Pole<ToolStripMenuItem>("zakończToolStripMenuItem").PerformClick();
                    Assert.Equal(new[] { "Czy chcesz zaktualizować dane przed wyjściem?" }, okno.Komunikaty);
                    Assert.False(okno.Forma.IsDisposed);
                    Assert.True(okno.Pole<SerialPort>("serialPort").IsOpen);
                    okno.Odpowiedz = DialogResult.No;
                    okno.Pole<ToolStripMenuItem>("zakończToolStripMenuItem").PerformClick();
                    Assert.True(okno.Forma.IsDisposed);
                    Assert.False(File.Exists(baza));
                }
                // The default answer is Yes here, so closing saves the data and then exits.
                using (var okno = new Okno())
                {
                    okno.Polacz(czytnik.Port);
                    okno.Grid.Rows[1].Cells[1].Value = "Portiernia";
                    okno.Pole<ToolStripMenuItem>("zakończToolStripMenuItem").PerformClick();
                    Assert.True(okno.Forma.IsDisposed);
                    Assert.Equal(new[] { "Czy chcesz zaktualizować dane przed wyjściem?" }, okno.Komunikaty);
                    // Each file line is Base64 of UTF-8 text.
                    Assert.Contains("Portiernia", Okno.Dekoduj(File.ReadAllLines(baza)[1]));
                }
            }
        }

        [Fact]
        public void CtrlAltShiftK_GrupaSerwisowaIdioda_PonownieUkrywa()
        {
            using (var okno = new Okno())
            {
                // The service group lies on the second tab. A control reports Visible as false
                // while its parent is hidden, so that tab must be shown first.
                okno.Pole<TabControl>("tabControl1").SelectedIndex = 1;
                GroupBox serwis = okno.Pole<GroupBox>("groupBoxDoTestowania");
                Panel dioda = okno.Pole<Panel>("panelDioda");
                Assert.False(serwis.Visible);
                // The same shortcut toggles the group. While it is shown, the panel colour changes
                // even without a reader.
                okno.CtrlAltShiftK();
                Assert.True(serwis.Visible);
                Assert.NotEqual(Color.LightGray, dioda.BackColor);
                okno.CtrlAltShiftK();
                Assert.False(serwis.Visible);
                Assert.Equal(Color.LightGray, dioda.BackColor);
            }
        }
    }
}
