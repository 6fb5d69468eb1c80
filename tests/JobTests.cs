/*
 * Drives the real FormSFTP window in-process under xUnit. The tests reach its private controls and
 * fields by reflection, click its buttons and menu entries, then check the log text box, the
 * transfer folders and the ini file. FormTest empties the local and server folders before each
 * test and puts the ini text back after it. Parallel runs are disabled for the assembly because
 * the tests share those folders, the ini file and static state such as FormSFTP.fileTreated.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GetFilesSFTP;
using QUAMERA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GetFilesSFTP.Tests
{
    /// <summary>
    /// Runs the window as Program.Main makes it, against the loopback servers that stubs/servers.sh starts.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// Path.Combine throws if SFTP_ROOT is unset, which makes this type's static initialization
        /// fail, so every test errors.
        /// </summary>
        protected static readonly string Sftp = Path.Combine(Environment.GetEnvironmentVariable("SFTP_ROOT"), "B2C");
        protected static readonly string Ftp = Environment.GetEnvironmentVariable("FTP_ROOT");
        protected static readonly string Ini = QUAMERAFileNameFunctions.AddToApplicationPath("GetFilesSFTP.ini");
        protected static readonly string DirIn = FTPGalmevex.dirIn.TrimEnd('\\');
        protected const string Newest = "F3505780.20180621_0698752E.csv";
        protected FormSFTP form;
        /// <summary>
        /// The ini text is read when each test instance is built, before the constructor body runs.
        /// Dispose writes it back, so a test may change or delete the file.
        /// </summary>
        readonly string savedIni = File.ReadAllText(Ini);

        protected FormTest()
        {
            // Subfolders are deleted too, except those whose path ends in B2C. This keeps the FTP
            // B2C folder, which is cleared as a folder of its own.
            foreach (string dir in new[] { DirIn, FTPGalmevex.dirFileToTreat, Sftp, Ftp, Path.Combine(Ftp, "B2C") })
            {
                foreach (string f in Directory.GetFiles(dir)) File.Delete(f);
                foreach (string d in Directory.GetDirectories(dir).Where(d => !d.EndsWith("B2C"))) Directory.Delete(d, true);
            }
        }

        public void Dispose()
        {
            form?.Dispose();
            File.WriteAllText(Ini, savedIni);
        }

        protected FormSFTP Open(params string[] args)
        {
            // Show returns without entering a message loop, so the test keeps control once the
            // form has loaded.
            form = new FormSFTP(args);
            form.Show();
            return form;
        }

        protected T Get<T>(string name)
        {
            // If no private instance field has that name, GetField returns null and this line
            // throws a NullReferenceException.
            return (T)typeof(FormSFTP).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected void Click(string name)
        {
            object control = Get<object>(name);
            // Menu entries are ToolStripItems. Anything else is cast to Button, so any other
            // control type throws InvalidCastException.
            if (control is ToolStripItem item) item.PerformClick();
            else ((Button)control).PerformClick();
        }

        protected string Log => Get<TextBox>("textBox1").Text;

        /// <summary>
        /// Trim removes the '\r' that a "\r\n" break leaves after the split on '\n'. A log that
        /// ends with a line break would give "".
        /// </summary>
        protected string LastLine => Log.Split('\n').Last().Trim();

        protected static void Put(string dir, params string[] names)
        {
            foreach (string name in names) File.WriteAllText(Path.Combine(dir, name), name);
        }

        protected static string[] Names(string dir, string mask = "*")
        {
            return Directory.GetFiles(dir, mask).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }
    }

    public class JobTests : FormTest
    {
        [Fact]
        public void OpenWindow_ShowsLogPpkAndFingerprint()
        {
            Open();
            Assert.Equal("Galmevex transfert SFTP", form.Text);
            Assert.Contains("Args", Log);
            Assert.Equal("Transfert auto arrêté", LastLine);
            // The key path defaults to galmevex_private.ppk in the program folder. The fingerprint
            // box shows the ini's general/publickeyfingerprint value.
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "galmevex_private.ppk"), Get<TextBox>("textBoxPPK").Text);
            Assert.Equal(new IniFile(Ini).GetValue("general", "publickeyfingerprint", null), Get<TextBox>("textBoxkeyFingerprint").Text);
            form.Dispose();
            // With the ini deleted, the next window must show a built-in fingerprint. Dispose
            // restores the file afterwards.
            File.Delete(Ini);
            Open();
            Assert.Equal("ssh-rsa 1024 4c:45:ad:02:96:fe:1f:1b:13:95:57:4d:47:a0:7a:1c", Get<TextBox>("textBoxkeyFingerprint").Text);
        }

        [Fact]
        public void CommandLineFetch_CopiesNewestAndCloses()
        {
            // With argument 0698752E, two of these three names match. Only the newer match,
            // Newest, may reach the to-treat folder.
            Put(Sftp, "F3505780.20180620_0698752E.csv", Newest, "F3505780.20180622_11111111.csv");
            form = new FormSFTP(new[] { "0698752E" });
            FormWindowState state = FormWindowState.Normal;
            form.Load += (s, e) => state = form.WindowState;
            // Application.Run returns only once the form has closed, so the form must close by
            // itself when given a number argument.
            Application.Run(form);
            Assert.True(form.IsDisposed);
            Assert.Equal(FormWindowState.Minimized, state);
            Assert.Equal(new[] { Newest }, Names(FTPGalmevex.dirFileToTreat));
            // FileShare.ReadWrite lets the file be read even if the log's writer still holds
            // SFTP.log open for appending.
            using (var log = new StreamReader(new FileStream("SFTP.log", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.EndsWith("Fichier à traiter " + Newest, log.ReadToEnd().TrimEnd());
        }

        [Fact]
        public void AutoArgument_TimerTickTransfers()
        {
            Open("auto");
            Timer timer = Get<Timer>("timerTransfer");
            Assert.True(timer.Enabled);
            Assert.Equal(600000, timer.Interval);
            Assert.Equal("Arrêter transfert automatique", Get<ToolStripMenuItem>("lancerTransfertAutoToolStripMenuItem").Text);
            Put(Sftp, Newest);
            // Timer.OnTick is protected, so reflection raises Tick without waiting out the 600000
            // ms (ten-minute) interval.
            typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
            Assert.Single(Names(Ftp, "0698752E2018-06-21-*.csv"));
            Assert.True(timer.Enabled);
        }

        [Fact]
        public void TestConnection_OkAndRefused()
        {
            Open();
            Click("buttontestConnexion");
            Assert.Equal("CONNEXION OK", LastLine);
            // A fingerprint that differs from the server key's, and below it a key file that does
            // not exist, must each make the connection test fail.
            Get<TextBox>("textBoxkeyFingerprint").Text = "ssh-rsa 2048 00:11:22:33:44:55:66:77:88:99:aa:bb:cc:dd:ee:ff";
            Click("buttontestConnexion");
            Assert.StartsWith("ECHEC DE CONNEXION : ", LastLine);
            Get<TextBox>("textBoxkeyFingerprint").Text = new IniFile(Ini).GetValue("general", "publickeyfingerprint", null);
            Get<TextBox>("textBoxPPK").Text = "missing.ppk";
            Click("buttontestConnexion");
            Assert.StartsWith("ECHEC DE CONNEXION : ", LastLine);
            // With 2017 checked, the menu entry must connect even though textBoxPPK still names a
            // missing key file.
            Get<RadioButton>("radioButton2017").Checked = true;
            Click("testerLaConnexionFTPToolStripMenuItem");
            Assert.Equal("CONNEXION OK", LastLine);
        }

        [Fact]
        public void DownloadAll_FillsFilesIn()
        {
            Put(Sftp, "F3505780.20180620_0698752E.csv", Newest);
            Open();
            Click("buttongetFiles");
            Assert.Equal(new[] { "F3505780.20180620_0698752E.csv", Newest }, Names(DirIn));
            Assert.Equal("Fichier téléchargé : /B2C/" + Newest, LastLine);
        }

        [Fact]
        public void List_LogsTheEstablishmentsNames()
        {
            Put(Sftp, Newest, "F3505780.20180621_11111111.csv");
            Open();
            Get<TextBox>("textBoxNumEtab").Text = "0698752E";
            Click("listerLesFichiersToolStripMenuItem");
            Assert.Equal(Newest, LastLine);
            Assert.DoesNotContain("11111111", Log);
        }

        [Fact]
        public void FetchNewestButton_CopiesNewestWindowStays()
        {
            Put(Sftp, "F3505780.20180620_0698752E.csv", Newest);
            Open();
            Get<TextBox>("textBoxNumEtab").Text = "0698752E";
            Click("buttongetLastFile");
            // fileTreated is static and is read right after this test's own click. Unlike the
            // command-line run, the button leaves the form open.
            Assert.True(FormSFTP.fileTreated);
            Assert.Equal(new[] { Newest }, Names(FTPGalmevex.dirFileToTreat));
            Assert.Equal("Fichier à traiter " + Newest, LastLine);
            Assert.False(form.IsDisposed);
        }

        [Fact]
        public void TransferSftpToFtp_Renames2017AndUploads()
        {
            Put(Sftp, Newest);
            Open();
            // After upload the local file leaves DirIn for its sended subfolder under its 2018
            // name, while the FTP copy carries the 2017 name.
            Click("buttonTransferAllFiles");
            Assert.Single(Names(Ftp, "0698752E2018-06-21-*.csv"));
            Assert.Empty(Names(DirIn));
            Assert.Equal(new[] { Newest }, Names(Path.Combine(DirIn, "sended")));
            Get<TextBox>("textBoxNumEtab").Text = "99999999";
            Click("transférerTousLesFichiersDeSFTPVersFTPQuameraToolStripMenuItem");
            Assert.Equal("Aucun nouveau fichier transféré", LastLine);
        }

        [Fact]
        public void AutoMenu_TogglesTimer()
        {
            Open();
            Click("lancerTransfertAutoToolStripMenuItem");
            Assert.True(Get<Timer>("timerTransfer").Enabled);
            Assert.Equal("Arrêter transfert automatique", Get<ToolStripMenuItem>("lancerTransfertAutoToolStripMenuItem").Text);
            Assert.Equal("Transfert auto lancé", LastLine);
            Click("lancerTransfertAutoToolStripMenuItem");
            Assert.False(Get<Timer>("timerTransfer").Enabled);
            Assert.Equal("lancer transfert automatique", Get<ToolStripMenuItem>("lancerTransfertAutoToolStripMenuItem").Text);
        }

        [Fact]
        public void ConfigurationMenu_ShowsAndHidesPanel()
        {
            Open();
            Click("configurationToolStripMenuItem");
            Assert.True(Get<GroupBox>("groupBoxConfig").Visible);
            Click("buttonCloseConfig");
            Assert.False(Get<GroupBox>("groupBoxConfig").Visible);
        }

        [Fact]
        public void SaveFingerprint_ConfirmedIsShownAtNextStart()
        {
            Open();
            Click("configurationToolStripMenuItem");
            Get<TextBox>("textBoxkeyFingerprint").Text = "ssh-rsa 2048 01:02";
            // The click below blocks until the dialog it opens closes. This timer ticks inside
            // that dialog's message loop and sets DialogResult OK on every form other than the
            // main one, which closes a dialog shown with ShowDialog.
            Timer confirm = new Timer { Interval = 200 };
            confirm.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    confirm.Stop();
                    dialog.DialogResult = DialogResult.OK;
                }
            };
            confirm.Start();
            Click("buttonSaveFingerprint");
            form.Dispose();
            Open();
            Assert.Equal("ssh-rsa 2048 01:02", Get<TextBox>("textBoxkeyFingerprint").Text);
        }

        // The "Test" button's file picker only names the folder; this starts from the call behind it.
        [Fact]
        public void SendFolder_RenamesAndUploadsEveryFile()
        {
            string dir = Path.Combine(DirIn, "dossier");
            Directory.CreateDirectory(dir);
            Put(dir, Newest);
            // Calls the upload directly on a folder other than DirIn, so sended must be created
            // inside the given folder.
            new FTPClientGalmevexToPacwan().transfer(dir, true);
            Assert.Single(Names(Ftp, "0698752E2018-06-21-*.csv"));
            Assert.Empty(Names(dir));
            Assert.Equal(new[] { Newest }, Names(Path.Combine(dir, "sended")));
        }

        [Fact]
        public void FolderButton_OpensFilesIn()
        {
            string bin = Path.Combine(DirIn, "bin");
            Directory.CreateDirectory(bin);
            string opener = Path.Combine(bin, "xdg-open");
            // This script named xdg-open comes first on PATH and writes the argument it receives
            // to a file named opened beside it, so the folder that openDirectory passes can be
            // checked.
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" > \"$(dirname \"$0\")/opened\"\n");
            Process.Start("chmod", "+x " + opener).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Open();
                Click("buttonOpenDirIN");
                // Process.Start does not wait for the script, so the test polls for up to five
                // seconds (50 × 100 ms).
                for (int i = 0; i < 50 && !File.Exists(Path.Combine(bin, "opened")); i++) System.Threading.Thread.Sleep(100);
                // echo adds a newline and openDirectory turns backslashes into slashes. Trim and
                // TrimEnd('/') remove the newline and any trailing slash before the comparison.
                Assert.Equal(DirIn, File.ReadAllText(Path.Combine(bin, "opened")).Trim().TrimEnd('/'));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void Clear_EmptiesLog()
        {
            Open();
            Click("buttonClear");
            Assert.Equal("", Log);
        }
    }
}
