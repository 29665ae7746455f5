using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PriceChecker;

namespace telnoRen.Tests
{
    /// <summary>Reaching into the program's windows from tests.</summary>
    static class Okna
    {
        public static T Pole<T>(object obiekt, string nazwa)
        {
            for (Type t = obiekt.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (f != null)
                    return (T)f.GetValue(obiekt);
            }
            return default(T);
        }

        public static object Wywolaj(object obiekt, string metoda, params object[] argumenty)
        {
            return obiekt.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(obiekt, argumenty);
        }

        /// <summary>Calls a click handler with no sender.</summary>
        public static void Kliknij(object obiekt, string handler)
        {
            Wywolaj(obiekt, handler, null, EventArgs.Empty);
        }

        /// <summary>The control of that name anywhere in the window.</summary>
        public static Control Kontrolka(Control okno, string nazwa)
        {
            return okno.Controls.Find(nazwa, true).Single();
        }

        public static void Czekaj(Func<bool> warunek)
        {
            for (int i = 0; i < 200 && !warunek(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Pages of a print document drawn by its own print code onto a bitmap (without a printer Mono
        /// draws no preview).
        /// </summary>
        public static int StronyDokumentu(System.Drawing.Printing.PrintDocument pd)
        {
            int strony = 0;
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(850, 1100))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b))
            {
                Wywolaj(pd, "OnBeginPrint", new System.Drawing.Printing.PrintEventArgs());
                System.Drawing.Printing.PrintPageEventArgs e;
                do
                {
                    e = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(50, 50, 750, 1000), new System.Drawing.Rectangle(0, 0, 850, 1100), pd.DefaultPageSettings);
                    Wywolaj(pd, "OnPrintPage", e);
                    strony++;
                } while (e.HasMorePages);
            }
            return strony;
        }

        /// <summary>
        /// Runs akcja while Dialogi answers the modal windows it opens; returns the MessageBox2 texts.
        /// </summary>
        public static List<string> Odpowiadaj(Action akcja, Action<Form> obsluga = null)
        {
            using (Dialogi dialogi = new Dialogi())
            {
                dialogi.Obsluga = obsluga;
                akcja();
                return dialogi.Komunikaty;
            }
        }
    }

    /// <summary>
    /// While it lives, a timer answers the program's modal windows: MessageBox2 with "TAK" or "OK" (its text
    /// is kept in Komunikaty), Mono's file dialog with the next path of Pliki (cancelled when none is left),
    /// any other window (also Mono's print dialog) is handed to Obsluga.
    /// </summary>
    sealed class Dialogi : IDisposable
    {
        public readonly List<string> Komunikaty = new List<string>();
        public readonly Queue<string> Pliki = new Queue<string>();
        public Action<Form> Obsluga;
        /// <summary>A MessageBox2 whose text holds this is closed without a button, as with the title bar's X.</summary>
        public string Zamknij;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

        public Dialogi()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !f.Modal || f.Tag as string == "obsłużone")
                        continue;
                    f.Tag = "obsłużone";
                    if (f is MessageBox2)
                    {
                        Komunikaty.Add(f.Controls.OfType<Label>().First().Text);
                        if (Zamknij != null && Komunikaty.Last().Contains(Zamknij))
                            f.Close();
                        else
                            f.Controls.OfType<Button>().First(b => b.Visible && (b.Text == "TAK" || b.Text == "OK")).PerformClick();
                    }
                    else if (f.GetType().Name == "DialogForm" && Okna.Pole<object>(f, "owner") is FileDialog)
                    {
                        object dialog = Okna.Pole<object>(f, "owner");
                        if (Pliki.Count == 0)
                            Okna.Pole<Button>(dialog, "cancelButton").PerformClick();
                        else
                        {
                            Okna.Pole<ComboBox>(dialog, "fileNameComboBox").Text = Pliki.Dequeue();
                            Okna.Pole<Button>(dialog, "openSaveButton").PerformClick();
                        }
                    }
                    else if (Obsluga != null)
                        Obsluga(f);
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
