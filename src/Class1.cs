/*
 * Downloads establishment CSV exports from a remote server with WinSCP, picks out the newest ones,
 * and uploads CSVs to an FTP server under a second naming scheme. FileInfoOcc converts file names
 * between the dated "2018" pattern and the timestamped "2017" pattern. The abstract FTPGalmevex
 * base fills its shared _files list in getFiles, which subclasses then scan in copyNewestFile, so
 * getFiles must run first (getNewFile does both). Each operation opens its own session via connect
 * and closes it when done. Downloads land in the lazily created static dirIn folder, and chosen
 * files are copied to dirFileToTreat.
 */
using QUAMERA;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WinSCP;

namespace GetFilesSFTP
{
    /// <summary>
    /// Holds the establishment code and date parsed from a file name, and rebuilds names in either
    /// pattern from those two fields.
    /// </summary>
    public class FileInfoOcc
    {
        public string etab;
        public DateTime datetime;

        public string pathFileName;

        /// <summary>
        /// Same parse as fromFname2018, but also keeps the full input path so callers can act on
        /// the file later.
        /// </summary>
        public static FileInfoOcc fromPathFname2018(string fpathFileName)
        {
            FileInfoOcc f = new FileInfoOcc();
            f.pathFileName = fpathFileName;
            string fname = Path.GetFileNameWithoutExtension(fpathFileName);
            string[] tf = fname.Split('_');
            // Only the part after the first underscore is used as the establishment code; any
            // further underscore-separated parts are dropped.
            if (tf.Length > 1) f.etab = tf[1]; else f.etab = "";
            string[] tf1 = tf[0].Split('.');
            string t = "";
            if (tf1.Length > 1) t = tf1[1]; else t = tf1[0];
            int y = 0;
            int m = 0;
            int d = 0;
            // The first eight characters of t must be yyyyMMdd: a shorter t makes Substring throw,
            // and a non-numeric part stays 0, which the DateTime constructor rejects with
            // ArgumentOutOfRangeException.
            int.TryParse(t.Substring(0, 4), out y);
            int.TryParse(t.Substring(4, 2), out m);
            int.TryParse(t.Substring(6, 2), out d);
            f.datetime = new DateTime(y, m, d);
            // The name holds no time, so the current time of day is appended, and two parses of
            // the same name usually differ in time.
            f.datetime = f.datetime.Add(DateTime.Now.TimeOfDay);
            return f;
        }

        /// <summary>
        /// Example: "F0000000.20180315_12345678.csv" yields etab "12345678" and a date of
        /// 2018-03-15 at the current time of day; a name without a dot uses the whole first segment
        /// as the date text.
        /// </summary>
        public static  FileInfoOcc fromFname2018(string fname)
        {
            FileInfoOcc f = new FileInfoOcc();
            fname= Path.GetFileNameWithoutExtension(fname);
            string[] tf= fname.Split('_');
            if (tf.Length >1) f.etab = tf[1]; else f.etab = "";

            string[] tf1 = tf[0].Split('.');
            string t;
            if (tf1.Length > 1) t = tf1[1]; else t = tf1[0];

            int y=0;
            int m=0;
            int d=0;
            int.TryParse(t.Substring(0,4),out y);
            int.TryParse(t.Substring(4, 2), out m);
            int.TryParse(t.Substring(6, 2), out d);
            f.datetime = new DateTime(y,m,d);
            f.datetime =f.datetime.Add(DateTime.Now.TimeOfDay);
            return f;
        }

        /// <summary>
        /// Reads fixed positions: eight establishment characters, then yyyy-MM-dd-HH-mm-ss starting
        /// at index 8, which matches to2017 output. Unlike fromPathFname2018, pathFileName is left
        /// null.
        /// </summary>
        public static FileInfoOcc fromFname2017(string fname)
        {
            FileInfoOcc f = new FileInfoOcc();
            fname = Path.GetFileNameWithoutExtension(fname);
            f.etab=fname.Substring(0,8);

            int y=0;
            int m=0;
            int d=0;
            int h=0;
            int n=0;
            int s=0;
            int.TryParse(fname.Substring(8,4),out y);
            int.TryParse(fname.Substring(13, 2), out m);
            int.TryParse(fname.Substring(16, 2), out d);
            int.TryParse(fname.Substring(19, 2), out h);
            int.TryParse(fname.Substring(22, 2), out n);
            int.TryParse(fname.Substring(25, 2), out s);
            f.datetime = new DateTime(y, m, d, h, n, s);
            return f;
        }

        /// <summary>
        /// Writes only the date, so a time parsed from a 2017 name is lost.
        /// </summary>
        public string to2018()
        {
            return "F0000000." + datetime.ToString("yyyyMMdd") + "_" + etab + ".csv";
        }

        /// <summary>
        /// Example: etab "12345678" and 2018-03-15 10:30:00 give "123456782018-03-15-10-30-00.csv".
        /// </summary>
        public string to2017()
        {
            return etab + datetime.ToString("yyyy-MM-dd-HH-mm-ss") + ".csv";
        }

        /// <summary>
        /// The time part of the result is the clock time at conversion, because fromFname2018 adds
        /// DateTime.Now.TimeOfDay.
        /// </summary>
        public static string from2018To2017(string fname2018)
        {
            FileInfoOcc f = fromFname2018(fname2018);
            return f.to2017();
        }
        public static string from2017To2018(string fname2017)
        {
            FileInfoOcc f = fromFname2017(fname2017);
            return f.to2018();
        }

    }

    /// <summary>
    /// Subclasses provide the connection, the remote mask and directory, and the rule for picking
    /// the newest downloaded file.
    /// </summary>
    abstract public class FTPGalmevex
    {
        /// <summary>
        /// Static, so every instance downloads into the same local folder; the cached value is set
        /// on first read of dirIn.
        /// </summary>
        public static string _dirIn=string.Empty;
        public static string _dirFileToTreat = string.Empty;

        abstract public Session connect();

        protected string _numEtab= "";
        abstract public bool copyNewestFile();

        /// <summary>
        /// Local paths of the files downloaded by the most recent getFiles call; cleared at its
        /// start.
        /// </summary>
        protected List<string> _files = new List<string>();

        public List<string> files
        {
            get { return _files; }
        }

        protected FTPGalmevex()
        {
        }

        /// <summary>
        /// Succeeds only if connect opens a session; any connection error propagates to the caller.
        /// </summary>
        public void testConnexion()
        {
            WinSCP.Session session = connect();
            session.Close();
        }

        /// <summary>
        /// Returns false when nothing was downloaded, or nothing could be chosen as newest.
        /// </summary>
        public bool getNewFile()
        {
            getFiles();
            return copyNewestFile();
        }

        /// <summary>
        /// Downloads without deleting from the server (remove is false), so the same remote files
        /// are fetched again on each call.
        /// </summary>
        public void getFiles()
        {
            _files.Clear();

            Session session = connect();
            try
            {
                // Copy files
                TransferOptions transferOptions = new TransferOptions();
                transferOptions.TransferMode = TransferMode.Binary;

                TransferOperationResult transferResult;
                string mask = getFileMask();

                QUAMERAConsole.WriteLine("dirIn : " + dirIn);
                // The mask may include a remote path, as the 2018 subclass does; otherwise it is
                // matched against the session's starting remote directory.
                transferResult = session.GetFiles(mask, dirIn, false, transferOptions);

                // Throw on any error
                transferResult.Check();
                // Print results
                foreach (TransferEventArgs transfer in transferResult.Transfers)
                {
                    // Because Check throws before this loop runs, a failed transfer leaves _files
                    // empty rather than partly filled.
                    _files.Add(transfer.Destination);
                    QUAMERAConsole.WriteLine("Fichier téléchargé : " + transfer.FileName);
                }
            }
            finally
            {
                session.Close();
            }
        }
        public void transfertFiles()
        {
        }

        public void list()
        {
            WinSCP.Session session = connect();
            try
            {
                // With an empty _numEtab, Contains("") is true, so every file in the directory is
                // printed.
                RemoteDirectoryInfo directory = session.ListDirectory(getFTPDirectory());

                // List files with name containing the establishment number
                foreach (RemoteFileInfo fileInfo in directory.Files)
                    if (fileInfo.Name.Contains(_numEtab)) QUAMERAConsole.WriteLine(fileInfo.Name);
            }
            finally
            {
                session.Close();
            }
        }

        protected virtual string getFileMask()
        {
            // Example: establishment "12345678" gives "*12345678*".
            if (_numEtab != string.Empty) return "*" + _numEtab + "*";
            else return "*";
        }

        protected virtual string getFTPDirectory()
        {
            return "";
        }

        /// <summary>
        /// Lazily resolves "filesIN" under the application path, creates it if missing, and ensures
        /// a trailing separator so names can be appended directly.
        /// </summary>
        public static string dirIn
        {
            get
            {
                if(_dirIn == string.Empty)
                {
                    _dirIn = QUAMERAFileNameFunctions.AddToApplicationPath("filesIN");
                    if (!Directory.Exists(_dirIn)) Directory.CreateDirectory(_dirIn);
                    if (_dirIn[_dirIn.Length-1] != '\\' & _dirIn[_dirIn.Length - 1] != '/') _dirIn += "\\";
                }
                return _dirIn;
            }
        }

        /// <summary>
        /// Unlike dirIn, no trailing separator is added here.
        /// </summary>
        public static string dirFileToTreat
        {
            get
            {
                if (_dirFileToTreat == string.Empty)
                {
                    _dirFileToTreat = QUAMERAFileNameFunctions.AddToApplicationPath("filesToTreat");
                    if (!Directory.Exists(_dirFileToTreat)) Directory.CreateDirectory(_dirFileToTreat);
                }
                return _dirFileToTreat;
            }
        }



    }

    /// <summary>
    /// SFTP access authenticated by a private key file, with the server's host key checked against
    /// the supplied fingerprint.
    /// </summary>
    public class FTPGalmevex2018 : FTPGalmevex
    {
        public const string defautPPKname = "galmevex_private.ppk";
        string _ppkFileName="";
        string _publickeyFingerprint="";
        public static string getdefautPPKpathFileName()
        {
            return QUAMERAFileNameFunctions.AddToApplicationPath(defautPPKname);
        }

        public FTPGalmevex2018(string numEtab, string ppkFileName, string publickeyFingerprint)
        {
            _numEtab = numEtab;
            _ppkFileName = ppkFileName;
            _publickeyFingerprint = publickeyFingerprint;
        }

        public override Session connect()
        {

            WinSCP.Session session = null;

            WinSCP.SessionOptions so = new WinSCP.SessionOptions
            {
                Protocol = WinSCP.Protocol.Sftp,
                HostName = "sftp.bank.example",
                UserName = "sftpuser",
                SshPrivateKeyPath = _ppkFileName,
                SshHostKeyFingerprint = _publickeyFingerprint
            };

            session = new WinSCP.Session();
            session.Open(so);

            return session;
        }

        /// <summary>
        /// The date taken from each name is compared as an integer: "F0000000.20180315_X.csv" gives
        /// 20180315.
        /// </summary>
        public override bool copyNewestFile()
        {
            string f=string.Empty;
            int m=0;
            if (_files.Count >= 1)
            {
                foreach(string ff in _files)
                {
                    string[] tf=Path.GetFileName(ff).Split('_');
                    int mm=0;

                    string[] tf1 = tf[0].Split('.');
                    string t = "";
                    if (tf1.Length > 1) t = tf1[1]; else t = tf1[0];
                    int.TryParse(t, out mm);
                    // Because of >= and a starting maximum of 0, ties go to the later file in the
                    // list, and a name with no parsable date can still be picked if nothing beats
                    // 0.
                    if (mm>=m)
                    {
                        f=Path.GetFileName(ff);
                        m=mm;
                    }
                }
            }
            if (f != string.Empty)
            {
                // The file is found again in dirIn by name only, so it relies on getFiles having
                // downloaded into that folder.
                QUAMERAFileFunctions.copy(QUAMERAFileNameFunctions.Concat(dirIn, f), QUAMERAFileNameFunctions.Concat(dirFileToTreat, f));
                QUAMERAConsole.WriteLine("Fichier à traiter " + f);
                QUAMERAConsole.Flush();
                return true;
            }
            else return false;

        }

        /// <summary>
        /// The remote directory is part of the mask, and the establishment number must end the base
        /// name just before ".csv".
        /// </summary>
        protected override string getFileMask()
        {
            return "/B2C/*"+_numEtab+".csv";
        }

        protected override string getFTPDirectory()
        {
            return "/B2C/";
        }

        /// <summary>
        /// Keeps one file per establishment, the one with the latest date, and moves every older
        /// file into an "ancien_Non_transfer" subfolder beside it. Sorts the caller's list in
        /// place. Example: [A 03-01, A 03-15, B 03-10] returns [A 03-15, B 03-10] and moves A
        /// 03-01. An empty list returns an empty list.
        /// </summary>
        static public List<string> getRecentFiles(List<string> files)
        {
            List<string> rfiles = new List<string>();
            List<string> obsolef = new List<string>();
            // Sorted by establishment, then by date, so that each establishment's files follow one another.
            files.Sort((a, b) =>
            {
                // Every comparison parses both names again, so any name that fromPathFname2018
                // cannot parse makes Sort throw.
                FileInfoOcc fa = FileInfoOcc.fromPathFname2018(a), fb = FileInfoOcc.fromPathFname2018(b);
                return fa.etab != fb.etab ? string.CompareOrdinal(fa.etab, fb.etab) : fa.datetime.Date.CompareTo(fb.datetime.Date);
            });

            FileInfoOcc oldfileInfo = null;
            foreach (string f in files)
            {
                FileInfoOcc fileInfo = FileInfoOcc.fromPathFname2018(f);
                // The sort keeps an establishment's files next to each other, so a change of etab
                // means the previous group is complete and its kept file can be added.
                if (oldfileInfo == null) oldfileInfo = fileInfo;
                else if (fileInfo.etab != oldfileInfo.etab)
                {
                    rfiles.Add(oldfileInfo.pathFileName);
                    oldfileInfo = fileInfo;
                }
                else
                {
                    if (fileInfo.datetime > oldfileInfo.datetime)
                    {
                        obsolef.Add(oldfileInfo.pathFileName);
                        oldfileInfo = fileInfo;
                    }
                }
            }
            // Adds the last group's file, which the loop never reaches because no change of etab
            // follows it.
            if (oldfileInfo != null) rfiles.Add(oldfileInfo.pathFileName);
            foreach (string f in obsolef)
            {
                string newDir = QUAMERAFileNameFunctions.Concat(Path.GetDirectoryName(f), "ancien_Non_transfer");
                newDir = QUAMERAFileNameFunctions.Concat(newDir, Path.GetFileName(f));
                QUAMERAFileFunctions.move(f, newDir);
            }
            return rfiles;
        }
    }

    /// <summary>
    /// Uses the 2018 mask, directory and selection logic, but connects through the plain FTP
    /// connection of the 2017 class.
    /// </summary>
    public class FTPGalmevex2018Test : FTPGalmevex2018
    {
        public FTPGalmevex2018Test(string numEtab, string ppkFileName) : base(numEtab,ppkFileName, string.Empty) { }

        public override Session connect()
        {
            return FTPGalmevex2017.connect2017();
        }
    }

    /// <summary>
    /// Plain FTP access with password login; file names start with the establishment number.
    /// </summary>
    public class FTPGalmevex2017 : FTPGalmevex
    {
        public FTPGalmevex2017(string numEtab)
        {
            _numEtab = numEtab;

        }

        public override Session connect()
        {
            return connect2017();
        }

        /// <summary>
        /// Static so that FTPGalmevex2018Test and FTPClientGalmevexToPacwan can open the same
        /// connection without an instance.
        /// </summary>
        public static Session connect2017()
        {

            WinSCP.Session session = null;

            WinSCP.SessionOptions so = new WinSCP.SessionOptions
            {
                Protocol = WinSCP.Protocol.Ftp,
                HostName = "ftp.legacyhost.example",
                UserName = "ftpuser@legacyhost.example",
                Password = "<FTP_PASSWORD>",
            };

            session = new WinSCP.Session();
            session.Open(so);
            return session;
        }

        public override bool copyNewestFile()
        {
            string fmax = string.Empty;
            long dateMAX = 0;
            foreach (string f in _files)
            {
                // Drops the eight-character establishment prefix, so
                // "123456782018-03-15-10-30-00.csv" leaves the timestamp part to be reduced by
                // DelNoNum.
                string d = Path.GetFileName(f).Substring(8);
                d = QUAMERAString.DelNoNum(d);
                // long.Parse throws if the reduced text is not a number; the strict > keeps the
                // first of equal timestamps.
                if (long.Parse(d) > dateMAX)
                {
                    fmax = Path.GetFileName(f);
                    dateMAX = long.Parse(d);
                }
            }
            if (fmax != string.Empty)
            {
                // File.Copy without overwrite throws if the file already exists in dirFileToTreat.
                File.Copy(QUAMERAFileNameFunctions.Concat(dirIn, fmax), QUAMERAFileNameFunctions.Concat(dirFileToTreat, fmax));
                QUAMERAConsole.WriteLine("Fichier à traiter " + fmax);
                return true;
            }
            else return false;
        }

        protected override string getFileMask()
        {
            return _numEtab + "*.csv";
        }

        protected override string getFTPDirectory()
        {
            return "/";
        }
    }






    /// <summary>
    /// Renames local files to the 2017 pattern, then uploads the CSVs of their folder to the root
    /// of the FTP server.
    /// </summary>
    public class FTPClientGalmevexToPacwan
    {

        public WinSCP.Session connect()
        {
            return FTPGalmevex2017.connect2017();
        }


        private void transferFilesOfDir(string localdir)
        {
            string localFilesMask = localdir;
            WinSCP.Session session = connect();
            try
            {
                WinSCP.TransferOptions transferOptions = new WinSCP.TransferOptions();
                transferOptions.TransferMode = WinSCP.TransferMode.Binary;

                WinSCP.TransferOperationResult transferResult;
                string distdir = "/";
                localFilesMask += "\\*.csv";
                // Passing true for remove deletes each local CSV once it is uploaded, which is why
                // renameFile2018To2017 keeps a copy under "sended" first.
                transferResult = session.PutFiles(localFilesMask, distdir, true, transferOptions);

                transferResult.Check();
            }
            finally
            {
                session.Close();
            }

        }

        /// <summary>
        /// When the flag is true, every file in the folder is converted from the 2018 name to the
        /// 2017 name before upload.
        /// </summary>
        public void transfer(string dir, bool rename2017to2018=true)
        {
            if(rename2017to2018) renameFileOfDir(dir);
            transferFilesOfDir(dir);
        }

        private void renameFileOfDir(string dir)
        {
            // Renames every file returned, whatever its extension; a name that fromFname2018
            // cannot parse throws and stops the loop.
            string[] files = QUAMERAFileFunctions.getFilesOfDir(dir, "*", false);
            foreach(string f in files)
            renameFile2018To2017(f, true);
        }

        public void transfer(WinSCP.TransferEventArgsCollection files)
        {
            List<string> pathfnames=new List<string>();
            foreach (WinSCP.TransferEventArgs f in files) pathfnames.Add(f.Destination);
            transfer(pathfnames);
        }

        /// <summary>
        /// The folder of the first path is used for the upload, and the upload sends every .csv in
        /// that folder, not only the listed files.
        /// </summary>
        public void transfer(List<string> pathfilenamelist)
        {
            if (pathfilenamelist.Count == 0) return;
            string dir = string.Empty;
            foreach(string f in pathfilenamelist)
            {
                renameFile2018To2017(f, true);
                if (dir == string.Empty) dir = Path.GetDirectoryName(f);
                QUAMERAConsole.WriteLine("Fichier à transférer : " + Path.GetFileName(f));
            }
            transferFilesOfDir(dir);
        }

        /// <summary>
        /// Example: "F0000000.20180315_12345678.csv" renamed at 10:30:00 becomes
        /// "123456782018-03-15-10-30-00.csv" in the same folder; returns the new path.
        /// </summary>
        public static string renameFile2018To2017(string pathfileName2018, bool saveaCopy = true)
        {
            string fname2018 = Path.GetFileName(pathfileName2018);
            string fname2017 = FileInfoOcc.from2018To2017(fname2018);
            string localdir = Path.GetDirectoryName(pathfileName2018);
            string newPathfiename2017 = QUAMERAFileNameFunctions.ReplaceFileName(pathfileName2018, fname2017);

            if(saveaCopy)
            {
                // The copy keeps the original 2018 name inside a "sended" subfolder.
                string dest = QUAMERAFileNameFunctions.Concat(localdir, "sended", fname2018);
                try
                {
                    QUAMERAFileFunctions.copy(pathfileName2018, dest);//fine to not copy
                }
                catch { }
            }
            // File.Move throws if a file with the new name already exists.
            File.Move(pathfileName2018, newPathfiename2017);
            return newPathfiename2017;
        }

    }
}
