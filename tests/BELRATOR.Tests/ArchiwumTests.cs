using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace BELRATOR.Tests
{
    [Collection("BELRATOR")]
    public class ArchiwumTests
    {
        static readonly string Katalog = Path.Combine(Path.GetTempPath(), "belrator-testy-" + Guid.NewGuid().ToString("N"));

        static string Plik(string nazwa)
        {
            Directory.CreateDirectory(Katalog);
            return Path.Combine(Katalog, nazwa);
        }

        // a reader with cards, master card, locations and changed options, backed up to the file
        static string Archiwum(string nazwa, int pojemnosc, string karty)
        {
            string plik = Plik(nazwa + ".alrolio");
            using (var czytnik = new Czytnik("--pojemnosc " + pojemnosc + " --ident " + nazwa + " --master 999 --pamiec " + karty))
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                okno.Grid.Rows[2].Cells[1].Value = "Hala";
                okno.Grid.Rows[2].Cells[3].Value = "nocna zmiana";
                okno.Pole<CheckBox>("checkBoxKartaMaster").Checked = true;
                okno.Kliknij("buttonAktualizacjaDanych");
                okno.WybierzPlik("saveFileDialog1", plik);
                okno.Kliknij("buttonArchiwizacja");
                Assert.Equal("Archiwizacja zakończona pomyślnie.", okno.Status);
            }
            return plik;
        }

        static Okno Dearchiwizacja(Czytnik czytnik, string plik)
        {
            var okno = new Okno();
            okno.Polacz(czytnik.Port);
            okno.WybierzPlik("openFileDialog1", plik);
            okno.Kliknij("buttonDearchiwizacja");
            return okno;
        }

        [Fact]
        public void Archiwizacja_PlikAlrolioItxt_BezIdentKomunikat()
        {
            using (var czytnik = new Czytnik())
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                okno.Kliknij("buttonArchiwizacja");
                Assert.Equal(new[] { "Nie nadano identyfikatora czytnika" }, okno.Komunikaty);
            }

            string plik = Archiwum("ARCHIWUM", 400, "111,222");
            string[] linie = File.ReadAllLines(plik);
            Assert.Equal(401, linie.Length);
            Assert.Equal("0||999||0|00000303|ARCHIWUM|400", Okno.Dekoduj(linie[0]));
            Assert.Equal("2|Hala|222|nocna zmiana|2", Okno.Dekoduj(linie[2]));
            string[] txt = File.ReadAllLines(Path.ChangeExtension(plik, ".txt"));
            Assert.Equal(402, txt.Length);
            Assert.Equal("2    | 222         | Hala | nocna zmiana", txt[3]);
        }

        [Fact]
        public void Dearchiwizacja_400DoCzytnika400I800_DaneJakWarchiwum()
        {
            string plik = Archiwum("DEARCH400", 400, "111,222");
            foreach (int pojemnosc in new[] { 400, 800 })
            {
                using (var czytnik = new Czytnik("--pojemnosc " + pojemnosc + " --ident INNY --pamiec " + string.Join(",", Enumerable.Range(1, pojemnosc))))
                {
                    using (var okno = Dearchiwizacja(czytnik, plik))
                        Assert.Equal("Dearchiwizacja zakończona pomyślnie.", okno.Status);
                    using (var okno = new Okno())
                    {
                        okno.Polacz(czytnik.Port);
                        Assert.Equal("DEARCH400", okno.Pole<TextBox>("textBoxIdentCzytnika").Text);
                        Assert.True(okno.Pole<CheckBox>("checkBoxKartaMaster").Checked);
                        Assert.Equal("999", okno.Komorka(0, 2));
                        Assert.Equal("222", okno.Komorka(2, 2));
                        Assert.Equal("Hala", okno.Komorka(2, 1));
                        Assert.Equal("nocna zmiana", okno.Komorka(2, 3));
                        for (int i = 3; i <= pojemnosc; i++)
                            Assert.Equal("", okno.Komorka(i, 2));
                    }
                }
            }
        }

        [Fact]
        public void Dearchiwizacja_800DoCzytnika400_OstrzezenieIpierwsze400Kart()
        {
            string plik = Archiwum("DEARCH800", 800, string.Join(",", Enumerable.Range(1, 800)));
            using (var czytnik = new Czytnik())
            using (var okno = Dearchiwizacja(czytnik, plik))
            {
                Assert.Contains("UWAGA! Baza archiwum jest większa niż pojemność czytnika!", okno.Komunikaty[0]);
                Assert.Equal("Dearchiwizacja zakończona pomyślnie.", okno.Status);
                Assert.Equal("400", okno.Komorka(400, 2));
                Assert.Equal("Hala", okno.Komorka(2, 1));
            }
        }

        [Fact]
        public void Dearchiwizacja_FirmwareV15_WymagaV16()
        {
            using (var czytnik = new Czytnik("--firmware v1.5"))
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                okno.Kliknij("buttonDearchiwizacja");
                Assert.Equal(new[] { "Dearchiwizacja wymaga podłączonego czytnika RFID\nz oprogramowaniem v16 lub nowszym." }, okno.Komunikaty);
            }
        }

        [Fact]
        public void EksportCSV_MenuIprzyciskSerwisowy_WierszNaWiersz()
        {
            using (var czytnik = new Czytnik("--pamiec 111"))
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                okno.Grid.Rows[1].Cells[1].Value = "Brama";
                okno.Grid.Rows[1].Cells[3].Value = "pilot";

                okno.WybierzPlik("saveFileDialog1", Plik("menu.csv"));
                okno.Pole<ToolStripMenuItem>("eksportujToolStripMenuItem").PerformClick();
                okno.CtrlAltShiftK();
                okno.WybierzPlik("saveFileDialog1", Plik("serwis.csv"));
                okno.Kliknij("buttonDoCSV");

                foreach (string nazwa in new[] { "menu.csv", "serwis.csv" })
                {
                    string[] linie = File.ReadAllLines(Plik(nazwa), Encoding.UTF8);
                    Assert.Equal(401, linie.Length);
                    Assert.Equal("1;111;Brama;pilot", linie[1]);
                    Assert.Equal("2;;;", linie[2]);
                }
            }
        }
    }
}
