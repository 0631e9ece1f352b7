using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BELRATOR.Tests
{
    // one collection: the tests run one after another, as the windows and stand-ins need
    [CollectionDefinition("BELRATOR")]
    public class KolekcjaTestow : ICollectionFixture<PlikiProgramu>
    {
    }

    /// <summary>
    /// The program keeps its databases in its own folder (and Backup beside it): what the tests add there goes at the end.
    /// </summary>
    public sealed class PlikiProgramu : IDisposable
    {
        /// <summary>
        /// The program folder and its parent, where the backup folder is created.
        /// </summary>
        static readonly string[] Katalogi = { Application.StartupPath, Path.GetDirectoryName(Application.StartupPath) };
        readonly List<string> przed = new List<string>();

        public PlikiProgramu()
        {
            // Snapshot taken once for the whole collection. Dispose removes only entries that
            // appeared after it.
            foreach (string katalog in Katalogi) przed.AddRange(Directory.GetFileSystemEntries(katalog));
        }

        public void Dispose()
        {
            foreach (string katalog in Katalogi)
                foreach (string wpis in Directory.GetFileSystemEntries(katalog))
                    if (!przed.Contains(wpis))
                    {
                        if (Directory.Exists(wpis)) Directory.Delete(wpis, true);
                        else File.Delete(wpis);
                    }
        }
    }

    /// <summary>
    /// The reader stand-in (stubs/czytnik_alrolio.py) on a port of the test's own.
    /// </summary>
    public sealed class Czytnik : IDisposable
    {
        /// <summary>
        /// Static and only ever incremented: each reader gets a new port (ttyUSB40, ttyUSB41, …),
        /// so a port is never reused within a run.
        /// </summary>
        static int nastepnyNumer = 40;
        public readonly string Port = "/dev/ttyUSB" + nastepnyNumer++;
        readonly string argumenty;
        Process proces;

        public Czytnik(string argumenty = "")
        {
            this.argumenty = argumenty;
            Start();
        }

        public static string Katalog(string nazwa)
        {
            string katalog = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the output folder until it finds one containing stubs. TrimEnd is
            // needed because BaseDirectory ends in '/', and GetDirectoryName would only strip that
            // slash.
            while (!Directory.Exists(Path.Combine(katalog, "stubs")))
                katalog = Path.GetDirectoryName(katalog.TrimEnd('/'));
            return Path.Combine(katalog, nazwa);
        }

        // plugging the reader in
        public void Start()
        {
            var info = new ProcessStartInfo("python3", Katalog("stubs/czytnik_alrolio.py") + " --port " + Port + " " + argumenty)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            proces = Process.Start(info);
            // Blocks until the script's first output line, so the port exists before the test
            // opens it.
            Assert.Contains("ready", proces.StandardOutput.ReadLine());
        }

        // unplugging the reader: the stand-in removes its port
        public void Stop()
        {
            Sygnal("TERM");
            proces.WaitForExit();
        }

        public void Sygnal(string nazwa)
        {
            // kill takes the signal by name. Waiting for kill to finish means the signal has been
            // sent before the test goes on.
            Process.Start("kill", "-" + nazwa + " " + proces.Id).WaitForExit();
        }

        public void Dispose()
        {
            // A reader already stopped by the test is not signalled again.
            if (!proces.HasExited) Stop();
        }
    }

    /// <summary>
    /// The program's main window, shown, with its messages answered and recorded.
    /// </summary>
    public sealed class Okno : IDisposable
    {
        const BindingFlags Wszystkie = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly GlowneOkno Forma;
        public readonly List<string> Komunikaty = new List<string>();
        public DialogResult Odpowiedz = DialogResult.Yes;

        static Okno()
        {
            // no sound card here: the beep of a refused key goes to ALSA's null device
            string alsa = Path.Combine(Path.GetTempPath(), "belrator-alsa-null.conf");
            // The default PCM device is ALSA's null device.
            File.WriteAllText(alsa, "pcm.!default { type null }\nctl.!default { type hw card 0 }\n");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", alsa);
        }

        public Okno()
        {
            // The hook is static, so messages go to the most recently created Okno. Odpowiedz is
            // read at each call, so changing it later changes the next answer.
            MsgBox.Okno = (tekst, tytul, przyciski, ikona) => { Komunikaty.Add(tekst); return Odpowiedz; };
            Forma = new GlowneOkno();
            Forma.Show();
            // Lets the shown form process its queued messages before the test reads its controls.
            Application.DoEvents();
        }

        public T Pole<T>(string nazwa)
        {
            return (T)typeof(GlowneOkno).GetField(nazwa, Wszystkie).GetValue(Forma);
        }

        public object Wywolaj(string nazwa, params object[] argumenty)
        {
            return typeof(GlowneOkno).GetMethod(nazwa, Wszystkie).Invoke(Forma, argumenty);
        }

        public DataGridView Grid { get { return Pole<DataGridView>("dataGridView"); } }

        public string Status { get { return Pole<ToolStripStatusLabel>("toolStripStatusLabel1").Text; } }

        public string Komorka(int wiersz, int kolumna)
        {
            // Convert.ToString turns a null cell into "", which is what the tests compare empty
            // cells with.
            return Convert.ToString(Grid.Rows[wiersz].Cells[kolumna].Value);
        }

        // a click as the user makes it: on the button's tab, only when the button is usable
        public void Kliknij(string przycisk)
        {
            Button b = Pole<Button>(przycisk);
            // Selects every enclosing tab. Button.PerformClick does nothing unless the button can
            // be selected, which needs it visible and enabled.
            for (Control c = b.Parent; c != null; c = c.Parent)
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            Application.DoEvents();
            b.PerformClick();
        }

        // click on the port list, then choose the port
        public void Polacz(string port)
        {
            ComboBox lista = Pole<ComboBox>("comboBoxWyborPortu");
            Wywolaj("comboBoxWyborPortu_Click", lista, EventArgs.Empty);
            // Filling the list comes from the click handler. Choosing the item then starts the
            // connection. A port missing from the list gives index -1, meaning no selection.
            lista.SelectedIndex = lista.Items.IndexOf(port);
        }

        public void CtrlAltShiftK()
        {
            // ProcessCmdKey is protected. The empty Message is enough because the key combination
            // is passed as the second argument.
            Wywolaj("ProcessCmdKey", new Message(), Keys.Control | Keys.Alt | Keys.Shift | Keys.K);
        }

        // types the path into the next file dialog and confirms it
        public void WybierzPlik(string dialog, string sciezka)
        {
            FileDialog okno = Pole<FileDialog>(dialog);
            // ShowDialog blocks, so this timer fires inside the dialog's modal loop. It uses the
            // private fields of Mono's FileDialog.
            var zegar = new System.Windows.Forms.Timer { Interval = 300 };
            zegar.Tick += (s, e) =>
            {
                zegar.Stop();
                const BindingFlags prywatne = BindingFlags.NonPublic | BindingFlags.Instance;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", prywatne).GetValue(okno)).Text = sciezka;
                ((Button)typeof(FileDialog).GetField("openSaveButton", prywatne).GetValue(okno)).PerformClick();
            };
            zegar.Start();
        }

        // a line of the program's database or archive file
        public static string Dekoduj(string linia)
        {
            return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(linia));
        }

        public static bool Czekaj(Func<bool> warunek, int sekundy)
        {
            DateTime koniec = DateTime.Now.AddSeconds(sekundy);
            while (!warunek() && DateTime.Now < koniec)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checked once more after the loop, so a condition that became true at the deadline
            // still counts.
            return warunek();
        }

        public void Dispose()
        {
            Forma.Dispose();
        }
    }
}
