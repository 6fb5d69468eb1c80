/*
 * Windows Forms front end that downloads files from an SFTP source through the object built by
 * createFTP and can push them on to a second FTP server. The constructor reads the command line:
 * "auto" anywhere starts a 10-minute transfer timer, and a first argument other than "auto" sets
 * an establishment number, which makes the form minimize, fetch one new file through timerStart
 * and then close. Each SFTP action rebuilds FTP from whatever mode, key path and fingerprint the
 * controls hold at that moment. Log messages go through QUAMERAConsole, and displayLog shows them
 * in textBox1 on the UI thread.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QUAMERA;
using System.IO;
using System.Threading;

namespace GetFilesSFTP
{
    public partial class FormSFTP : Form
    {
        /// <summary>
        /// Replaced by createFTP at the start of each action; transfertSFTPtoFTPDMI reads its files
        /// list straight after getFiles on the same instance.
        /// </summary>
        FTPGalmevex FTP;
        /// <summary>
        /// Static flag holding the last result of FTP.getNewFile, set by getNewFile.
        /// </summary>
        public static bool fileTreated = false;
        /// <summary>
        /// Read by ongetNewFileEnded to decide whether the form closes after a background fetch.
        /// </summary>
        public static bool closeOnEnd = false;
        /// <summary>
        /// Stays empty unless the first argument is something other than "auto"; a non-empty value
        /// is what triggers the unattended single run in formLoad.
        /// </summary>
        string _numEtab = string.Empty;
        public bool _auto = false;
        /// <summary>
        /// Examples: {"123","2017"} sets _numEtab to "123" and selects 2017 mode with the timer
        /// off; {"auto"} turns the timer on and leaves _numEtab empty; {"123","auto"} does both.
        /// </summary>
        public FormSFTP(string[] args)
        {
            InitializeComponent();
            textBoxPPK.Text = FTPGalmevex2018.getdefautPPKpathFileName();

            // Set up before the WriteLine calls below, passing displayLog as the callback that
            // shows messages in the form.
            QUAMERAConsole.CreateAppend("SFTP.log", displayLog);

            QUAMERAConsole.WriteLine("Args " + string.Join(" ", args));
            foreach (string s in args)
                if (s.ToLower() == "auto")
                    _auto = true;
             
            if (args.Length != 0)
                if (args[0].ToLower() != "auto")
                    _numEtab = args[0];
                    
            // Resets to the default mode; only a second argument exactly "2017" switches away from
            // it, and any other value is ignored.
            radioButton2018ToFTPDMI.Checked = true;
            if (args.Length > 1)
                if (args[1] == "2017")
                    radioButton2017.Checked = true;
            // Replaces the designer text with the stored fingerprint, or with an empty string if
            // reading the ini file failed.
            textBoxkeyFingerprint.Text = loadkeyfingerprint();

            // Timer interval of 600000 ms; the timer only runs in auto mode until the menu toggles
            // it.
            timerTransfer.Interval = 10 * 60 * 1000;
            if (_auto)
                timerTransfer.Enabled = true;
            displayTransfertAutolaunched(timerTransfer.Enabled);
        }

        /// <summary>
        /// Minimizes and defers the work to timerStart (500 ms interval), so the fetch runs after
        /// Load returns rather than inside it.
        /// </summary>
        private void formLoad(object sender, EventArgs e)
        {
            if(_numEtab !=string.Empty)
            {
                timerStart.Enabled = true;
                WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Disables itself first so it fires only once. _numEtab is copied into the text box
        /// because createFTP reads the box, not the field. Close runs after the try, so the form
        /// closes whether the fetch succeeded or threw.
        /// </summary>
        private void timerStart_Tick(object sender, EventArgs e)
        {
            try
            {
                timerStart.Enabled = false;
                if (_numEtab != string.Empty)
                    textBoxNumEtab.Text = _numEtab;
                QUAMERAConsole.WriteLine("Etab : " + _numEtab);

                bool assync = false;
                if (assync)
                {
                    closeOnEnd = true;
                    getnewFileAsynch();
                }
                else
                    getNewFile();
            }
            catch (Exception ex)
            {
                QUAMERAConsole.WriteLine(ex.Message);
            }
            Close();
        }

        /// <summary>
        /// Radio buttons are checked in this order and the first checked one wins; the 2018 and
        /// 2018-to-FTP modes build the same object with the same arguments.
        /// </summary>
        private void createFTP()
        {
            if (radioButton2018Test.Checked)
                FTP =new FTPGalmevex2018Test(textBoxNumEtab.Text,"");
            else
            if (radioButton2017.Checked)
                FTP = new FTPGalmevex2017(textBoxNumEtab.Text);
            else
            if (radioButton2018.Checked)
                FTP = new FTPGalmevex2018(textBoxNumEtab.Text,textBoxPPK.Text,textBoxkeyFingerprint.Text);
            else
            if(radioButton2018ToFTPDMI.Checked)
            {
                FTP = new FTPGalmevex2018(textBoxNumEtab.Text, textBoxPPK.Text, textBoxkeyFingerprint.Text);
            }
            else
                throw new Exception("Pas de mode choisi : 2017 ou 2018");
        }

        /// <summary>
        /// The InvokeRequired check lets this run from a worker thread such as the one in
        /// getnewFileAsynch. Once the box passes 1000 lines it is emptied, e.g. the 1001st append
        /// clears everything, that message included.
        /// </summary>
        private void displayLog(object sender, MsgEventArgs e)
        {
            MethodInvoker invoker = new MethodInvoker(delegate
            {
                textBox1.AppendText(Environment.NewLine + e.msg);
                if (textBox1.Lines.Length > 1000)
                    textBox1.Text = "";
            }
            );

            if (textBox1.InvokeRequired)
                textBox1.Invoke(invoker);
            else
                invoker();        
        }

        private void buttongetLastFile_Click(object sender, EventArgs e)
        {
            try
            {
                getNewFile();
            }
            catch (Exception ex)
            {
                QUAMERAConsole.WriteLine(ex.Message);
            }            
        }

        /// <summary>
        /// The try covers only creating and starting the thread; getNewFile and ongetNewFileEnded
        /// run on that thread after this method has returned.
        /// </summary>
        private void getnewFileAsynch()
        {
            try
            {
                Thread thread = new Thread(delegate ()
                {
                    getNewFile();
                    ongetNewFileEnded();
                });
                thread.Start();
            }
            catch (Exception ex)
            {
                QUAMERAConsole.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Has no catch of its own; each caller logs any exception.
        /// </summary>
        private void getNewFile()
        {
            createFTP();
            fileTreated = FTP.getNewFile(); 
        }

        private void ongetNewFileEnded()
        {
            if (closeOnEnd)
                Close();
        }

        /// <summary>
        /// The cursor is reset after the catch so it returns to default on success and on failure
        /// alike.
        /// </summary>
        private void buttonList_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                createFTP();
                FTP.list();
            }
            catch (Exception ex)
            {
                QUAMERAConsole.WriteLine(ex.Message);
            }

            Cursor.Current = Cursors.Default;
        }

        private void buttontestConnexion_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                createFTP();
                FTP.testConnexion();
                // Only logged when testConnexion returned without throwing.
                QUAMERAConsole.WriteLine("CONNEXION OK");
            }
            catch (Exception ex)
            {
                QUAMERAConsole.WriteLine("ECHEC DE CONNEXION : "+ex.Message);
            }

            Cursor.Current = Cursors.Default;
        }

        private void buttongetFiles_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                createFTP();
                FTP.getFiles();
            }
            catch (Exception ex)
            {
                QUAMERAConsole.WriteLine(ex.Message);
            }
            Cursor.Current = Cursors.Default;
        }

        private void buttonOpenDirIN_Click(object sender, EventArgs e)
        {
            QUAMERAFileFunctions.openDirectory(FTPGalmevex.dirIn);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            textBox1.Clear();
        }

        /// <summary>
        /// Writes the key publickeyfingerprint in section general of GetFilesSFTP.ini in the
        /// application folder, which loadkeyfingerprint reads at the next start; Cancel leaves the
        /// file untouched. The text box value is already used by createFTP either way.
        /// </summary>
        private void buttonSaveFingerprint_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Confirmez l'enregistrement de la nouvelle clé publique ?", Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                try
                {
                    IniFile f = new IniFile(QUAMERAFileNameFunctions.AddToApplicationPath("GetFilesSFTP.ini"));
                    f.SetValue("general", "publickeyfingerprint", textBoxkeyFingerprint.Text);
                    f.Save();
                }
                catch(Exception ex)
                {
                    QUAMERAConsole.WriteLine("Erreur enregistrement keyfingerprint : " + ex.Message);
                }
            }    
        }

        /// <summary>
        /// Falls back to the built-in fingerprint when the key is absent; on an exception returns
        /// an empty string, which the constructor puts in the text box.
        /// </summary>
        private string loadkeyfingerprint()
        {
            try
            {
                IniFile f = new IniFile(QUAMERAFileNameFunctions.AddToApplicationPath("GetFilesSFTP.ini"));
                return f.GetValue("general", "publickeyfingerprint", "ssh-rsa 1024 4c:45:ad:02:96:fe:1f:1b:13:95:57:4d:47:a0:7a:1c");
            }
            catch (Exception ex)
            {
                QUAMERAConsole.WriteLine("Erreur enregistrement keyfingerprint : " + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Uploads from the directory of the chosen file, not the selected file alone, using the
        /// same connect-then-transfer sequence as transfertSFTPtoFTPDMI.
        /// </summary>
        private void buttonTest_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.Title = "Sélectionner un fichier du dossier";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string dir = Path.GetDirectoryName(openFileDialog1.FileName);

                    FTPClientGalmevexToPacwan ftp = new FTPClientGalmevexToPacwan();
                    ftp.connect().Close();
                    ftp.transfer(dir, true);
                    QUAMERAConsole.WriteLine("Les fichiers du dossier " + dir + " ont été transférés");
                }
            }
            catch (Exception ex)
            {
                QUAMERAConsole.WriteLine(ex.Message);
            }
        }

        private void buttonTransferAllFiles_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            transfertSFTPtoFTPDMI();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Re-enabling after the run restarts the count, so each 10-minute wait begins when the
        /// previous transfer ends.
        /// </summary>
        private void timerAction_Tick(object sender, EventArgs e)
        {
            timerTransfer.Enabled = false;
            transfertSFTPtoFTPDMI();
            timerTransfer.Enabled = true;
        }

        /// <summary>
        /// Downloads with getFiles, then uploads only the files that call listed; an empty list
        /// just logs a warning. Every exception is logged and swallowed, so the timer loop keeps
        /// going.
        /// </summary>
        private void transfertSFTPtoFTPDMI()
        {
            try
            {
                QUAMERAConsole.WriteLine("lancement du transfert automatique");
                createFTP();
                FTP.getFiles();
                if (FTP.files.Count > 0)
                {
                    FTPClientGalmevexToPacwan ftp = new FTPClientGalmevexToPacwan();
                    ftp.connect().Close();
                    ftp.transfer(FTP.files);

                }
                else
                    QUAMERAConsole.WriteLine("Aucun nouveau fichier transféré", QUAMERAConsole.LogLevel.Warning);
            }
            catch (Exception ex)
            {
                QUAMERAConsole.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Toggles the timer and updates the menu text to match its new state.
        /// </summary>
        private void lancerTransfertAutoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timerTransfer.Enabled = !timerTransfer.Enabled;
            displayTransfertAutolaunched(timerTransfer.Enabled);
        }

        private void displayTransfertAutolaunched(bool islaunched)
        {
            if (islaunched)
            {
                lancerTransfertAutoToolStripMenuItem.Text = "Arrêter transfert automatique";
                QUAMERAConsole.WriteLine("Transfert auto lancé");
            }
            else
            {
                lancerTransfertAutoToolStripMenuItem.Text = "lancer transfert automatique";
                QUAMERAConsole.WriteLine("Transfert auto arrêté");
            }
        }

        /// <summary>
        /// Shared by the menu item and the close button in the configuration panel; each click
        /// flips the panel's visibility.
        /// </summary>
        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            groupBoxConfig.Visible = !groupBoxConfig.Visible;
        }
    }
}
