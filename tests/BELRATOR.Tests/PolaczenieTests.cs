using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BELRATOR.Tests
{
    [Collection("BELRATOR")]
    public class PolaczenieTests
    {
        [Theory]
        [InlineData(400)]
        [InlineData(800)]
        [InlineData(1600)]
        public void Polaczenie_GridKartyIdentOpcje_LokalizacjeZbazyWracaja(int pojemnosc)
        {
            string ident = "BRAMA" + pojemnosc;
            // Removes any database left for this ident in the program folder, so the second window
            // below sees only what this run saved.
            File.Delete(Path.Combine(Application.StartupPath, ident + ".dat"));
            using (var czytnik = new Czytnik("--pojemnosc " + pojemnosc + " --ident " + ident + " --master 999 --pamiec 111,222"))
            {
                using (var okno = new Okno())
                {
                    okno.Polacz(czytnik.Port);
                    // Row 0 holds the master card (999), the next rows hold the cards from memory
                    // in order, and one row follows each slot, so 400 gives 401 rows.
                    Assert.Equal(pojemnosc + 1, okno.Grid.Rows.Count);
                    Assert.Equal("999", okno.Komorka(0, 2));
                    Assert.Equal("111", okno.Komorka(1, 2));
                    Assert.Equal("222", okno.Komorka(2, 2));
                    // Slot 3 has no card, so its cell is empty.
                    Assert.Equal("", okno.Komorka(3, 2));
                    Assert.Equal(ident, okno.Pole<TextBox>("textBoxIdentCzytnika").Text);
                    Assert.True(okno.Pole<RadioButton>("radioButtonMonostabilny").Checked);
                    Assert.Equal("3", okno.Pole<TextBox>("textBoxUstawianieCzasu").Text);
                    Assert.True(okno.Pole<CheckBox>("checkBoxBrzeczyk").Checked);
                    Assert.False(okno.Pole<CheckBox>("checkBoxKartaMaster").Checked);
                    Assert.Equal("v16", okno.Pole<Label>("labelFW").Text);
                    Assert.Equal(Color.LimeGreen, okno.Pole<Panel>("panelDioda").BackColor);
                    Assert.True(okno.Pole<Button>("buttonDodajKarte").Enabled);

                    // Column 1 holds the name and column 3 the description of the card in row 2.
                    okno.Grid.Rows[2].Cells[1].Value = "Brama wjazdowa";
                    okno.Grid.Rows[2].Cells[3].Value = "pilot";
                    okno.Kliknij("buttonAktualizacjaDanych");
                    Assert.Equal("Dane zostały zaktualizowane.", okno.Status);
                }
                using (var okno = new Okno())
                {
                    okno.Polacz(czytnik.Port);
                    Assert.Equal("Brama wjazdowa", okno.Komorka(2, 1));
                    Assert.Equal("pilot", okno.Komorka(2, 3));
                    Assert.Empty(okno.Komunikaty);
                }
            }
        }

        [Fact]
        public void PortBezOdpowiedzi_NieZnalezionoCzytnika_PolaZablokowane()
        {
            using (var czytnik = new Czytnik())
            using (var okno = new Okno())
            {
                czytnik.Sygnal("STOP");
                okno.Polacz(czytnik.Port);
                czytnik.Sygnal("CONT");
                Assert.Equal(new[] { "Nie znaleziono czytnika." }, okno.Komunikaty);
                Assert.False(okno.Pole<Button>("buttonDodajKarte").Enabled);
                Assert.Equal(Color.LightGray, okno.Pole<Panel>("panelDioda").BackColor);
            }
            // a reader that answers all but the card list: not connected either
            using (var czytnik = new Czytnik("--bez-odpowiedzi er"))
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                Assert.Equal(new[] { "Nie znaleziono czytnika." }, okno.Komunikaty);
                Assert.Equal(Color.LightGray, okno.Pole<Panel>("panelDioda").BackColor);
                // After the failed connection the port list stays enabled.
                Assert.True(okno.Pole<ComboBox>("comboBoxWyborPortu").Enabled);
            }
        }

        [Fact]
        public void CzytnikV14_BezOdpowiedziVe_Laczy()
        {
            using (var czytnik = new Czytnik("--firmware v1.4 --pamiec 5"))
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                Assert.Equal("5", okno.Komorka(1, 2));
                // The firmware label shows the version without its dot, so v1.4 becomes v14.
                Assert.Equal("v14", okno.Pole<Label>("labelFW").Text);
                Assert.True(okno.Pole<Button>("buttonDodajKarte").Enabled);
            }
        }

        [Fact]
        public void Odlaczenie_DiodaSzaraPolaZablokowane_PoPodlaczeniuLaczySam()
        {
            using (var czytnik = new Czytnik("--pamiec 7"))
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                Panel dioda = okno.Pole<Panel>("panelDioda");
                Button dodaj = okno.Pole<Button>("buttonDodajKarte");

                czytnik.Stop();
                Assert.True(Okno.Czekaj(() => !dodaj.Enabled, 5));
                Assert.Equal(Color.LightGray, dioda.BackColor);
                Assert.Equal("Czytnik został odłączony.", okno.Status);

                czytnik.Start();
                Assert.True(Okno.Czekaj(() => dodaj.Enabled, 10));
                Assert.Equal(Color.LimeGreen, dioda.BackColor);
                Assert.Equal("7", okno.Komorka(1, 2));

                // modified data, then unplugged: the port list asks whether to update them
                okno.Grid.Rows[1].Cells[1].Value = "Hala";
                czytnik.Stop();
                Assert.True(Okno.Czekaj(() => !dodaj.Enabled, 5));
                // The window asks its question, the recorded answer is No, and Komunikaty must
                // then hold only that question.
                okno.Odpowiedz = DialogResult.No;
                okno.Wywolaj("comboBoxWyborPortu_Click", okno.Pole<ComboBox>("comboBoxWyborPortu"), EventArgs.Empty);
                Assert.Equal(new[] { "Dane zostały zmodyfikowane. Czy chcesz je zaktualizować?" }, okno.Komunikaty);
            }
        }
    }
}
