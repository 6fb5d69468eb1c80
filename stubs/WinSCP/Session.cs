// Stand-in for the WinSCP .NET assembly, which NuGet does not serve and which only drives a Windows program.
// It holds only the members that GetFilesSFTP calls and does the transfers for real: SFTP through SSH.NET,
// FTP through FluentFTP. The environment variable WINSCP_HOSTS (name=address:port;...) points host names
// at this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using FluentFTP;
using Renci.SshNet;

namespace WinSCP
{
    public enum Protocol { Sftp, Ftp }

    public enum TransferMode { Binary }

    public class TransferOptions
    {
        public TransferMode TransferMode { get; set; }
    }

    public class SessionOptions
    {
        public Protocol Protocol { get; set; }
        public string HostName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SshPrivateKeyPath { get; set; }
        public string SshHostKeyFingerprint { get; set; }
    }

    public class TransferEventArgs
    {
        public string FileName { get; internal set; }
        public string Destination { get; internal set; }
    }

    public class TransferEventArgsCollection : List<TransferEventArgs> { }

    public class TransferOperationResult
    {
        public TransferEventArgsCollection Transfers { get; } = new TransferEventArgsCollection();
        internal List<Exception> Failures { get; } = new List<Exception>();

        public void Check()
        {
            // This stub throws a new Exception that wraps the first failure, unlike WinSCP's
            // Check, which throws the first failure itself.
            if (Failures.Count > 0) throw new Exception(Failures[0].Message, Failures[0]);
        }
    }

    public class RemoteFileInfo
    {
        public string Name { get; internal set; }
    }

    public class RemoteDirectoryInfo
    {
        public List<RemoteFileInfo> Files { get; } = new List<RemoteFileInfo>();
    }

    public class Session
    {
        SftpClient _sftp;
        FtpClient _ftp;

        public void Open(SessionOptions options)
        {
            string host = options.HostName;
            int port = options.Protocol == Protocol.Sftp ? 22 : 21;
            foreach (string entry in (Environment.GetEnvironmentVariable("WINSCP_HOSTS") ?? "").Split(';'))
            {
                string[] nameAddress = entry.Split('=');
                if (nameAddress.Length != 2 || nameAddress[0].Trim() != host) continue;
                string[] addressPort = nameAddress[1].Trim().Split(':');
                host = addressPort[0];
                if (addressPort.Length > 1) port = int.Parse(addressPort[1]);
            }

            if (options.Protocol == Protocol.Ftp)
            {
                _ftp = new FtpClient(host, options.UserName, options.Password, port);
                _ftp.Connect();
                return;
            }
            // WinSCP's form: "ssh-rsa 2048 aa:bb:...", the last word being the MD5 fingerprint of the host key.
            string expected = (options.SshHostKeyFingerprint ?? "").Trim().Split(' ').Last();
            // In this stub SFTP logs in only with the private key and ignores Password, whereas
            // WinSCP also uses the password to authenticate over SFTP.
            var client = new SftpClient(host, port, options.UserName, new PrivateKeyFile(options.SshPrivateKeyPath));
            client.HostKeyReceived += (sender, e) =>
                e.CanTrust = expected != "" && string.Equals(e.FingerPrintMD5, expected, StringComparison.OrdinalIgnoreCase);
            try
            {
                client.Connect();
            }
            catch (Exception ex)
            {
                client.Dispose();
                throw new Exception("Host key or login refused by " + options.HostName + ": " + ex.Message, ex);
            }
            _sftp = client;
        }

        public void Close()
        {
            _sftp?.Dispose();
            _ftp?.Dispose();
            _sftp = null;
            _ftp = null;
        }

        public RemoteDirectoryInfo ListDirectory(string path)
        {
            RemoteDirectoryInfo directory = new RemoteDirectoryInfo();
            foreach (string name in List(path, false))
                directory.Files.Add(new RemoteFileInfo { Name = name });
            return directory;
        }

        // remotePath is a folder (or none: the login folder) and a file mask with '*' and '?'.
        public TransferOperationResult GetFiles(string remotePath, string localPath, bool remove, TransferOptions options)
        {
            // This stub never reads options, here or in PutFiles, whereas WinSCP applies the
            // transfer settings they carry.
            TransferOperationResult result = new TransferOperationResult();
            int slash = remotePath.LastIndexOf('/');
            string dir = remotePath.Substring(0, slash + 1);
            Regex mask = Mask(remotePath.Substring(slash + 1));
            string localDir = localPath.Replace('\\', Path.DirectorySeparatorChar);
            if (!localDir.EndsWith(Path.DirectorySeparatorChar.ToString())) localDir = Path.GetDirectoryName(localDir);
            foreach (string name in List(dir, true).Where(n => mask.IsMatch(n)))
            {
                TransferEventArgs transfer = new TransferEventArgs { FileName = dir + name, Destination = Path.GetFullPath(Path.Combine(localDir, name)) };
                try
                {
                    using (Stream local = File.Create(transfer.Destination))
                        if (_sftp != null) _sftp.DownloadFile(transfer.FileName, local);
                        else if (!_ftp.DownloadStream(local, transfer.FileName)) throw new IOException("Download failed: " + transfer.FileName);
                    if (remove) Delete(transfer.FileName);
                    result.Transfers.Add(transfer);
                }
                catch (Exception ex)
                {
                    result.Failures.Add(ex);
                }
            }
            return result;
        }

        // localPath is a folder and a file mask, written with '\' or '/'; remotePath is a folder.
        public TransferOperationResult PutFiles(string localPath, string remotePath, bool remove, TransferOptions options)
        {
            TransferOperationResult result = new TransferOperationResult();
            localPath = localPath.Replace('\\', Path.DirectorySeparatorChar);
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(localPath), Path.GetFileName(localPath)))
            {
                TransferEventArgs transfer = new TransferEventArgs { FileName = file, Destination = remotePath.TrimEnd('/') + "/" + Path.GetFileName(file) };
                try
                {
                    using (Stream local = File.OpenRead(file))
                        if (_sftp != null) _sftp.UploadFile(local, transfer.Destination, true);
                        else if (_ftp.UploadStream(local, transfer.Destination, FtpRemoteExists.Overwrite) != FtpStatus.Success) throw new IOException("Upload failed: " + file);
                    if (remove) File.Delete(file);
                    result.Transfers.Add(transfer);
                }
                catch (Exception ex)
                {
                    result.Failures.Add(ex);
                }
            }
            return result;
        }

        IEnumerable<string> List(string dir, bool filesOnly)
        {
            if (dir == "") dir = ".";
            if (_sftp != null)
                return _sftp.ListDirectory(dir).Where(f => !filesOnly || f.IsRegularFile).Select(f => f.Name).ToList();
            return _ftp.GetListing(dir).Where(f => !filesOnly || f.Type == FtpObjectType.File).Select(f => f.Name).ToList();
        }

        void Delete(string path)
        {
            if (_sftp != null) _sftp.DeleteFile(path);
            else _ftp.DeleteFile(path);
        }

        static Regex Mask(string mask)
        {
            return new Regex("^" + Regex.Escape(mask).Replace(@"\*", ".*").Replace(@"\?", ".") + "$");
        }
    }
}
