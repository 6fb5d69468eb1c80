namespace GetFilesSFTP
{
    partial class FormSFTP
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSFTP));
            this.buttonList = new System.Windows.Forms.Button();
            this.textBoxPPK = new System.Windows.Forms.TextBox();
            this.buttongetFiles = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timerStart = new System.Windows.Forms.Timer(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxNumEtab = new System.Windows.Forms.TextBox();
            this.groupBoxMode = new System.Windows.Forms.GroupBox();
            this.radioButton2018ToFTPDMI = new System.Windows.Forms.RadioButton();
            this.radioButton2018Test = new System.Windows.Forms.RadioButton();
            this.radioButton2017 = new System.Windows.Forms.RadioButton();
            this.radioButton2018 = new System.Windows.Forms.RadioButton();
            this.buttonOpenDirIN = new System.Windows.Forms.Button();
            this.toolTipOpenDir = new System.Windows.Forms.ToolTip(this.components);
            this.buttongetLastFile = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.buttontestConnexion = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonTransferAllFiles = new System.Windows.Forms.Button();
            this.groupBoxConfig = new System.Windows.Forms.GroupBox();
            this.buttonSaveFingerprint = new System.Windows.Forms.Button();
            this.textBoxkeyFingerprint = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBoxTest = new System.Windows.Forms.GroupBox();
            this.buttonTest = new System.Windows.Forms.Button();
            this.textBoxTest = new System.Windows.Forms.TextBox();
            this.timerTransfer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuTransfertSFTPtoFTPQuamera = new System.Windows.Forms.ToolStripMenuItem();
            this.automatiqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lancerTransfertAutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transférerTousLesFichiersDeSFTPVersFTPQuameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonCloseConfig = new System.Windows.Forms.Button();
            this.testerLaConnexionFTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.récupérerLesFichiersEnLocalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listerLesFichiersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.récupérerLeDernierFichierDuNumEtabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBoxMode.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxConfig.SuspendLayout();
            this.groupBoxTest.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonList
            // 
            this.buttonList.Font = new System.Drawing.Font("Berlin Sans FB", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonList.Location = new System.Drawing.Point(503, 48);
            this.buttonList.Name = "buttonList";
            this.buttonList.Size = new System.Drawing.Size(170, 23);
            this.buttonList.TabIndex = 8;
            this.buttonList.Text = "Lister les fichiers";
            this.buttonList.UseVisualStyleBackColor = true;
            this.buttonList.Click += new System.EventHandler(this.buttonList_Click);
            // 
            // textBoxPPK
            // 
            this.textBoxPPK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPPK.Location = new System.Drawing.Point(72, 17);
            this.textBoxPPK.Name = "textBoxPPK";
            this.textBoxPPK.Size = new System.Drawing.Size(542, 20);
            this.textBoxPPK.TabIndex = 7;
            this.textBoxPPK.Text = "galmevex_private.ppk";
            // 
            // buttongetFiles
            // 
            this.buttongetFiles.Font = new System.Drawing.Font("Berlin Sans FB", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttongetFiles.Location = new System.Drawing.Point(503, 19);
            this.buttongetFiles.Name = "buttongetFiles";
            this.buttongetFiles.Size = new System.Drawing.Size(170, 23);
            this.buttongetFiles.TabIndex = 6;
            this.buttongetFiles.Text = "Récupérer tous les fichiers";
            this.buttongetFiles.UseVisualStyleBackColor = true;
            this.buttongetFiles.Click += new System.EventHandler(this.buttongetFiles_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timerStart
            // 
            this.timerStart.Interval = 500;
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(8, 110);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(716, 259);
            this.textBox1.TabIndex = 9;
            this.textBox1.Text = "Transfert les fichiers du serveur SFTP Galmevex vers le serveur FTP QUAMERA pacwan\r\nS" +
    "i Argument de ligne de commande = auto : transfert auto tous les 10 min activé";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Fichier ppk";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Num etab";
            // 
            // textBoxNumEtab
            // 
            this.textBoxNumEtab.Location = new System.Drawing.Point(84, 151);
            this.textBoxNumEtab.Name = "textBoxNumEtab";
            this.textBoxNumEtab.Size = new System.Drawing.Size(94, 20);
            this.textBoxNumEtab.TabIndex = 12;
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Controls.Add(this.radioButton2018ToFTPDMI);
            this.groupBoxMode.Controls.Add(this.radioButton2018Test);
            this.groupBoxMode.Controls.Add(this.radioButton2017);
            this.groupBoxMode.Controls.Add(this.radioButton2018);
            this.groupBoxMode.Location = new System.Drawing.Point(22, 96);
            this.groupBoxMode.Name = "groupBoxMode";
            this.groupBoxMode.Size = new System.Drawing.Size(424, 40);
            this.groupBoxMode.TabIndex = 15;
            this.groupBoxMode.TabStop = false;
            this.groupBoxMode.Text = "Type de transfert";
            // 
            // radioButton2018ToFTPDMI
            // 
            this.radioButton2018ToFTPDMI.AutoSize = true;
            this.radioButton2018ToFTPDMI.Checked = true;
            this.radioButton2018ToFTPDMI.Location = new System.Drawing.Point(25, 17);
            this.radioButton2018ToFTPDMI.Name = "radioButton2018ToFTPDMI";
            this.radioButton2018ToFTPDMI.Size = new System.Drawing.Size(118, 17);
            this.radioButton2018ToFTPDMI.TabIndex = 3;
            this.radioButton2018ToFTPDMI.TabStop = true;
            this.radioButton2018ToFTPDMI.Text = "2018 vers FTP QUAMERA";
            this.radioButton2018ToFTPDMI.UseVisualStyleBackColor = true;
            // 
            // radioButton2018Test
            // 
            this.radioButton2018Test.AutoSize = true;
            this.radioButton2018Test.Location = new System.Drawing.Point(267, 17);
            this.radioButton2018Test.Name = "radioButton2018Test";
            this.radioButton2018Test.Size = new System.Drawing.Size(69, 17);
            this.radioButton2018Test.TabIndex = 2;
            this.radioButton2018Test.Text = "2018 test";
            this.radioButton2018Test.UseVisualStyleBackColor = true;
            // 
            // radioButton2017
            // 
            this.radioButton2017.AutoSize = true;
            this.radioButton2017.Location = new System.Drawing.Point(212, 17);
            this.radioButton2017.Name = "radioButton2017";
            this.radioButton2017.Size = new System.Drawing.Size(49, 17);
            this.radioButton2017.TabIndex = 1;
            this.radioButton2017.Text = "2017";
            this.radioButton2017.UseVisualStyleBackColor = true;
            // 
            // radioButton2018
            // 
            this.radioButton2018.AutoSize = true;
            this.radioButton2018.Location = new System.Drawing.Point(152, 18);
            this.radioButton2018.Name = "radioButton2018";
            this.radioButton2018.Size = new System.Drawing.Size(49, 17);
            this.radioButton2018.TabIndex = 0;
            this.radioButton2018.Text = "2018";
            this.radioButton2018.UseVisualStyleBackColor = true;
            // 
            // buttonOpenDirIN
            // 
            this.buttonOpenDirIN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOpenDirIN.Image = global::GetFilesSFTP.Properties.Resources.dossier_16;
            this.buttonOpenDirIN.Location = new System.Drawing.Point(684, 19);
            this.buttonOpenDirIN.Name = "buttonOpenDirIN";
            this.buttonOpenDirIN.Size = new System.Drawing.Size(28, 23);
            this.buttonOpenDirIN.TabIndex = 16;
            this.toolTipOpenDir.SetToolTip(this.buttonOpenDirIN, "Ouvrir le dossier de téléchargement");
            this.buttonOpenDirIN.UseVisualStyleBackColor = true;
            this.buttonOpenDirIN.Click += new System.EventHandler(this.buttonOpenDirIN_Click);
            // 
            // toolTipOpenDir
            // 
            this.toolTipOpenDir.ToolTipTitle = "Ouvrir le dossier de téléchargement ";
            // 
            // buttongetLastFile
            // 
            this.buttongetLastFile.Font = new System.Drawing.Font("Berlin Sans FB", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttongetLastFile.Location = new System.Drawing.Point(327, 48);
            this.buttongetLastFile.Name = "buttongetLastFile";
            this.buttongetLastFile.Size = new System.Drawing.Size(170, 23);
            this.buttongetLastFile.TabIndex = 17;
            this.buttongetLastFile.Text = "Récupérer le dernier fichier";
            this.buttongetLastFile.UseVisualStyleBackColor = true;
            this.buttongetLastFile.Click += new System.EventHandler(this.buttongetLastFile_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClear.Location = new System.Drawing.Point(642, 348);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(59, 21);
            this.buttonClear.TabIndex = 18;
            this.buttonClear.Text = "Effacer";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(58, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(456, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Par défaut le fichier ppk est \"galmevex_private.ppk\" et se trouve dans le dossi" +
    "er du programme ";
            // 
            // buttontestConnexion
            // 
            this.buttontestConnexion.Font = new System.Drawing.Font("Berlin Sans FB", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttontestConnexion.Location = new System.Drawing.Point(327, 19);
            this.buttontestConnexion.Name = "buttontestConnexion";
            this.buttontestConnexion.Size = new System.Drawing.Size(170, 23);
            this.buttontestConnexion.TabIndex = 20;
            this.buttontestConnexion.Text = "Tester la connexion SFTP ";
            this.buttontestConnexion.UseVisualStyleBackColor = true;
            this.buttontestConnexion.Click += new System.EventHandler(this.buttontestConnexion_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.buttonTransferAllFiles);
            this.groupBox1.Controls.Add(this.buttongetLastFile);
            this.groupBox1.Controls.Add(this.buttontestConnexion);
            this.groupBox1.Controls.Add(this.buttongetFiles);
            this.groupBox1.Controls.Add(this.buttonList);
            this.groupBox1.Controls.Add(this.buttonOpenDirIN);
            this.groupBox1.Location = new System.Drawing.Point(8, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(719, 77);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Actions";
            // 
            // buttonTransferAllFiles
            // 
            this.buttonTransferAllFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTransferAllFiles.Location = new System.Drawing.Point(13, 19);
            this.buttonTransferAllFiles.Name = "buttonTransferAllFiles";
            this.buttonTransferAllFiles.Size = new System.Drawing.Size(302, 23);
            this.buttonTransferAllFiles.TabIndex = 21;
            this.buttonTransferAllFiles.Text = "Transférer tous les fichiers de SFTP vers FTP quamera";
            this.buttonTransferAllFiles.UseVisualStyleBackColor = true;
            this.buttonTransferAllFiles.Click += new System.EventHandler(this.buttonTransferAllFiles_Click);
            // 
            // groupBoxConfig
            // 
            this.groupBoxConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxConfig.Controls.Add(this.label6);
            this.groupBoxConfig.Controls.Add(this.groupBoxTest);
            this.groupBoxConfig.Controls.Add(this.buttonCloseConfig);
            this.groupBoxConfig.Controls.Add(this.buttonSaveFingerprint);
            this.groupBoxConfig.Controls.Add(this.textBoxkeyFingerprint);
            this.groupBoxConfig.Controls.Add(this.label4);
            this.groupBoxConfig.Controls.Add(this.label3);
            this.groupBoxConfig.Controls.Add(this.textBoxPPK);
            this.groupBoxConfig.Controls.Add(this.label1);
            this.groupBoxConfig.Controls.Add(this.textBoxNumEtab);
            this.groupBoxConfig.Controls.Add(this.label2);
            this.groupBoxConfig.Controls.Add(this.groupBoxMode);
            this.groupBoxConfig.Location = new System.Drawing.Point(12, 110);
            this.groupBoxConfig.Name = "groupBoxConfig";
            this.groupBoxConfig.Size = new System.Drawing.Size(680, 259);
            this.groupBoxConfig.TabIndex = 22;
            this.groupBoxConfig.TabStop = false;
            this.groupBoxConfig.Text = "Configuration";
            this.groupBoxConfig.Visible = false;
            // 
            // buttonSaveFingerprint
            // 
            this.buttonSaveFingerprint.Location = new System.Drawing.Point(455, 58);
            this.buttonSaveFingerprint.Name = "buttonSaveFingerprint";
            this.buttonSaveFingerprint.Size = new System.Drawing.Size(67, 23);
            this.buttonSaveFingerprint.TabIndex = 22;
            this.buttonSaveFingerprint.Text = "Enregistrer";
            this.buttonSaveFingerprint.UseVisualStyleBackColor = true;
            this.buttonSaveFingerprint.Click += new System.EventHandler(this.buttonSaveFingerprint_Click);
            // 
            // textBoxkeyFingerprint
            // 
            this.textBoxkeyFingerprint.Location = new System.Drawing.Point(131, 59);
            this.textBoxkeyFingerprint.Name = "textBoxkeyFingerprint";
            this.textBoxkeyFingerprint.Size = new System.Drawing.Size(323, 20);
            this.textBoxkeyFingerprint.TabIndex = 20;
            this.textBoxkeyFingerprint.Text = "ssh-rsa 1024 4c:45:ad:02:96:fe:1f:1b:13:95:57:4d:47:a0:7a:1c";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "PublicKey fingerprint";
            // 
            // groupBoxTest
            // 
            this.groupBoxTest.Controls.Add(this.buttonTest);
            this.groupBoxTest.Controls.Add(this.textBoxTest);
            this.groupBoxTest.Location = new System.Drawing.Point(10, 190);
            this.groupBoxTest.Name = "groupBoxTest";
            this.groupBoxTest.Size = new System.Drawing.Size(475, 35);
            this.groupBoxTest.TabIndex = 23;
            this.groupBoxTest.TabStop = false;
            this.groupBoxTest.Text = "Test";
            // 
            // buttonTest
            // 
            this.buttonTest.Location = new System.Drawing.Point(50, 9);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(89, 23);
            this.buttonTest.TabIndex = 18;
            this.buttonTest.Text = "Test";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // textBoxTest
            // 
            this.textBoxTest.Location = new System.Drawing.Point(147, 11);
            this.textBoxTest.Name = "textBoxTest";
            this.textBoxTest.Size = new System.Drawing.Size(308, 20);
            this.textBoxTest.TabIndex = 0;
            this.textBoxTest.Text = "F3505780.20180621_0698752E.csv";
            // 
            // timerTransfer
            // 
            this.timerTransfer.Interval = 600000;
            this.timerTransfer.Tick += new System.EventHandler(this.timerAction_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTransfertSFTPtoFTPQuamera,
            this.automatiqueToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(732, 24);
            this.menuStrip1.TabIndex = 24;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuTransfertSFTPtoFTPQuamera
            // 
            this.menuTransfertSFTPtoFTPQuamera.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.transférerTousLesFichiersDeSFTPVersFTPQuameraToolStripMenuItem,
            this.testerLaConnexionFTPToolStripMenuItem,
            this.récupérerLesFichiersEnLocalToolStripMenuItem,
            this.listerLesFichiersToolStripMenuItem,
            this.récupérerLeDernierFichierDuNumEtabToolStripMenuItem});
            this.menuTransfertSFTPtoFTPQuamera.Name = "menuTransfertSFTPtoFTPQuamera";
            this.menuTransfertSFTPtoFTPQuamera.Size = new System.Drawing.Size(54, 20);
            this.menuTransfertSFTPtoFTPQuamera.Text = "Action";
            // 
            // automatiqueToolStripMenuItem
            // 
            this.automatiqueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lancerTransfertAutoToolStripMenuItem,
            this.configurationToolStripMenuItem});
            this.automatiqueToolStripMenuItem.Name = "automatiqueToolStripMenuItem";
            this.automatiqueToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.automatiqueToolStripMenuItem.Text = "Gestion";
            // 
            // lancerTransfertAutoToolStripMenuItem
            // 
            this.lancerTransfertAutoToolStripMenuItem.Name = "lancerTransfertAutoToolStripMenuItem";
            this.lancerTransfertAutoToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.lancerTransfertAutoToolStripMenuItem.Text = "Lancer transfert auto";
            this.lancerTransfertAutoToolStripMenuItem.Click += new System.EventHandler(this.lancerTransfertAutoToolStripMenuItem_Click);
            // 
            // transférerTousLesFichiersDeSFTPVersFTPQuameraToolStripMenuItem
            // 
            this.transférerTousLesFichiersDeSFTPVersFTPQuameraToolStripMenuItem.Name = "transférerTousLesFichiersDeSFTPVersFTPQuameraToolStripMenuItem";
            this.transférerTousLesFichiersDeSFTPVersFTPQuameraToolStripMenuItem.Size = new System.Drawing.Size(327, 22);
            this.transférerTousLesFichiersDeSFTPVersFTPQuameraToolStripMenuItem.Text = "Transférer tous les fichiers de SFTP vers FTP quamera";
            this.transférerTousLesFichiersDeSFTPVersFTPQuameraToolStripMenuItem.Click += new System.EventHandler(this.buttonTransferAllFiles_Click);
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.configurationToolStripMenuItem.Text = "Configuration";
            this.configurationToolStripMenuItem.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
            // 
            // buttonCloseConfig
            // 
            this.buttonCloseConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCloseConfig.Location = new System.Drawing.Point(560, 230);
            this.buttonCloseConfig.Name = "buttonCloseConfig";
            this.buttonCloseConfig.Size = new System.Drawing.Size(114, 23);
            this.buttonCloseConfig.TabIndex = 23;
            this.buttonCloseConfig.Text = "Fermer configuration";
            this.buttonCloseConfig.UseVisualStyleBackColor = true;
            this.buttonCloseConfig.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
            // 
            // testerLaConnexionFTPToolStripMenuItem
            // 
            this.testerLaConnexionFTPToolStripMenuItem.Name = "testerLaConnexionFTPToolStripMenuItem";
            this.testerLaConnexionFTPToolStripMenuItem.Size = new System.Drawing.Size(327, 22);
            this.testerLaConnexionFTPToolStripMenuItem.Text = "Tester la connexion FTP";
            this.testerLaConnexionFTPToolStripMenuItem.Click += new System.EventHandler(this.buttontestConnexion_Click);
            // 
            // récupérerLesFichiersEnLocalToolStripMenuItem
            // 
            this.récupérerLesFichiersEnLocalToolStripMenuItem.Name = "récupérerLesFichiersEnLocalToolStripMenuItem";
            this.récupérerLesFichiersEnLocalToolStripMenuItem.Size = new System.Drawing.Size(327, 22);
            this.récupérerLesFichiersEnLocalToolStripMenuItem.Text = "Récupérer les fichiers en local ";
            this.récupérerLesFichiersEnLocalToolStripMenuItem.Click += new System.EventHandler(this.buttongetFiles_Click);
            // 
            // listerLesFichiersToolStripMenuItem
            // 
            this.listerLesFichiersToolStripMenuItem.Name = "listerLesFichiersToolStripMenuItem";
            this.listerLesFichiersToolStripMenuItem.Size = new System.Drawing.Size(327, 22);
            this.listerLesFichiersToolStripMenuItem.Text = "Lister les fichiers";
            this.listerLesFichiersToolStripMenuItem.Click += new System.EventHandler(this.buttonList_Click);
            // 
            // récupérerLeDernierFichierDuNumEtabToolStripMenuItem
            // 
            this.récupérerLeDernierFichierDuNumEtabToolStripMenuItem.Name = "récupérerLeDernierFichierDuNumEtabToolStripMenuItem";
            this.récupérerLeDernierFichierDuNumEtabToolStripMenuItem.Size = new System.Drawing.Size(327, 22);
            this.récupérerLeDernierFichierDuNumEtabToolStripMenuItem.Text = "Récupérer le dernier fichier du numEtab";
            this.récupérerLeDernierFichierDuNumEtabToolStripMenuItem.Click += new System.EventHandler(this.buttongetLastFile_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(184, 154);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(283, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "Par défaut, non renseigné. Tous les fichiers sont transférés";
            // 
            // FormSFTP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 381);
            this.Controls.Add(this.groupBoxConfig);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormSFTP";
            this.Text = "Galmevex transfert SFTP";
            this.Load += new System.EventHandler(this.formLoad);
            this.groupBoxMode.ResumeLayout(false);
            this.groupBoxMode.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBoxConfig.ResumeLayout(false);
            this.groupBoxConfig.PerformLayout();
            this.groupBoxTest.ResumeLayout(false);
            this.groupBoxTest.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private System.Windows.Forms.Button buttonList;
        private System.Windows.Forms.TextBox textBoxPPK;
        private System.Windows.Forms.Button buttongetFiles;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer timerStart;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxNumEtab;
        private System.Windows.Forms.GroupBox groupBoxMode;
        private System.Windows.Forms.RadioButton radioButton2017;
        private System.Windows.Forms.RadioButton radioButton2018;
        private System.Windows.Forms.Button buttonOpenDirIN;
        private System.Windows.Forms.ToolTip toolTipOpenDir;
        private System.Windows.Forms.Button buttongetLastFile;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.RadioButton radioButton2018Test;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttontestConnexion;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxConfig;
        private System.Windows.Forms.Button buttonSaveFingerprint;
        private System.Windows.Forms.TextBox textBoxkeyFingerprint;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBoxTest;
        private System.Windows.Forms.Button buttonTest;
        private System.Windows.Forms.TextBox textBoxTest;
        private System.Windows.Forms.RadioButton radioButton2018ToFTPDMI;
        private System.Windows.Forms.Button buttonTransferAllFiles;
        private System.Windows.Forms.Timer timerTransfer;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuTransfertSFTPtoFTPQuamera;
        private System.Windows.Forms.ToolStripMenuItem automatiqueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lancerTransfertAutoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transférerTousLesFichiersDeSFTPVersFTPQuameraToolStripMenuItem;
        private System.Windows.Forms.Button buttonCloseConfig;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStripMenuItem testerLaConnexionFTPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem récupérerLesFichiersEnLocalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listerLesFichiersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem récupérerLeDernierFichierDuNumEtabToolStripMenuItem;
    }
}
