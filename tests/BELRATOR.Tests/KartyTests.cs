using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BELRATOR.Tests
{
    [Collection("BELRATOR")]
    public class KartyTests
    {
        static string Baza(string ident)
        {
            return Path.Combine(Application.StartupPath, ident + ".dat");
        }

        static string Wiersz(string ident, int numer)
        {
            return Okno.Dekoduj(File.ReadAllLines(Baza(ident))[numer]);
        }

        static string Karty(int od, int ile)
        {
            return string.Join(",", Enumerable.Range(od, ile));
        }

        [Fact]
        public void Aktualizuj_IdentIopcjeWczytniku_LokalizacjeWbazie()
        {
            File.Delete(Baza("HALA"));
            File.Delete(Baza("HALA2"));
            using (var czytnik = new Czytnik())
            {
                using (var okno = new Okno())
                {
                    okno.Polacz(czytnik.Port);
                    okno.Kliknij("buttonAktualizacjaDanych");
                    Assert.Equal(new[] { "Nie nadano identyfikatora czytnika" }, okno.Komunikaty);

                    okno.Pole<TextBox>("textBoxIdentCzytnika").Text = "HALA";
                    okno.Pole<RadioButton>("radioButtonBistabilny").Checked = true;
                    okno.Pole<TextBox>("textBoxUstawianieCzasu").Text = "12";
                    okno.Pole<CheckBox>("checkBoxKartaMaster").Checked = true;
                    okno.Grid.Rows[1].Cells[1].Value = "Magazyn";
                    okno.Kliknij("buttonAktualizacjaDanych");
                    Assert.Equal("Dane zostały zaktualizowane.", okno.Status);
                    Assert.StartsWith("1|Magazyn|", Wiersz("HALA", 1));
                }
                using (var okno = new Okno())
                {
                    okno.Polacz(czytnik.Port);
                    Assert.Equal("HALA", okno.Pole<TextBox>("textBoxIdentCzytnika").Text);
                    Assert.True(okno.Pole<RadioButton>("radioButtonBistabilny").Checked);
                    Assert.Equal("12", okno.Pole<TextBox>("textBoxUstawianieCzasu").Text);
                    Assert.True(okno.Pole<CheckBox>("checkBoxKartaMaster").Checked);
                    Assert.Equal("Magazyn", okno.Komorka(1, 1));

                    okno.Pole<TextBox>("textBoxIdentCzytnika").Text = "HALA2";
                    okno.Kliknij("buttonAktualizacjaDanych");
                    Assert.True(File.Exists(Baza("HALA2")));

                    // back to an ident whose database exists: asked, answered No, nothing written
                    okno.Odpowiedz = DialogResult.No;
                    okno.Pole<TextBox>("textBoxIdentCzytnika").Text = "HALA";
                    okno.Kliknij("buttonAktualizacjaDanych");
                    Assert.StartsWith("Baza danych czytnika o podanej nazwie istnieje.", okno.Komunikaty.Last());
                    Assert.Equal("Nie zaktualizowano. Spróbuj ponownie.", okno.Status);
                }
                using (var okno = new Okno())
                {
                    okno.Polacz(czytnik.Port);
                    Assert.Equal("HALA2", okno.Pole<TextBox>("textBoxIdentCzytnika").Text);
                }
            }
        }

        [Fact]
        public void DodajKarte_Dodana_JuzNaLiscie_CzasMinal_PamiecPelna()
        {
            File.Delete(Baza("KARTY"));
            using (var czytnik = new Czytnik("--ident KARTY --przyloz 555,555"))
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                okno.Kliknij("buttonDodajKarte");
                Assert.Equal("Karta została dodana", okno.Status);
                Assert.Equal("555", okno.Komorka(1, 2));
                Assert.Equal("1||555||1", Wiersz("KARTY", 1));

                okno.Kliknij("buttonDodajKarte");
                Assert.Equal("Karta jest już na liście", okno.Status);
                okno.Kliknij("buttonDodajKarte");
                Assert.Equal("Upłynął czas oczekiwania", okno.Status);
            }
            using (var czytnik = new Czytnik("--ident KARTY --przyloz 777 --pamiec " + Karty(1, 400)))
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                okno.Kliknij("buttonDodajKarte");
                Assert.Equal("Pamięć czytnika jest pełna", okno.Status);
            }
        }

        [Fact]
        public void UsunKarte_ZaznaczoneWierszePuste_BezZaznaczeniaKomunikat()
        {
            using (var czytnik = new Czytnik("--ident USUN --pamiec " + Karty(1, 400)))
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                okno.Grid.ClearSelection();
                okno.Kliknij("buttonUsunKarte");
                Assert.Equal("Nie zaznaczono kart do usunięcia", okno.Komunikaty.Last());

                okno.Grid.Rows[1].Cells[1].Value = "Biuro";
                okno.Grid.Rows[1].Selected = true;
                okno.Grid.Rows[2].Selected = true;
                okno.Kliknij("buttonUsunKarte");
                Assert.Equal("Usunięto wybrane karty z pamięci czytnika.", okno.Status);
                Assert.Equal("", okno.Komorka(1, 2));
                Assert.Equal("", okno.Komorka(1, 1));
                Assert.Equal("", okno.Komorka(2, 2));
                Assert.Equal("3", okno.Komorka(3, 2));

                // a row chosen earlier is not removed again in place of the one chosen now
                foreach (int wiersz in new[] { 300, 350 })
                {
                    okno.Grid.ClearSelection();
                    okno.Grid.Rows[wiersz].Selected = true;
                    okno.Kliknij("buttonUsunKarte");
                    Assert.Equal("", okno.Komorka(wiersz, 2));
                }
            }
        }

        [Fact]
        public void UsunWszystkieKarty_WierszePuste_LokalizacjeWyczyszczone_PasekPostepu()
        {
            using (var czytnik = new Czytnik("--ident WSZYSTKIE --pamiec 1,2,3"))
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                okno.Grid.Rows[2].Cells[1].Value = "Hala";
                okno.Kliknij("buttonUsuwanieKart");
                Assert.Equal("Wszystkie karty zostały usunięte.", okno.Status);
                Assert.True(okno.Pole<ProgressBar>("progressBar1").Value > 0);
                for (int i = 0; i < 401; i++)
                    Assert.Equal("", okno.Komorka(i, 2));
                Assert.Equal("", okno.Komorka(2, 1));
                Assert.Equal("2||4294967295||2", Wiersz("WSZYSTKIE", 2));
            }
        }

        [Fact]
        public void PrzywrocUstawienia_OpcjeDomyslneWoknie()
        {
            using (var czytnik = new Czytnik("--ident DOMYSLNE"))
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                okno.Pole<RadioButton>("radioButtonBistabilny").Checked = true;
                okno.Pole<CheckBox>("checkBoxBrzeczyk").Checked = false;
                okno.Kliknij("buttonAktualizacjaDanych");

                okno.Kliknij("buttonPrzywrocUst");
                Assert.Equal("Ustawienia fabryczne zostały przywrócone.", okno.Komunikaty.Last());
                Assert.True(okno.Pole<RadioButton>("radioButtonMonostabilny").Checked);
                Assert.True(okno.Pole<CheckBox>("checkBoxBrzeczyk").Checked);
                Assert.Equal("3", okno.Pole<TextBox>("textBoxUstawianieCzasu").Text);
            }
        }

        [Fact]
        public void UstawieniaFabryczne_SerwisIwelbelio_KartyUsunieteIdentPusty()
        {
            using (var czytnik = new Czytnik("--ident FABRYKA --pamiec 1,2"))
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                okno.Pole<CheckBox>("checkBoxKartaMaster").Checked = true;
                okno.Kliknij("buttonAktualizacjaDanych");
                okno.CtrlAltShiftK();
                okno.Kliknij("buttonUstFabryczne");
                Assert.Equal("Ustawienia fabryczne zostały przywrócone", okno.Status);
                Assert.Equal("", okno.Komorka(1, 2));
                Assert.Equal("", okno.Pole<TextBox>("textBoxIdentCzytnika").Text);
                Assert.False(okno.Pole<CheckBox>("checkBoxKartaMaster").Checked);

                okno.Grid.Rows[1].Cells[1].Value = "Hala";
                okno.Kliknij("buttonUstFabrWelbelio");
                Assert.Equal("Ustawienia fabryczne zostały przywrócone", okno.Status);
                Assert.Equal("", okno.Komorka(1, 1));
                Assert.True(okno.Pole<RadioButton>("radioButtonBistabilny").Checked);
                Assert.Equal("3", okno.Pole<TextBox>("textBoxUstawianieCzasu").Text);
                Assert.True(okno.Pole<CheckBox>("checkBoxBrzeczyk").Checked);
                Assert.True(okno.Pole<CheckBox>("checkBoxKartaMaster").Checked);
            }
        }

        [Fact]
        public void IdentyfikatorUnixowy_Nadany_Wyczyszczony_NadanyPonownie()
        {
            using (var czytnik = new Czytnik())
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                Label ident = okno.Pole<Label>("labelNadanyIdentyfikator");
                long teraz = DateTimeOffset.Now.ToUnixTimeSeconds();
                Assert.InRange(Convert.ToInt64(ident.Text, 16), teraz - 60, teraz);

                okno.CtrlAltShiftK();
                okno.Kliknij("buttonCzyszczenieIdentUnixowego");
                Assert.Equal("", ident.Text);
                okno.Kliknij("buttonNadajIdentyfikator");
                Assert.Equal(8, ident.Text.Length);
            }
        }

        [Fact]
        public void WypelnianieKartami_KazdyWierszMaKarte()
        {
            using (var czytnik = new Czytnik())
            using (var okno = new Okno())
            {
                okno.Polacz(czytnik.Port);
                okno.CtrlAltShiftK();
                okno.Kliknij("buttonWypelnianieKartami");
                for (int i = 1; i < 401; i++)
                    Assert.Equal(i.ToString(), okno.Komorka(i, 2));
            }
        }
    }
}
