namespace BELRATOR
{
    partial class GlowneOkno
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponentStary()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlowneOkno));
            this.groupBoxUstCzytnika = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ColumnKomentarz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLokalizacja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNumerKarty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckBoxUsuwanieGrid = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.textBoxUstawianieCzasu = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.wytnijToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopiujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wklejToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.toolTipPrzyciski = new System.Windows.Forms.ToolTip(this.components);
            this.buttonUstFabryczne = new System.Windows.Forms.Button();
            this.buttonPrzywrocUst = new System.Windows.Forms.Button();
            this.buttonZapiszUst = new System.Windows.Forms.Button();
            this.panelDioda = new System.Windows.Forms.Panel();
            this.labelStan = new System.Windows.Forms.Label();
            this.checkBoxBrzeczyk = new System.Windows.Forms.CheckBox();
            this.labelBrzeczyk = new System.Windows.Forms.Label();
            this.labelUstawCzasu = new System.Windows.Forms.Label();
            this.labelTryb = new System.Windows.Forms.Label();
            this.groupBoxKopiaZapasowa = new System.Windows.Forms.GroupBox();
            this.buttonDearchiwizacja = new System.Windows.Forms.Button();
            this.buttonArchiwizacja = new System.Windows.Forms.Button();
            this.checkBoxKartaMaster = new System.Windows.Forms.CheckBox();
            this.labelKartaMaster = new System.Windows.Forms.Label();
            this.labelSek = new System.Windows.Forms.Label();
            this.radioButtonMonostabilny = new System.Windows.Forms.RadioButton();
            this.radioButtonBistabilny = new System.Windows.Forms.RadioButton();
            this.groupBoxCzyszczPamieci = new System.Windows.Forms.GroupBox();
            this.buttonWypelnianieKartami = new System.Windows.Forms.Button();
            this.buttonCzyszczenieIdentUnixowego = new System.Windows.Forms.Button();
            this.labelIdentUkryty = new System.Windows.Forms.Label();
            this.buttonUsuwanieKart = new System.Windows.Forms.Button();
            this.buttonNadajIdentyfikator = new System.Windows.Forms.Button();
            this.buttonDodajKarte = new System.Windows.Forms.Button();
            this.buttonUsunKarte = new System.Windows.Forms.Button();
            this.labelIdenCzytnika = new System.Windows.Forms.Label();
            this.textBoxIdentCzytnika = new System.Windows.Forms.TextBox();
            this.labelNadanyIdentyfikator = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabKarty = new System.Windows.Forms.TabPage();
            this.tabOpcje = new System.Windows.Forms.TabPage();
            this.buttonUstFabrWelbelio = new System.Windows.Forms.Button();
            this.comboBoxWyborPortu = new System.Windows.Forms.ComboBox();
            this.labelWyborPortu = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.plikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zakończToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.buttonAktualizacjaDanych = new System.Windows.Forms.Button();
            this.czyJestCzytnik = new System.Windows.Forms.Timer(this.components);
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.timerProgressBar = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.oProgramieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.językAplikacjiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.polskiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonDoCSV = new System.Windows.Forms.Button();
            this.eksportujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelFW = new System.Windows.Forms.Label();
            this.groupBoxUstCzytnika.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.groupBoxKopiaZapasowa.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabKarty.SuspendLayout();
            this.tabOpcje.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxUstCzytnika
            // 
            this.groupBoxUstCzytnika.Controls.Add(this.label1);
            this.groupBoxUstCzytnika.Controls.Add(this.dataGridView);
            this.groupBoxUstCzytnika.Controls.Add(this.buttonUstFabryczne);
            this.groupBoxUstCzytnika.Controls.Add(this.buttonPrzywrocUst);
            this.groupBoxUstCzytnika.Controls.Add(this.buttonZapiszUst);
            this.groupBoxUstCzytnika.Controls.Add(this.panelDioda);
            this.groupBoxUstCzytnika.Controls.Add(this.labelStan);
            this.groupBoxUstCzytnika.Controls.Add(this.checkBoxBrzeczyk);
            this.groupBoxUstCzytnika.Controls.Add(this.labelBrzeczyk);
            this.groupBoxUstCzytnika.Controls.Add(this.labelUstawCzasu);
            this.groupBoxUstCzytnika.Controls.Add(this.labelTryb);
            this.groupBoxUstCzytnika.Controls.Add(this.groupBoxKopiaZapasowa);
            this.groupBoxUstCzytnika.Controls.Add(this.labelSek);
            this.groupBoxUstCzytnika.Controls.Add(this.radioButtonMonostabilny);
            this.groupBoxUstCzytnika.Controls.Add(this.radioButtonBistabilny);
            resources.ApplyResources(this.groupBoxUstCzytnika, "groupBoxUstCzytnika");
            this.groupBoxUstCzytnika.Name = "groupBoxUstCzytnika";
            this.groupBoxUstCzytnika.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTipPrzyciski.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // ColumnKomentarz
            // 
            resources.ApplyResources(this.ColumnKomentarz, "ColumnKomentarz");
            this.ColumnKomentarz.Name = "ColumnKomentarz";
            this.ColumnKomentarz.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnKomentarz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColumnLokalizacja
            // 
            resources.ApplyResources(this.ColumnLokalizacja, "ColumnLokalizacja");
            this.ColumnLokalizacja.Name = "ColumnLokalizacja";
            this.ColumnLokalizacja.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnLokalizacja.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColumnNumerKarty
            // 
            resources.ApplyResources(this.ColumnNumerKarty, "ColumnNumerKarty");
            this.ColumnNumerKarty.Name = "ColumnNumerKarty";
            this.ColumnNumerKarty.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColumnNp
            // 
            resources.ApplyResources(this.ColumnNp, "ColumnNp");
            this.ColumnNp.Name = "ColumnNp";
            this.ColumnNp.ReadOnly = true;
            this.ColumnNp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnNp.Tag = "";
            // 
            // CheckBoxUsuwanieGrid
            // 
            resources.ApplyResources(this.CheckBoxUsuwanieGrid, "CheckBoxUsuwanieGrid");
            this.CheckBoxUsuwanieGrid.Name = "CheckBoxUsuwanieGrid";
            this.CheckBoxUsuwanieGrid.ReadOnly = true;
            this.CheckBoxUsuwanieGrid.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // textBoxUstawianieCzasu
            // 
            resources.ApplyResources(this.textBoxUstawianieCzasu, "textBoxUstawianieCzasu");
            this.textBoxUstawianieCzasu.Name = "textBoxUstawianieCzasu";
            this.toolTipPrzyciski.SetToolTip(this.textBoxUstawianieCzasu, resources.GetString("textBoxUstawianieCzasu.ToolTip"));
            this.textBoxUstawianieCzasu.TextChanged += new System.EventHandler(this.textBoxUstawianieCzasu_TextChanged);
            this.textBoxUstawianieCzasu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUstawianieCzasu_KeyPress);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wytnijToolStripMenuItem,
            this.kopiujToolStripMenuItem,
            this.wklejToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // wytnijToolStripMenuItem
            // 
            this.wytnijToolStripMenuItem.Name = "wytnijToolStripMenuItem";
            resources.ApplyResources(this.wytnijToolStripMenuItem, "wytnijToolStripMenuItem");
            this.wytnijToolStripMenuItem.Click += new System.EventHandler(this.wytnijToolStripMenuItem_Click);
            // 
            // kopiujToolStripMenuItem
            // 
            this.kopiujToolStripMenuItem.Name = "kopiujToolStripMenuItem";
            resources.ApplyResources(this.kopiujToolStripMenuItem, "kopiujToolStripMenuItem");
            this.kopiujToolStripMenuItem.Click += new System.EventHandler(this.kopiujToolStripMenuItem_Click);
            // 
            // wklejToolStripMenuItem
            // 
            this.wklejToolStripMenuItem.Name = "wklejToolStripMenuItem";
            resources.ApplyResources(this.wklejToolStripMenuItem, "wklejToolStripMenuItem");
            this.wklejToolStripMenuItem.Click += new System.EventHandler(this.wklejToolStripMenuItem_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowDrop = true;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnNp,
            this.ColumnNumerKarty,
            this.ColumnLokalizacja,
            this.ColumnKomentarz,
            this.CheckBoxUsuwanieGrid});
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            this.dataGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView_KeyPress);
            // 
            // buttonUstFabryczne
            // 
            resources.ApplyResources(this.buttonUstFabryczne, "buttonUstFabryczne");
            this.buttonUstFabryczne.Name = "buttonUstFabryczne";
            this.toolTipPrzyciski.SetToolTip(this.buttonUstFabryczne, resources.GetString("buttonUstFabryczne.ToolTip"));
            this.buttonUstFabryczne.UseVisualStyleBackColor = true;
            this.buttonUstFabryczne.Click += new System.EventHandler(this.buttonUstFabryczne_Click);
            // 
            // buttonPrzywrocUst
            // 
            resources.ApplyResources(this.buttonPrzywrocUst, "buttonPrzywrocUst");
            this.buttonPrzywrocUst.Name = "buttonPrzywrocUst";
            this.toolTipPrzyciski.SetToolTip(this.buttonPrzywrocUst, resources.GetString("buttonPrzywrocUst.ToolTip"));
            this.buttonPrzywrocUst.UseVisualStyleBackColor = true;
            this.buttonPrzywrocUst.Click += new System.EventHandler(this.buttonPrzywrocUst_Click);
            // 
            // buttonZapiszUst
            // 
            resources.ApplyResources(this.buttonZapiszUst, "buttonZapiszUst");
            this.buttonZapiszUst.Name = "buttonZapiszUst";
            this.toolTipPrzyciski.SetToolTip(this.buttonZapiszUst, resources.GetString("buttonZapiszUst.ToolTip"));
            this.buttonZapiszUst.UseVisualStyleBackColor = true;
            this.buttonZapiszUst.Click += new System.EventHandler(this.buttonZapiszUst_Click);
            // 
            // panelDioda
            // 
            this.panelDioda.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.panelDioda, "panelDioda");
            this.panelDioda.Name = "panelDioda";
            // 
            // labelStan
            // 
            resources.ApplyResources(this.labelStan, "labelStan");
            this.labelStan.Name = "labelStan";
            // 
            // checkBoxBrzeczyk
            // 
            resources.ApplyResources(this.checkBoxBrzeczyk, "checkBoxBrzeczyk");
            this.checkBoxBrzeczyk.Name = "checkBoxBrzeczyk";
            this.checkBoxBrzeczyk.UseVisualStyleBackColor = true;
            this.checkBoxBrzeczyk.CheckedChanged += new System.EventHandler(this.checkBoxBrzeczyk_CheckedChanged);
            this.checkBoxBrzeczyk.CheckStateChanged += new System.EventHandler(this.checkBoxBrzeczyk_CheckStateChanged);
            // 
            // labelBrzeczyk
            // 
            resources.ApplyResources(this.labelBrzeczyk, "labelBrzeczyk");
            this.labelBrzeczyk.Name = "labelBrzeczyk";
            // 
            // labelUstawCzasu
            // 
            resources.ApplyResources(this.labelUstawCzasu, "labelUstawCzasu");
            this.labelUstawCzasu.Name = "labelUstawCzasu";
            this.toolTipPrzyciski.SetToolTip(this.labelUstawCzasu, resources.GetString("labelUstawCzasu.ToolTip"));
            // 
            // labelTryb
            // 
            resources.ApplyResources(this.labelTryb, "labelTryb");
            this.labelTryb.Name = "labelTryb";
            this.toolTipPrzyciski.SetToolTip(this.labelTryb, resources.GetString("labelTryb.ToolTip"));
            // 
            // groupBoxKopiaZapasowa
            // 
            this.groupBoxKopiaZapasowa.Controls.Add(this.buttonDearchiwizacja);
            this.groupBoxKopiaZapasowa.Controls.Add(this.buttonArchiwizacja);
            resources.ApplyResources(this.groupBoxKopiaZapasowa, "groupBoxKopiaZapasowa");
            this.groupBoxKopiaZapasowa.Name = "groupBoxKopiaZapasowa";
            this.groupBoxKopiaZapasowa.TabStop = false;
            // 
            // buttonDearchiwizacja
            // 
            resources.ApplyResources(this.buttonDearchiwizacja, "buttonDearchiwizacja");
            this.buttonDearchiwizacja.Name = "buttonDearchiwizacja";
            this.toolTipPrzyciski.SetToolTip(this.buttonDearchiwizacja, resources.GetString("buttonDearchiwizacja.ToolTip"));
            this.buttonDearchiwizacja.UseVisualStyleBackColor = true;
            this.buttonDearchiwizacja.Click += new System.EventHandler(this.buttonDearchiwizacja_Click);
            // 
            // buttonArchiwizacja
            // 
            resources.ApplyResources(this.buttonArchiwizacja, "buttonArchiwizacja");
            this.buttonArchiwizacja.Name = "buttonArchiwizacja";
            this.toolTipPrzyciski.SetToolTip(this.buttonArchiwizacja, resources.GetString("buttonArchiwizacja.ToolTip"));
            this.buttonArchiwizacja.UseVisualStyleBackColor = true;
            this.buttonArchiwizacja.Click += new System.EventHandler(this.buttonArchiwizacja_Click);
            // 
            // checkBoxKartaMaster
            // 
            resources.ApplyResources(this.checkBoxKartaMaster, "checkBoxKartaMaster");
            this.checkBoxKartaMaster.Name = "checkBoxKartaMaster";
            this.checkBoxKartaMaster.UseVisualStyleBackColor = true;
            this.checkBoxKartaMaster.CheckedChanged += new System.EventHandler(this.checkBoxKartaMaster_CheckedChanged);
            // 
            // labelKartaMaster
            // 
            resources.ApplyResources(this.labelKartaMaster, "labelKartaMaster");
            this.labelKartaMaster.Name = "labelKartaMaster";
            this.toolTipPrzyciski.SetToolTip(this.labelKartaMaster, resources.GetString("labelKartaMaster.ToolTip"));
            // 
            // labelSek
            // 
            resources.ApplyResources(this.labelSek, "labelSek");
            this.labelSek.Name = "labelSek";
            // 
            // radioButtonMonostabilny
            // 
            resources.ApplyResources(this.radioButtonMonostabilny, "radioButtonMonostabilny");
            this.radioButtonMonostabilny.Name = "radioButtonMonostabilny";
            this.radioButtonMonostabilny.UseVisualStyleBackColor = true;
            this.radioButtonMonostabilny.CheckedChanged += new System.EventHandler(this.radioButtonMonostabilny_CheckedChanged);
            // 
            // radioButtonBistabilny
            // 
            resources.ApplyResources(this.radioButtonBistabilny, "radioButtonBistabilny");
            this.radioButtonBistabilny.Name = "radioButtonBistabilny";
            this.radioButtonBistabilny.UseVisualStyleBackColor = true;
            this.radioButtonBistabilny.CheckedChanged += new System.EventHandler(this.radioButtonBistabilny_CheckedChanged);
            // 
            // groupBoxCzyszczPamieci
            // 
            resources.ApplyResources(this.groupBoxCzyszczPamieci, "groupBoxCzyszczPamieci");
            this.groupBoxCzyszczPamieci.Name = "groupBoxCzyszczPamieci";
            this.groupBoxCzyszczPamieci.TabStop = false;
            // 
            // buttonWypelnianieKartami
            // 
            resources.ApplyResources(this.buttonWypelnianieKartami, "buttonWypelnianieKartami");
            this.buttonWypelnianieKartami.Name = "buttonWypelnianieKartami";
            this.toolTipPrzyciski.SetToolTip(this.buttonWypelnianieKartami, resources.GetString("buttonWypelnianieKartami.ToolTip"));
            this.buttonWypelnianieKartami.UseVisualStyleBackColor = true;
            this.buttonWypelnianieKartami.Click += new System.EventHandler(this.buttonWypelnianieKartami_Click);
            // 
            // buttonCzyszczenieIdentUnixowego
            // 
            resources.ApplyResources(this.buttonCzyszczenieIdentUnixowego, "buttonCzyszczenieIdentUnixowego");
            this.buttonCzyszczenieIdentUnixowego.Name = "buttonCzyszczenieIdentUnixowego";
            this.toolTipPrzyciski.SetToolTip(this.buttonCzyszczenieIdentUnixowego, resources.GetString("buttonCzyszczenieIdentUnixowego.ToolTip"));
            this.buttonCzyszczenieIdentUnixowego.UseVisualStyleBackColor = true;
            this.buttonCzyszczenieIdentUnixowego.Click += new System.EventHandler(this.buttonCzyszczenieIdentUnixowego_Click);
            // 
            // labelIdentUkryty
            // 
            resources.ApplyResources(this.labelIdentUkryty, "labelIdentUkryty");
            this.labelIdentUkryty.Name = "labelIdentUkryty";
            // 
            // buttonUsuwanieKart
            // 
            resources.ApplyResources(this.buttonUsuwanieKart, "buttonUsuwanieKart");
            this.buttonUsuwanieKart.Name = "buttonUsuwanieKart";
            this.toolTipPrzyciski.SetToolTip(this.buttonUsuwanieKart, resources.GetString("buttonUsuwanieKart.ToolTip"));
            this.buttonUsuwanieKart.UseVisualStyleBackColor = true;
            this.buttonUsuwanieKart.Click += new System.EventHandler(this.buttonUsuwanieKart_Click);
            // 
            // buttonNadajIdentyfikator
            // 
            resources.ApplyResources(this.buttonNadajIdentyfikator, "buttonNadajIdentyfikator");
            this.buttonNadajIdentyfikator.Name = "buttonNadajIdentyfikator";
            this.toolTipPrzyciski.SetToolTip(this.buttonNadajIdentyfikator, resources.GetString("buttonNadajIdentyfikator.ToolTip"));
            this.buttonNadajIdentyfikator.UseVisualStyleBackColor = true;
            this.buttonNadajIdentyfikator.Click += new System.EventHandler(this.buttonNadajIdentyfikator_Click);
            // 
            // buttonDodajKarte
            // 
            resources.ApplyResources(this.buttonDodajKarte, "buttonDodajKarte");
            this.buttonDodajKarte.Name = "buttonDodajKarte";
            this.toolTipPrzyciski.SetToolTip(this.buttonDodajKarte, resources.GetString("buttonDodajKarte.ToolTip"));
            this.buttonDodajKarte.UseVisualStyleBackColor = true;
            this.buttonDodajKarte.Click += new System.EventHandler(this.buttonDodajKarte_Click);
            // 
            // buttonUsunKarte
            // 
            resources.ApplyResources(this.buttonUsunKarte, "buttonUsunKarte");
            this.buttonUsunKarte.Name = "buttonUsunKarte";
            this.toolTipPrzyciski.SetToolTip(this.buttonUsunKarte, resources.GetString("buttonUsunKarte.ToolTip"));
            this.buttonUsunKarte.UseVisualStyleBackColor = true;
            this.buttonUsunKarte.Click += new System.EventHandler(this.buttonUsunKarte_Click);
            // 
            // labelIdenCzytnika
            // 
            resources.ApplyResources(this.labelIdenCzytnika, "labelIdenCzytnika");
            this.labelIdenCzytnika.Name = "labelIdenCzytnika";
            this.toolTipPrzyciski.SetToolTip(this.labelIdenCzytnika, resources.GetString("labelIdenCzytnika.ToolTip"));
            // 
            // textBoxIdentCzytnika
            // 
            resources.ApplyResources(this.textBoxIdentCzytnika, "textBoxIdentCzytnika");
            this.textBoxIdentCzytnika.Name = "textBoxIdentCzytnika";
            this.textBoxIdentCzytnika.TextChanged += new System.EventHandler(this.textBoxIdentCzytnika_TextChanged);
            this.textBoxIdentCzytnika.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIdentCzytnika_KeyPress);
            // 
            // labelNadanyIdentyfikator
            // 
            resources.ApplyResources(this.labelNadanyIdentyfikator, "labelNadanyIdentyfikator");
            this.labelNadanyIdentyfikator.Name = "labelNadanyIdentyfikator";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabKarty);
            this.tabControl1.Controls.Add(this.tabOpcje);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabKarty
            // 
            this.tabKarty.BackColor = System.Drawing.SystemColors.Control;
            this.tabKarty.Controls.Add(this.labelNadanyIdentyfikator);
            this.tabKarty.Controls.Add(this.textBoxIdentCzytnika);
            this.tabKarty.Controls.Add(this.labelIdenCzytnika);
            this.tabKarty.Controls.Add(this.buttonUsunKarte);
            this.tabKarty.Controls.Add(this.buttonDodajKarte);
            this.tabKarty.Controls.Add(this.buttonNadajIdentyfikator);
            this.tabKarty.Controls.Add(this.buttonUsuwanieKart);
            this.tabKarty.Controls.Add(this.labelIdentUkryty);
            this.tabKarty.Controls.Add(this.buttonCzyszczenieIdentUnixowego);
            this.tabKarty.Controls.Add(this.buttonWypelnianieKartami);
            this.tabKarty.Controls.Add(this.groupBoxCzyszczPamieci);
            resources.ApplyResources(this.tabKarty, "tabKarty");
            this.tabKarty.Name = "tabKarty";
            // 
            // tabOpcje
            // 
            this.tabOpcje.BackColor = System.Drawing.SystemColors.Control;
            this.tabOpcje.Controls.Add(this.checkBoxKartaMaster);
            this.tabOpcje.Controls.Add(this.labelKartaMaster);
            this.tabOpcje.Controls.Add(this.buttonUstFabrWelbelio);
            this.tabOpcje.Controls.Add(this.comboBoxWyborPortu);
            this.tabOpcje.Controls.Add(this.labelWyborPortu);
            this.tabOpcje.Controls.Add(this.groupBoxUstCzytnika);
            this.tabOpcje.Controls.Add(this.buttonAktualizacjaDanych);
            this.tabOpcje.Controls.Add(this.textBoxUstawianieCzasu);
            resources.ApplyResources(this.tabOpcje, "tabOpcje");
            this.tabOpcje.Name = "tabOpcje";
            // 
            // buttonUstFabrWelbelio
            // 
            resources.ApplyResources(this.buttonUstFabrWelbelio, "buttonUstFabrWelbelio");
            this.buttonUstFabrWelbelio.Name = "buttonUstFabrWelbelio";
            this.buttonUstFabrWelbelio.UseVisualStyleBackColor = true;
            this.buttonUstFabrWelbelio.Click += new System.EventHandler(this.buttonUstFabrWelbelio_Click);
            // 
            // comboBoxWyborPortu
            // 
            this.comboBoxWyborPortu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWyborPortu.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxWyborPortu, "comboBoxWyborPortu");
            this.comboBoxWyborPortu.Name = "comboBoxWyborPortu";
            // 
            // labelWyborPortu
            // 
            resources.ApplyResources(this.labelWyborPortu, "labelWyborPortu");
            this.labelWyborPortu.Name = "labelWyborPortu";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plikToolStripMenuItem,
            this.eksportujToolStripMenuItem,
            this.oProgramieToolStripMenuItem,
            this.pomocToolStripMenuItem,
            this.językAplikacjiToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // plikToolStripMenuItem
            // 
            this.plikToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zakończToolStripMenuItem});
            this.plikToolStripMenuItem.Name = "plikToolStripMenuItem";
            resources.ApplyResources(this.plikToolStripMenuItem, "plikToolStripMenuItem");
            // 
            // zakończToolStripMenuItem
            // 
            this.zakończToolStripMenuItem.Name = "zakończToolStripMenuItem";
            resources.ApplyResources(this.zakończToolStripMenuItem, "zakończToolStripMenuItem");
            this.zakończToolStripMenuItem.Click += new System.EventHandler(this.zakończToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // buttonAktualizacjaDanych
            // 
            resources.ApplyResources(this.buttonAktualizacjaDanych, "buttonAktualizacjaDanych");
            this.buttonAktualizacjaDanych.Name = "buttonAktualizacjaDanych";
            this.toolTipPrzyciski.SetToolTip(this.buttonAktualizacjaDanych, resources.GetString("buttonAktualizacjaDanych.ToolTip"));
            this.buttonAktualizacjaDanych.UseVisualStyleBackColor = true;
            this.buttonAktualizacjaDanych.Click += new System.EventHandler(this.buttonAktualizacjaDanych_Click);
            // 
            // czyJestCzytnik
            // 
            this.czyJestCzytnik.Enabled = true;
            this.czyJestCzytnik.Interval = 500;
            this.czyJestCzytnik.Tick += new System.EventHandler(this.czyJestCzytnik_Tick);
            // 
            // serialPort
            // 
            this.serialPort.BaudRate = 115200;
            this.serialPort.ReadBufferSize = 204800;
            this.serialPort.ReadTimeout = 500;
            this.serialPort.WriteBufferSize = 204800;
            this.serialPort.WriteTimeout = 500;
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Spring = true;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            // 
            // timerProgressBar
            // 
            this.timerProgressBar.Tick += new System.EventHandler(this.timerProgressBar_Tick);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Step = 1;
            // 
            // oProgramieToolStripMenuItem
            // 
            this.oProgramieToolStripMenuItem.Name = "oProgramieToolStripMenuItem";
            resources.ApplyResources(this.oProgramieToolStripMenuItem, "oProgramieToolStripMenuItem");
            this.oProgramieToolStripMenuItem.Click += new System.EventHandler(this.oProgramieToolStripMenuItem_Click);
            // 
            // pomocToolStripMenuItem
            // 
            this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
            resources.ApplyResources(this.pomocToolStripMenuItem, "pomocToolStripMenuItem");
            this.pomocToolStripMenuItem.Click += new System.EventHandler(this.pomocToolStripMenuItem_Click);
            // 
            // językAplikacjiToolStripMenuItem
            // 
            this.językAplikacjiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.polskiToolStripMenuItem,
            this.englishToolStripMenuItem});
            this.językAplikacjiToolStripMenuItem.Name = "językAplikacjiToolStripMenuItem";
            resources.ApplyResources(this.językAplikacjiToolStripMenuItem, "językAplikacjiToolStripMenuItem");
            // 
            // polskiToolStripMenuItem
            // 
            this.polskiToolStripMenuItem.CheckOnClick = true;
            this.polskiToolStripMenuItem.Name = "polskiToolStripMenuItem";
            resources.ApplyResources(this.polskiToolStripMenuItem, "polskiToolStripMenuItem");
            this.polskiToolStripMenuItem.Click += new System.EventHandler(this.polskiToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.CheckOnClick = true;
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // buttonDoCSV
            // 
            resources.ApplyResources(this.buttonDoCSV, "buttonDoCSV");
            this.buttonDoCSV.Name = "buttonDoCSV";
            this.buttonDoCSV.UseVisualStyleBackColor = true;
            this.buttonDoCSV.Click += new System.EventHandler(this.buttonDoCSV_Click);
            // 
            // eksportujToolStripMenuItem
            // 
            this.eksportujToolStripMenuItem.Name = "eksportujToolStripMenuItem";
            resources.ApplyResources(this.eksportujToolStripMenuItem, "eksportujToolStripMenuItem");
            this.eksportujToolStripMenuItem.Click += new System.EventHandler(this.eksportujToolStripMenuItem_Click);
            // 
            // labelFW
            // 
            resources.ApplyResources(this.labelFW, "labelFW");
            this.labelFW.Name = "labelFW";
            // 
            // GlowneOkno
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelFW);
            this.Controls.Add(this.buttonDoCSV);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "GlowneOkno";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GlowneOkno_FormClosing);
            this.groupBoxUstCzytnika.ResumeLayout(false);
            this.groupBoxUstCzytnika.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.groupBoxKopiaZapasowa.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabKarty.ResumeLayout(false);
            this.tabKarty.PerformLayout();
            this.tabOpcje.ResumeLayout(false);
            this.tabOpcje.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBoxUstCzytnika;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem plikToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabKarty;
        private System.Windows.Forms.TabPage tabOpcje;
        private System.Windows.Forms.ComboBox comboBoxWyborPortu;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.Label labelWyborPortu;
        private System.Windows.Forms.ToolStripMenuItem zakończToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label labelIdenCzytnika;
        private System.Windows.Forms.TextBox textBoxIdentCzytnika;
        private System.Windows.Forms.Label labelTryb;
        private System.Windows.Forms.TextBox textBoxUstawianieCzasu;
        private System.Windows.Forms.Label labelUstawCzasu;
        private System.Windows.Forms.RadioButton radioButtonBistabilny;
        private System.Windows.Forms.RadioButton radioButtonMonostabilny;
        private System.Windows.Forms.CheckBox checkBoxBrzeczyk;
        private System.Windows.Forms.Label labelBrzeczyk;
        private System.Windows.Forms.Button buttonAktualizacjaDanych;
        private System.Windows.Forms.Button buttonUsunKarte;
        private System.Windows.Forms.GroupBox groupBoxKopiaZapasowa;
        private System.Windows.Forms.Button buttonArchiwizacja;
        private System.Windows.Forms.Label labelSek;
        private System.Windows.Forms.Button buttonDodajKarte;
        private System.Windows.Forms.Label labelKartaMaster;
        private System.Windows.Forms.CheckBox checkBoxKartaMaster;
        private System.Windows.Forms.Button buttonUsuwanieKart;
        private System.Windows.Forms.Button buttonPrzywrocUst;
        private System.Windows.Forms.GroupBox groupBoxCzyszczPamieci;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Timer czyJestCzytnik;
        private System.Windows.Forms.Label labelIdentUkryty;
        private System.Windows.Forms.Panel panelDioda;
        private System.Windows.Forms.Label labelStan;
        private System.Windows.Forms.ToolTip toolTipPrzyciski;
        private System.Windows.Forms.Button buttonZapiszUst;
        private System.Windows.Forms.Button buttonUstFabryczne;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem oProgramieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem;
        private System.Windows.Forms.Button buttonUstFabrWelbelio;
        public System.Windows.Forms.Timer timerProgressBar;
        private System.Windows.Forms.Button buttonDearchiwizacja;
        private System.Windows.Forms.Button buttonNadajIdentyfikator;
        private System.Windows.Forms.Label labelNadanyIdentyfikator;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonCzyszczenieIdentUnixowego;
        private System.Windows.Forms.Button buttonWypelnianieKartami;
        private System.Windows.Forms.GroupBox groupBoxDoTestowania;
        private System.Windows.Forms.ToolStripMenuItem językAplikacjiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem polskiToolStripMenuItem;
        private System.Windows.Forms.Button buttonDoCSV;
        private System.Windows.Forms.ToolStripMenuItem eksportujToolStripMenuItem;
        private System.Windows.Forms.Label labelFW;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelDataZczasuUnix;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLokalizacja;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNumerKarty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnKomentarz;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBoxUsuwanieGrid;
        private System.Windows.Forms.ToolStripMenuItem wytnijToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kopiujToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wklejToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    }
}
