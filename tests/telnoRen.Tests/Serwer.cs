/*
 * Starts StandIn.exe under mono as a local test server for one test class and points every web and
 * FTP address in Parametry at it. The constructor makes a data folder with a unique name and picks
 * two free loopback ports. It then starts the process with the folder and both ports, and waits
 * for its ready line. Plik places files in that folder for the server to serve, and Log reads
 * files the server wrote there. Dispose stops the process and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Transmisja;
using Xunit;

namespace telnoRen.Tests
{
    /// <summary>
    /// Runs the stand-in server (stubs/StandIn) on free ports over a temporary data folder and points
    /// the program's host settings at it.
    /// </summary>
    public class Serwer : IDisposable
    {
        /// <summary>
        /// Guid format "N" gives 32 hex digits without hyphens, so each fixture instance gets its
        /// own folder.
        /// </summary>
        public string Dane = Path.Combine(Path.GetTempPath(), "standin_" + Guid.NewGuid().ToString("N"));
        public string Www, FtpHost;
        Process proces;

        public Serwer()
        {
            Directory.CreateDirectory(Dane);
            // Each port is free when it is chosen but is released again before StandIn binds it.
            int http = WolnyPort(), ftp = WolnyPort();
            Www = "http://127.0.0.1:" + http;
            FtpHost = "127.0.0.1:" + ftp;
            proces = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandIn.exe") + "\" \"" + Dane + "\" " + http + " " + ftp)
            { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the process prints its first line, so no test sends a request
            // before the server reports that it is ready.
            Assert.StartsWith("StandIn ready", proces.StandardOutput.ReadLine());
            Parametry.AppWWW = Parametry.UpdatesWWW = Parametry.DownloadsWWW = Parametry.FilesWWW = Parametry.AnyDeskWWW = Www;
            Parametry.MeaApiWWW = Parametry.ZalveroWWW = Www + "/api";
            Parametry.FilesFTP = "ftp://" + FtpHost;
        }

        public string Plik(string nazwa, string tresc)
        {
            string sciezka = Path.Combine(Dane, nazwa);
            Directory.CreateDirectory(Path.GetDirectoryName(sciezka));
            File.WriteAllText(sciezka, tresc);
            return sciezka;
        }

        public string Log(string nazwa)
        {
            string sciezka = Path.Combine(Dane, nazwa);
            // A log that was never written reads as "", so Contains assertions fail normally
            // instead of throwing.
            return File.Exists(sciezka) ? File.ReadAllText(sciezka) : "";
        }

        static int WolnyPort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            // Errors are swallowed because the process may have exited already or the folder may
            // still be in use; the wait lasts at most 5 seconds.
            try { proces.Kill(); proces.WaitForExit(5000); } catch { }
            try { Directory.Delete(Dane, true); } catch { }
        }
    }
}
