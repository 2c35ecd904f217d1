/*
 * Runs Gateway_FTP against a Python FTP server started as a separate process on the loopback
 * address. The server serves a fresh temporary folder to a user with write access. Each test waits
 * for the port to accept connections, then initializes the client with the server's address and
 * credentials. In finally, each test kills the server and deletes the folder, whatever the result.
 * The first test uploads a file into a folder that doesn't exist yet and downloads it back. The
 * second deletes the file on the server after listing it, then checks that the failed download
 * leaves the local file alone.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using EvdaRo.Web;
using Xunit;

namespace Tests.Part004
{
    public class GatewayFtpTests
    {
        [Fact]
        public void FileUploadedIntoANewFolderIsListedAndDownloadedBack()
        {
            // A new GUID-named folder for each run, holding both the server's root and the local
            // side.
            string root = Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"));
            string local = Path.Combine(root, "local");
            Directory.CreateDirectory(Path.Combine(root, "server"));
            Directory.CreateDirectory(local);
            File.WriteAllText(Path.Combine(local, "plant.febprj"), "project");

            // Debian's FTP server on this machine stands in for the gateway's.
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p 2121 -u evva -P secret -w -d " + Path.Combine(root, "server")) { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                // Up to 100 tries 50 ms apart, about five seconds, until the server accepts. If it
                // never does, the loop just ends and the FTP calls that follow fail.
                for (int i = 0; i < 100; i++)
                    try { new TcpClient("127.0.0.1", 2121).Close(); break; } catch (SocketException) { Thread.Sleep(50); }

                var ftp = new Gateway_FTP();
                ftp.Initialize("ftp://127.0.0.1:2121", "evva", "secret");
                // The upload goes into this path under the server root, which starts empty, so the
                // folder has to be created by the upload.
                ftp.Directory = "Projects/Plant/";
                Assert.True(ftp.UploadFile(Path.Combine(local, "plant.febprj")));

                // Single asserts that the listing of that folder holds exactly the uploaded file.
                Gateway_FTP.FileInfo item = ftp.GetListDirectoryDetails().Single();
                Assert.Equal("plant.febprj", item.Name);
                // Downloaded into root, beside the local folder, so the file read back comes from
                // the server and not from the upload source.
                Assert.True(ftp.DownloadFile(root, item));
                Assert.Equal("project", File.ReadAllText(Path.Combine(root, "plant.febprj")));
            }
            finally
            {
                server.Kill();
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void ADownloadOfAFileGoneFromTheServerKeepsTheLocalCopy()
        {
            string root = Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"));
            string remote = Path.Combine(root, "server", "plant.febprj");
            Directory.CreateDirectory(Path.GetDirectoryName(remote));
            File.WriteAllText(remote, "new");
            File.WriteAllText(Path.Combine(root, "plant.febprj"), "project");

            // Uses a different port from the first test and serves the remote file's own folder,
            // so no Directory needs to be set.
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p 2122 -u evva -P secret -w -d " + Path.GetDirectoryName(remote)) { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                for (int i = 0; i < 100; i++)
                    try { new TcpClient("127.0.0.1", 2122).Close(); break; } catch (SocketException) { Thread.Sleep(50); }

                var ftp = new Gateway_FTP();
                ftp.Initialize("ftp://127.0.0.1:2122", "evva", "secret");
                Gateway_FTP.FileInfo item = ftp.GetListDirectoryDetails().Single();
                // Deleted after listing, so the client holds an entry for a file the server no
                // longer has.
                File.Delete(remote);
                Assert.False(ftp.DownloadFile(root, item));
                // The local file with the same name keeps its earlier contents after the failed
                // download.
                Assert.Equal("project", File.ReadAllText(Path.Combine(root, "plant.febprj")));
            }
            finally
            {
                server.Kill();
                Directory.Delete(root, true);
            }
        }
    }
}
