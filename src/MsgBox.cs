using System;
using System.Windows.Forms;

namespace BELRATOR
{
    /// <summary>
    /// Okno komunikatu programu: pokazuje komunikat i zwraca odpowiedź użytkownika
    /// </summary>
    public static class MsgBox
    {
        // okno, które odpowiada na komunikat (w testach zastępowane)
        public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> Okno = MessageBox.Show;

        public static DialogResult Show(string tekst, string tytul, MessageBoxButtons przyciski, MessageBoxIcon ikona)
        {
            return Okno(tekst, tytul, przyciski, ikona);
        }
    }
}
