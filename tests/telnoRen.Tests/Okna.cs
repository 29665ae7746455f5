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
            Type t = obiekt.GetType();
            while (t.GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null)
                t = t.BaseType;
            return (T)t.GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(obiekt);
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

        public static void Czekaj(Func<bool> warunek)
        {
            for (int i = 0; i < 200 && !warunek(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Runs akcja while a timer answers the modal windows it opens: MessageBox2 with "TAK" or "OK"
        /// (its text is kept), any other window is handed to obsluga. Returns the MessageBox2 texts.
        /// </summary>
        public static List<string> Odpowiadaj(Action akcja, Action<Form> obsluga = null)
        {
            List<string> komunikaty = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !f.Modal || f.Tag as string == "obsłużone")
                        continue;
                    f.Tag = "obsłużone";
                    if (f is MessageBox2)
                    {
                        komunikaty.Add(f.Controls.OfType<Label>().First().Text);
                        f.Controls.OfType<Button>().First(b => b.Visible && (b.Text == "TAK" || b.Text == "OK")).PerformClick();
                    }
                    else if (obsluga != null)
                        obsluga(f);
                }
            };
            timer.Start();
            try
            {
                akcja();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return komunikaty;
        }
    }
}
