// Stand-in for the program's FTP hosts (log upload with FtpWebRequest, ftp:// downloads with WebClient):
// a minimal passive-mode FTP server on 127.0.0.1 whose root is <dataFolder>/ftp/. Any user and password
// are accepted; commands: USER PASS SYST FEAT OPTS TYPE PWD CWD CDUP MKD PASV EPSV SIZE STOR RETR LIST NLST DELE NOOP QUIT.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandIn
{
    /// <summary>
    /// Runs a loopback FTP server: Run accepts control connections forever and gives each one a
    /// background thread running Sesja. Each session keeps its own working directory and at most
    /// one passive data listener, opened by PASV or EPSV. STOR, RETR, LIST and NLST need that
    /// listener and close it when they finish, so every transfer needs a fresh PASV. Mapuj turns
    /// each FTP path into a local path, giving null for anything outside Root.
    /// </summary>
    public class Ftp
    {
        readonly string Root;
        readonly TcpListener Listener;

        public Ftp(string root, int port)
        {
            Root = Path.GetFullPath(root);
            Listener = new TcpListener(IPAddress.Loopback, port);
            Listener.Start();
        }

        public void Run()
        {
            while (true)
            {
                TcpClient klient = Listener.AcceptTcpClient();
                new Thread(() => Sesja(klient)) { IsBackground = true }.Start();
            }
        }

        void Sesja(TcpClient klient)
        {
            string cwd = "/";
            TcpListener pasywny = null;
            try
            {
                using (klient)
                using (NetworkStream ns = klient.GetStream())
                {
                    var czytaj = new StreamReader(ns, Encoding.UTF8);
                    var pisz = new StreamWriter(ns, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                    pisz.WriteLine("220 StandIn FTP ready");
                    string linia;
                    while ((linia = czytaj.ReadLine()) != null)
                    {
                        string[] cz = linia.Split(new[] { ' ' }, 2);
                        string cmd = cz[0].ToUpperInvariant(), arg = cz.Length > 1 ? cz[1] : "";
                        Program.Log("FTP " + (cmd == "PASS" ? "PASS ***" : linia));
                        string sciezka = Mapuj(cwd, arg);
                        switch (cmd)
                        {
                            case "USER": pisz.WriteLine("331 Password required"); break;
                            case "PASS": pisz.WriteLine("230 Logged in"); break;
                            case "SYST": pisz.WriteLine("215 UNIX Type: L8"); break;
                            case "FEAT": pisz.WriteLine("211-Features:\r\n SIZE\r\n EPSV\r\n PASV\r\n UTF8\r\n211 End"); break;
                            case "OPTS": pisz.WriteLine("200 OK"); break;
                            // The TYPE argument is ignored, so files always go byte for byte; a
                            // standard FTP server in ASCII type (TYPE A) converts line ends to
                            // CRLF instead.
                            case "TYPE": pisz.WriteLine("200 Type set"); break;
                            case "NOOP": pisz.WriteLine("200 OK"); break;
                            case "PWD": pisz.WriteLine("257 \"" + cwd + "\" is the current directory"); break;
                            case "CWD":
                            case "CDUP":
                                if (cmd == "CDUP") sciezka = Mapuj(cwd, "..");
                                if (sciezka != null && Directory.Exists(sciezka))
                                {
                                    cwd = "/" + sciezka.Substring(Root.Length).Replace('\\', '/').Trim('/');
                                    pisz.WriteLine("250 Directory changed to " + cwd);
                                }
                                else pisz.WriteLine("550 No such directory");
                                break;
                            case "MKD":
                                if (sciezka == null) { pisz.WriteLine("550 Not allowed"); break; }
                                Directory.CreateDirectory(sciezka);
                                pisz.WriteLine("257 \"" + arg + "\" created");
                                break;
                            case "SIZE":
                                if (sciezka != null && File.Exists(sciezka)) pisz.WriteLine("213 " + new FileInfo(sciezka).Length);
                                else pisz.WriteLine("550 No such file");
                                break;
                            case "DELE":
                                if (sciezka != null && File.Exists(sciezka)) { File.Delete(sciezka); pisz.WriteLine("250 Deleted"); }
                                else pisz.WriteLine("550 No such file");
                                break;
                            case "PASV":
                            case "EPSV":
                                pasywny?.Stop();
                                pasywny = new TcpListener(IPAddress.Loopback, 0);
                                pasywny.Start();
                                int port = ((IPEndPoint)pasywny.LocalEndpoint).Port;
                                pisz.WriteLine(cmd == "PASV" ? "227 Entering Passive Mode (127,0,0,1," + (port / 256) + "," + (port % 256) + ")"
                                                             : "229 Entering Extended Passive Mode (|||" + port + "|)");
                                break;
                            case "STOR":
                            case "RETR":
                            case "LIST":
                            case "NLST":
                                if (pasywny == null) { pisz.WriteLine("425 Use PASV first"); break; }
                                if (cmd == "LIST" || cmd == "NLST") sciezka = Mapuj(cwd, arg.StartsWith("-") ? "" : arg);
                                if (sciezka == null || (cmd == "RETR" && !File.Exists(sciezka)) || (cmd.EndsWith("ST") && !Directory.Exists(sciezka))
                                    || (cmd == "STOR" && !Directory.Exists(Path.GetDirectoryName(sciezka))))
                                {
                                    pisz.WriteLine("550 No such file or directory");
                                    pasywny.Stop(); pasywny = null;
                                    break;
                                }
                                pisz.WriteLine("150 Opening data connection");
                                using (TcpClient dane = pasywny.AcceptTcpClient())
                                using (NetworkStream ds = dane.GetStream())
                                {
                                    if (cmd == "STOR")
                                        using (FileStream fs = File.Create(sciezka)) ds.CopyTo(fs);
                                    else if (cmd == "RETR")
                                        using (FileStream fs = File.OpenRead(sciezka)) fs.CopyTo(ds);
                                    else
                                    {
                                        var wpisy = new DirectoryInfo(sciezka).GetFileSystemInfos().OrderBy(f => f.Name).Select(f => cmd == "NLST" ? f.Name
                                            : (f is DirectoryInfo ? "drwxr-xr-x 1 ftp ftp " + 0 : "-rw-r--r-- 1 ftp ftp " + ((FileInfo)f).Length)
                                              + f.LastWriteTime.ToString(" MMM dd HH:mm ", System.Globalization.CultureInfo.InvariantCulture) + f.Name);
                                        byte[] b = Encoding.UTF8.GetBytes(string.Concat(wpisy.Select(w => w + "\r\n")));
                                        ds.Write(b, 0, b.Length);
                                    }
                                }
                                pasywny.Stop(); pasywny = null;
                                pisz.WriteLine("226 Transfer complete");
                                break;
                            case "QUIT": pisz.WriteLine("221 Bye"); return;
                            default: pisz.WriteLine("502 Command not implemented"); break;
                        }
                    }
                }
            }
            catch (Exception ex) { Program.Log("FTP error " + ex.Message); }
            finally { pasywny?.Stop(); }
        }

        // FTP path (absolute or relative to cwd) -> local path under Root, or null if it leaves Root.
        string Mapuj(string cwd, string arg)
        {
            string wzgledna = arg.StartsWith("/") ? arg : cwd.TrimEnd('/') + "/" + arg;
            string pelna = Path.GetFullPath(Path.Combine(Root, wzgledna.TrimStart('/')));
            return pelna == Root || pelna.StartsWith(Root + Path.DirectorySeparatorChar) ? pelna.TrimEnd(Path.DirectorySeparatorChar) : null;
        }
    }
}
