/*
 * Starts a Windows Forms updater window. It takes an executable name and a parameter string from
 * the first command-line argument, turns on TLS 1.1 and 1.2 for outgoing connections, and runs a
 * TelnorenUpdater form built from those two values. Exceptions are caught in two layers, first
 * around the form run and then around the whole startup. Each handler appends a record to log.txt
 * next to the executable and shows the message in a message box. The shared StartupPath field must
 * be set before WriteLog can find that folder.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace TelnoRenUpdater
{
    /// <summary>
    /// Static holder for the entry point, the startup sequence and the file logger they share.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Folder of the running executable, which WriteLog uses to build the log path; it is
        /// assigned in OldMain just before the form is created, so it is still null for anything
        /// logged earlier, and the path then becomes "\log.txt".
        /// </summary>
        public static string StartupPath;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Outer safety net for anything that escapes OldMain, for example an exception raised
            // while one of OldMain's own handlers shows its message box.
            try
            {
                OldMain(args);
            }
            catch (ArgumentNullException q)
            {
                // Every catch below does the same two things, so their order only decides which
                // clause matches first. A missing inner exception is logged as an empty string,
                // which makes WriteLog leave out the Operacja line; a missing stack trace is
                // logged as empty text.
                Program.WriteLog(q.InnerException != null ? q.InnerException.Message : "", q.Message, q.StackTrace != null ? q.StackTrace : "");
                MessageBox.Show(q.Message);
            }
            catch (System.DllNotFoundException w)
            {
                Program.WriteLog(w.InnerException != null ? w.InnerException.Message : "", w.Message, w.StackTrace != null ? w.StackTrace : "");
                MessageBox.Show(w.Message);
            }
            catch(System.IndexOutOfRangeException we)
            {
                Program.WriteLog(we.InnerException != null ? we.InnerException.Message : "", we.Message, we.StackTrace != null ? we.StackTrace : "");
                MessageBox.Show(we.Message);
            }
            catch (System.InsufficientMemoryException wer)
            {
                Program.WriteLog(wer.InnerException != null ? wer.InnerException.Message : "", wer.Message, wer.StackTrace != null ? wer.StackTrace : "");
                MessageBox.Show(wer.Message);
            }
            catch (System.InvalidCastException werq)
            {
                Program.WriteLog(werq.InnerException != null ? werq.InnerException.Message : "", werq.Message, werq.StackTrace != null ? werq.StackTrace : "");
                MessageBox.Show(werq.Message);
            }
            catch (System.InvalidOperationException werqq)
            {
                Program.WriteLog(werqq.InnerException != null ? werqq.InnerException.Message : "", werqq.Message, werqq.StackTrace != null ? werqq.StackTrace : "");
                MessageBox.Show(werqq.Message);
            }
            catch (System.InvalidProgramException werqqq)
            {
                Program.WriteLog(werqqq.InnerException != null ? werqqq.InnerException.Message : "", werqqq.Message, werqqq.StackTrace != null ? werqqq.StackTrace : "");
                MessageBox.Show(werqqq.Message);
            }
            catch (System.NullReferenceException werqqqq)
            {
                Program.WriteLog(werqqqq.InnerException != null ? werqqqq.InnerException.Message : "", werqqqq.Message, werqqqq.StackTrace != null ? werqqqq.StackTrace : "");
                MessageBox.Show(werqqqq.Message);
            }
            catch (FileNotFoundException get)
            {
                Program.WriteLog(get.InnerException != null ? get.InnerException.Message : "", get.Message, get.StackTrace != null ? get.StackTrace : "");
                MessageBox.Show(get.Message);
            }
            catch (FormatException gqet)
            {
                Program.WriteLog(gqet.InnerException != null ? gqet.InnerException.Message : "", gqet.Message, gqet.StackTrace != null ? gqet.StackTrace : "");
                MessageBox.Show(gqet.Message);
            }
            catch (IOException et)
            {
                Program.WriteLog(et.InnerException != null ? et.InnerException.Message : "", et.Message, et.StackTrace != null ? et.StackTrace : "");
                MessageBox.Show(et.Message);
            }
            catch (SystemException qet)
            {
                Program.WriteLog(qet.InnerException != null ? qet.InnerException.Message : "", qet.Message, qet.StackTrace != null ? qet.StackTrace : "");
                MessageBox.Show(qet.Message);
            }
            catch (ApplicationException qet)
            {
                Program.WriteLog(qet.InnerException != null ? qet.InnerException.Message : "", qet.Message, qet.StackTrace != null ? qet.StackTrace : "");
                MessageBox.Show(qet.Message);
            }
            catch (Exception ex)
            {
                Program.WriteLog(ex.InnerException != null ? ex.InnerException.Message : "", ex.Message, ex.StackTrace != null ? ex.StackTrace : "");
                MessageBox.Show(ex.Message);
            }
        }

        [STAThread]
        static void OldMain(string[] args)
        {
            // Both values default to empty strings, so the form is still created when the argument
            // is absent or malformed.
            string ExecFile = "";
            string Parameters = "";
            try
            {
                // Expects args[0] in the form "key=exe|params". For "exe=App.exe|-x", splitting on
                // '|' gives "exe=App.exe", and the text after its first '=' gives ExecFile
                // "App.exe". Only the piece between the first and second '=' is kept, so "a=b=c|p"
                // yields "b".
                ExecFile = args[0].Split('|')[0].Split('=')[1];
                // Everything after the first '|' up to the next '|' becomes the parameters, here
                // "-x". With no '|', this index throws after ExecFile has already been set, so
                // Parameters stays empty. With no '=', the previous line throws first and both
                // values stay empty.
                Parameters = args[0].Split('|')[1];
            }
            catch { }
            try
            {
                // Replaces the process-wide protocol set for later ServicePointManager-based HTTPS
                // connections with TLS 1.1 and 1.2 only. Any failure here is ignored and startup
                // goes on with the default protocols.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }
            catch { }
            try
            {
                // Assigned before anything else in this block can fail, so exceptions from the
                // form itself are logged beside the executable.
                StartupPath = Application.StartupPath;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Blocks until the form closes; exceptions that propagate out of the message loop
                // are handled by the catches below.
                Application.Run(new TelnorenUpdater(ExecFile, Parameters));
            }
            catch (ArgumentNullException q)
            {
                // Same log-and-show pattern as in Main; exceptions are grouped by type only so
                // that the first matching clause runs.
                Program.WriteLog(q.InnerException != null ? q.InnerException.Message : "", q.Message, q.StackTrace != null ? q.StackTrace : "");
                MessageBox.Show(q.Message);
            }
            catch (System.DllNotFoundException w)
            {
                Program.WriteLog(w.InnerException != null ? w.InnerException.Message : "", w.Message, w.StackTrace != null ? w.StackTrace : "");
                MessageBox.Show(w.Message);
            }
            catch (System.IndexOutOfRangeException we)
            {
                Program.WriteLog(we.InnerException != null ? we.InnerException.Message : "", we.Message, we.StackTrace != null ? we.StackTrace : "");
                MessageBox.Show(we.Message);
            }
            catch(System.InsufficientMemoryException wer)
            {
                Program.WriteLog(wer.InnerException != null ? wer.InnerException.Message : "", wer.Message, wer.StackTrace != null ? wer.StackTrace : "");
                MessageBox.Show(wer.Message);
            }
            catch (System.InvalidCastException werq)
            {
                Program.WriteLog(werq.InnerException != null ? werq.InnerException.Message : "", werq.Message, werq.StackTrace != null ? werq.StackTrace : "");
                MessageBox.Show(werq.Message);
            }
            catch (System.InvalidOperationException werqq)
            {
                Program.WriteLog(werqq.InnerException != null ? werqq.InnerException.Message : "", werqq.Message, werqq.StackTrace != null ? werqq.StackTrace : "");
                MessageBox.Show(werqq.Message);
            }
            catch (System.InvalidProgramException werqqq)
            {
                Program.WriteLog(werqqq.InnerException != null ? werqqq.InnerException.Message : "", werqqq.Message, werqqq.StackTrace != null ? werqqq.StackTrace : "");
                MessageBox.Show(werqqq.Message);
            }
            catch (System.NullReferenceException werqqqq)
            {
                Program.WriteLog(werqqqq.InnerException != null ? werqqqq.InnerException.Message : "", werqqqq.Message, werqqqq.StackTrace != null ? werqqqq.StackTrace : "");
                MessageBox.Show(werqqqq.Message);
            }
            catch (FileNotFoundException get)
            {
                Program.WriteLog(get.InnerException != null ? get.InnerException.Message : "", get.Message, get.StackTrace != null ? get.StackTrace : "");
                MessageBox.Show(get.Message);
            }
            catch (FormatException gqet)
            {
                Program.WriteLog(gqet.InnerException != null ? gqet.InnerException.Message : "", gqet.Message, gqet.StackTrace != null ? gqet.StackTrace : "");
                MessageBox.Show(gqet.Message);
            }
            catch (IOException et)
            {
                Program.WriteLog(et.InnerException != null ? et.InnerException.Message : "", et.Message, et.StackTrace != null ? et.StackTrace : "");
                MessageBox.Show(et.Message);
            }
            catch (SystemException qet)
            {
                Program.WriteLog(qet.InnerException != null ? qet.InnerException.Message : "", qet.Message, qet.StackTrace != null ? qet.StackTrace : "");
                MessageBox.Show(qet.Message);
            }
            catch (ApplicationException qet)
            {
                Program.WriteLog(qet.InnerException != null ? qet.InnerException.Message : "", qet.Message, qet.StackTrace != null ? qet.StackTrace : "");
                MessageBox.Show(qet.Message);
            }
            catch (Exception ex)
            {
                Program.WriteLog(ex.InnerException != null ? ex.InnerException.Message : "", ex.Message, ex.StackTrace != null ? ex.StackTrace : "");
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Appends one record per call. "operacja" is an optional line, printed only when it is not
        /// an empty string, "komunikat" is the message, and "stacktrace" is printed as given.
        /// </summary>
        public static void WriteLog(string operacja, string komunikat, string stacktrace)
        {
            // Any failure while logging, such as a read-only folder or a locked file, is
            // swallowed, so a logging error never escapes into the catch blocks that call this
            // method.
            try
            {
                // The first call creates log.txt and later calls append to it. Both branches write
                // the same record layout.
                if (!File.Exists(StartupPath + "\\log.txt"))
                {
                    using (StreamWriter sw = File.CreateText(StartupPath + "\\log.txt"))
                    {
                        // The timestamp is local time, formatted with the current culture, so its
                        // format depends on the machine's regional settings.
                        sw.WriteLine("Data: " + DateTime.Now.ToString());
                        // Callers pass "" when the exception has no inner exception, and in that
                        // case the Operacja line is not written.
                        if (operacja != "")
                            sw.WriteLine("Operacja: " + operacja);
                        sw.WriteLine("msg: " + komunikat);
                        sw.WriteLine("stacktrace: " + stacktrace);
                        // A dashed separator and a blank line end each record, so consecutive
                        // records stay visually apart.
                        sw.WriteLine("-----------------------");
                        sw.WriteLine();
                        sw.Close();
                    }
                }
                else
                {
                    // File.AppendText opens the existing file for appending, so earlier records
                    // are kept.
                    using (StreamWriter sw = File.AppendText(StartupPath + "\\log.txt"))
                    {
                        sw.WriteLine("Data: " + DateTime.Now.ToString());
                        if (operacja != "")
                            sw.WriteLine("Operacja: " + operacja);
                        sw.WriteLine("msg: " + komunikat);
                        sw.WriteLine("stacktrace: " + stacktrace);
                        sw.WriteLine("-----------------------");
                        sw.WriteLine();
                        // Flushing and closing happen inside the using block, and disposing the
                        // writer at the end of the block closes it again; the record is on disk
                        // before the caller shows its message box.
                        sw.Flush();
                        sw.Close();
                    }
                }
            }
            catch{ }
        }
    }

}
