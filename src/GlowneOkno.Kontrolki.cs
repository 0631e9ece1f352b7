/*
 * Builds the form's controls, serial port and timers, and wires their event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace BELRATOR
{
	public partial class GlowneOkno : Form
	{
		/// <summary>
		/// Layout stays suspended until every control is configured, then resumes at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(GlowneOkno));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			this.czyJestCzytnik = new System.Windows.Forms.Timer(this.components);
			this.menuStrip1 = new MenuStrip();
			this.plikToolStripMenuItem = new ToolStripMenuItem();
			this.eksportujToolStripMenuItem = new ToolStripMenuItem();
			this.językAplikacjiToolStripMenuItem = new ToolStripMenuItem();
			this.englishToolStripMenuItem = new ToolStripMenuItem();
			this.polskiToolStripMenuItem = new ToolStripMenuItem();
			this.pomocToolStripMenuItem = new ToolStripMenuItem();
			this.oProgramieToolStripMenuItem = new ToolStripMenuItem();
			this.zakończToolStripMenuItem = new ToolStripMenuItem();
			this.tabControl1 = new TabControl();
			this.tabKarty = new TabPage();
			this.dataGridView = new DataGridView();
			this.ColumnNp = new DataGridViewTextBoxColumn();
			this.ColumnLokalizacja = new DataGridViewTextBoxColumn();
			this.ColumnNumerKarty = new DataGridViewTextBoxColumn();
			this.ColumnKomentarz = new DataGridViewTextBoxColumn();
			this.CheckBoxUsuwanieGrid = new DataGridViewCheckBoxColumn();
			this.tabOpcje = new TabPage();
			this.groupBoxDoTestowania = new GroupBox();
			this.labelDataZczasuUnix = new Label();
			this.label3 = new Label();
			this.labelFW = new Label();
			this.label2 = new Label();
			this.buttonDoCSV = new Button();
			this.buttonUstFabryczne = new Button();
			this.buttonWypelnianieKartami = new Button();
			this.labelNadanyIdentyfikator = new Label();
			this.buttonCzyszczenieIdentUnixowego = new Button();
			this.buttonNadajIdentyfikator = new Button();
			this.label1 = new Label();
			this.buttonPrzywrocUst = new Button();
			this.groupBoxCzyszczPamieci = new GroupBox();
			this.buttonUsuwanieKart = new Button();
			this.buttonUstFabrWelbelio = new Button();
			this.buttonZapiszUst = new Button();
			this.groupBoxUstCzytnika = new GroupBox();
			this.labelUstawCzasu = new Label();
			this.textBoxUstawianieCzasu = new TextBox();
			this.labelSek = new Label();
			this.checkBoxKartaMaster = new CheckBox();
			this.labelTryb = new Label();
			this.labelKartaMaster = new Label();
			this.radioButtonMonostabilny = new RadioButton();
			this.radioButtonBistabilny = new RadioButton();
			this.checkBoxBrzeczyk = new CheckBox();
			this.labelBrzeczyk = new Label();
			this.groupBoxKopiaZapasowa = new GroupBox();
			this.buttonDearchiwizacja = new Button();
			this.buttonArchiwizacja = new Button();
			this.progressBar1 = new ProgressBar();
			this.comboBoxWyborPortu = new ComboBox();
			this.serialPort = new SerialPort(this.components);
			this.labelWyborPortu = new Label();
			this.openFileDialog1 = new OpenFileDialog();
			this.saveFileDialog1 = new SaveFileDialog();
			this.labelIdenCzytnika = new Label();
			this.textBoxIdentCzytnika = new TextBox();
			this.panelDioda = new Panel();
			this.buttonUsunKarte = new Button();
			this.buttonDodajKarte = new Button();
			this.buttonAktualizacjaDanych = new Button();
			this.labelIdentUkryty = new Label();
			this.labelStan = new Label();
			this.statusStrip1 = new StatusStrip();
			this.toolStripStatusLabel1 = new ToolStripStatusLabel();
			this.toolTipPrzyciski = new ToolTip(this.components);
			this.timerProgressBar = new System.Windows.Forms.Timer(this.components);
			this.backgroundWorker1 = new BackgroundWorker();
			this.wytnijToolStripMenuItem = new ToolStripMenuItem();
			this.kopiujToolStripMenuItem = new ToolStripMenuItem();
			this.wklejToolStripMenuItem = new ToolStripMenuItem();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.menuStrip1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabKarty.SuspendLayout();
			((ISupportInitialize)this.dataGridView).BeginInit();
			this.tabOpcje.SuspendLayout();
			this.groupBoxDoTestowania.SuspendLayout();
			this.groupBoxCzyszczPamieci.SuspendLayout();
			this.groupBoxUstCzytnika.SuspendLayout();
			this.groupBoxKopiaZapasowa.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// czyJestCzytnik
			// 
			this.czyJestCzytnik.Interval = 1000;
			this.czyJestCzytnik.Tick += new EventHandler(this.czyJestCzytnik_Tick);
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = SystemColors.MenuBar;
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.ImageScalingSize = new Size(20, 20);
			this.menuStrip1.Items.AddRange(new ToolStripItem[] {
				this.plikToolStripMenuItem});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// plikToolStripMenuItem
			// 
			resources.ApplyResources(this.plikToolStripMenuItem, "plikToolStripMenuItem");
			this.plikToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.plikToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.eksportujToolStripMenuItem,
				this.językAplikacjiToolStripMenuItem,
				this.pomocToolStripMenuItem,
				this.oProgramieToolStripMenuItem,
				this.zakończToolStripMenuItem});
			this.plikToolStripMenuItem.Name = "plikToolStripMenuItem";
			// 
			// eksportujToolStripMenuItem
			// 
			resources.ApplyResources(this.eksportujToolStripMenuItem, "eksportujToolStripMenuItem");
			this.eksportujToolStripMenuItem.Name = "eksportujToolStripMenuItem";
			this.eksportujToolStripMenuItem.Click += new EventHandler(this.eksportujToolStripMenuItem_Click);
			// 
			// językAplikacjiToolStripMenuItem
			// 
			this.językAplikacjiToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.englishToolStripMenuItem,
				this.polskiToolStripMenuItem});
			this.językAplikacjiToolStripMenuItem.Name = "językAplikacjiToolStripMenuItem";
			resources.ApplyResources(this.językAplikacjiToolStripMenuItem, "językAplikacjiToolStripMenuItem");
			// 
			// englishToolStripMenuItem
			// 
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
			this.englishToolStripMenuItem.Click += new EventHandler(this.englishToolStripMenuItem_Click);
			// 
			// polskiToolStripMenuItem
			// 
			this.polskiToolStripMenuItem.Name = "polskiToolStripMenuItem";
			resources.ApplyResources(this.polskiToolStripMenuItem, "polskiToolStripMenuItem");
			this.polskiToolStripMenuItem.Click += new EventHandler(this.polskiToolStripMenuItem_Click);
			// 
			// pomocToolStripMenuItem
			// 
			this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
			resources.ApplyResources(this.pomocToolStripMenuItem, "pomocToolStripMenuItem");
			this.pomocToolStripMenuItem.Click += new EventHandler(this.pomocToolStripMenuItem_Click);
			// 
			// oProgramieToolStripMenuItem
			// 
			this.oProgramieToolStripMenuItem.Name = "oProgramieToolStripMenuItem";
			resources.ApplyResources(this.oProgramieToolStripMenuItem, "oProgramieToolStripMenuItem");
			this.oProgramieToolStripMenuItem.Click += new EventHandler(this.oProgramieToolStripMenuItem_Click);
			// 
			// zakończToolStripMenuItem
			// 
			this.zakończToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.zakończToolStripMenuItem.Name = "zakończToolStripMenuItem";
			resources.ApplyResources(this.zakończToolStripMenuItem, "zakończToolStripMenuItem");
			this.zakończToolStripMenuItem.Click += new EventHandler(this.zakończToolStripMenuItem_Click);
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
			this.tabKarty.Controls.Add(this.dataGridView);
			resources.ApplyResources(this.tabKarty, "tabKarty");
			this.tabKarty.Name = "tabKarty";
			this.tabKarty.UseVisualStyleBackColor = true;
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToOrderColumns = true;
			this.dataGridView.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = SystemColors.Window;
			dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.GradientActiveCaption;
			dataGridViewCellStyle1.SelectionForeColor = Color.White;
			this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView.BackgroundColor = SystemColors.ActiveBorder;
			this.dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
				this.ColumnNp,
				this.ColumnLokalizacja,
				this.ColumnNumerKarty,
				this.ColumnKomentarz,
				this.CheckBoxUsuwanieGrid});
			this.dataGridView.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridView.Cursor = Cursors.Default;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 9.75F);
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.GradientActiveCaption;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.dataGridView, "dataGridView");
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView.CellClick += new DataGridViewCellEventHandler(this.dataGridView_CellClick);
			this.dataGridView.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
			this.dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
			this.dataGridView.CellEnter += new DataGridViewCellEventHandler(this.dataGridView_CellEnter);
			this.dataGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick_1);
			this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
			this.dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
			this.dataGridView.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
			// 
			// ColumnNp
			// 
			this.ColumnNp.Frozen = true;
			resources.ApplyResources(this.ColumnNp, "ColumnNp");
			this.ColumnNp.MaxInputLength = 4;
			this.ColumnNp.Name = "ColumnNp";
			this.ColumnNp.ReadOnly = true;
			this.ColumnNp.Resizable = DataGridViewTriState.False;
			this.ColumnNp.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// ColumnLokalizacja
			// 
			this.ColumnLokalizacja.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.ColumnLokalizacja.FillWeight = 51.31579F;
			this.ColumnLokalizacja.Frozen = true;
			resources.ApplyResources(this.ColumnLokalizacja, "ColumnLokalizacja");
			this.ColumnLokalizacja.Name = "ColumnLokalizacja";
			this.ColumnLokalizacja.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// ColumnNumerKarty
			// 
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.TopCenter;
			this.ColumnNumerKarty.DefaultCellStyle = dataGridViewCellStyle4;
			this.ColumnNumerKarty.FillWeight = 197.3684F;
			this.ColumnNumerKarty.Frozen = true;
			resources.ApplyResources(this.ColumnNumerKarty, "ColumnNumerKarty");
			this.ColumnNumerKarty.MaxInputLength = 10;
			this.ColumnNumerKarty.Name = "ColumnNumerKarty";
			this.ColumnNumerKarty.ReadOnly = true;
			this.ColumnNumerKarty.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// ColumnKomentarz
			// 
			this.ColumnKomentarz.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnKomentarz.FillWeight = 51.31579F;
			resources.ApplyResources(this.ColumnKomentarz, "ColumnKomentarz");
			this.ColumnKomentarz.Name = "ColumnKomentarz";
			this.ColumnKomentarz.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// CheckBoxUsuwanieGrid
			// 
			this.CheckBoxUsuwanieGrid.FillWeight = 5F;
			resources.ApplyResources(this.CheckBoxUsuwanieGrid, "CheckBoxUsuwanieGrid");
			this.CheckBoxUsuwanieGrid.Name = "CheckBoxUsuwanieGrid";
			// 
			// tabOpcje
			// 
			this.tabOpcje.Controls.Add(this.groupBoxDoTestowania);
			this.tabOpcje.Controls.Add(this.buttonPrzywrocUst);
			this.tabOpcje.Controls.Add(this.groupBoxCzyszczPamieci);
			this.tabOpcje.Controls.Add(this.buttonZapiszUst);
			this.tabOpcje.Controls.Add(this.groupBoxUstCzytnika);
			this.tabOpcje.Controls.Add(this.groupBoxKopiaZapasowa);
			resources.ApplyResources(this.tabOpcje, "tabOpcje");
			this.tabOpcje.Name = "tabOpcje";
			// 
			// groupBoxDoTestowania
			// 
			this.groupBoxDoTestowania.Controls.Add(this.labelDataZczasuUnix);
			this.groupBoxDoTestowania.Controls.Add(this.label3);
			this.groupBoxDoTestowania.Controls.Add(this.labelFW);
			this.groupBoxDoTestowania.Controls.Add(this.label2);
			this.groupBoxDoTestowania.Controls.Add(this.buttonDoCSV);
			this.groupBoxDoTestowania.Controls.Add(this.buttonUstFabryczne);
			this.groupBoxDoTestowania.Controls.Add(this.buttonWypelnianieKartami);
			this.groupBoxDoTestowania.Controls.Add(this.labelNadanyIdentyfikator);
			this.groupBoxDoTestowania.Controls.Add(this.buttonCzyszczenieIdentUnixowego);
			this.groupBoxDoTestowania.Controls.Add(this.buttonNadajIdentyfikator);
			this.groupBoxDoTestowania.Controls.Add(this.label1);
			resources.ApplyResources(this.groupBoxDoTestowania, "groupBoxDoTestowania");
			this.groupBoxDoTestowania.Name = "groupBoxDoTestowania";
			this.groupBoxDoTestowania.TabStop = false;
			// 
			// labelDataZczasuUnix
			// 
			resources.ApplyResources(this.labelDataZczasuUnix, "labelDataZczasuUnix");
			this.labelDataZczasuUnix.Name = "labelDataZczasuUnix";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// labelFW
			// 
			resources.ApplyResources(this.labelFW, "labelFW");
			this.labelFW.Name = "labelFW";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// buttonDoCSV
			// 
			resources.ApplyResources(this.buttonDoCSV, "buttonDoCSV");
			this.buttonDoCSV.Name = "buttonDoCSV";
			this.buttonDoCSV.UseVisualStyleBackColor = true;
			this.buttonDoCSV.Click += new EventHandler(this.buttonDoCSV_Click);
			// 
			// buttonUstFabryczne
			// 
			resources.ApplyResources(this.buttonUstFabryczne, "buttonUstFabryczne");
			this.buttonUstFabryczne.Name = "buttonUstFabryczne";
			this.toolTipPrzyciski.SetToolTip(this.buttonUstFabryczne, resources.GetString("buttonUstFabryczne.ToolTip"));
			this.buttonUstFabryczne.UseVisualStyleBackColor = true;
			this.buttonUstFabryczne.Click += new EventHandler(this.buttonUstFabryczne_Click);
			// 
			// buttonWypelnianieKartami
			// 
			resources.ApplyResources(this.buttonWypelnianieKartami, "buttonWypelnianieKartami");
			this.buttonWypelnianieKartami.Name = "buttonWypelnianieKartami";
			this.buttonWypelnianieKartami.UseVisualStyleBackColor = true;
			this.buttonWypelnianieKartami.Click += new EventHandler(this.buttonWypelnianieKartami_Click);
			// 
			// labelNadanyIdentyfikator
			// 
			resources.ApplyResources(this.labelNadanyIdentyfikator, "labelNadanyIdentyfikator");
			this.labelNadanyIdentyfikator.Name = "labelNadanyIdentyfikator";
			// 
			// buttonCzyszczenieIdentUnixowego
			// 
			resources.ApplyResources(this.buttonCzyszczenieIdentUnixowego, "buttonCzyszczenieIdentUnixowego");
			this.buttonCzyszczenieIdentUnixowego.Name = "buttonCzyszczenieIdentUnixowego";
			this.buttonCzyszczenieIdentUnixowego.UseVisualStyleBackColor = true;
			this.buttonCzyszczenieIdentUnixowego.Click += new EventHandler(this.buttonCzyszczenieIdentUnixowego_Click);
			// 
			// buttonNadajIdentyfikator
			// 
			resources.ApplyResources(this.buttonNadajIdentyfikator, "buttonNadajIdentyfikator");
			this.buttonNadajIdentyfikator.Name = "buttonNadajIdentyfikator";
			this.buttonNadajIdentyfikator.UseVisualStyleBackColor = true;
			this.buttonNadajIdentyfikator.Click += new EventHandler(this.buttonNadajIdentyfikator_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// buttonPrzywrocUst
			// 
			resources.ApplyResources(this.buttonPrzywrocUst, "buttonPrzywrocUst");
			this.buttonPrzywrocUst.Name = "buttonPrzywrocUst";
			this.toolTipPrzyciski.SetToolTip(this.buttonPrzywrocUst, resources.GetString("buttonPrzywrocUst.ToolTip"));
			this.buttonPrzywrocUst.UseVisualStyleBackColor = true;
			this.buttonPrzywrocUst.Click += new EventHandler(this.buttonPrzywrocUst_Click);
			// 
			// groupBoxCzyszczPamieci
			// 
			this.groupBoxCzyszczPamieci.Controls.Add(this.buttonUsuwanieKart);
			this.groupBoxCzyszczPamieci.Controls.Add(this.buttonUstFabrWelbelio);
			resources.ApplyResources(this.groupBoxCzyszczPamieci, "groupBoxCzyszczPamieci");
			this.groupBoxCzyszczPamieci.Name = "groupBoxCzyszczPamieci";
			this.groupBoxCzyszczPamieci.TabStop = false;
			// 
			// buttonUsuwanieKart
			// 
			resources.ApplyResources(this.buttonUsuwanieKart, "buttonUsuwanieKart");
			this.buttonUsuwanieKart.Name = "buttonUsuwanieKart";
			this.toolTipPrzyciski.SetToolTip(this.buttonUsuwanieKart, resources.GetString("buttonUsuwanieKart.ToolTip"));
			this.buttonUsuwanieKart.UseVisualStyleBackColor = true;
			this.buttonUsuwanieKart.Click += new EventHandler(this.buttonUsuwanieKart_Click);
			// 
			// buttonUstFabrWelbelio
			// 
			resources.ApplyResources(this.buttonUstFabrWelbelio, "buttonUstFabrWelbelio");
			this.buttonUstFabrWelbelio.Name = "buttonUstFabrWelbelio";
			this.toolTipPrzyciski.SetToolTip(this.buttonUstFabrWelbelio, resources.GetString("buttonUstFabrWelbelio.ToolTip"));
			this.buttonUstFabrWelbelio.UseVisualStyleBackColor = true;
			this.buttonUstFabrWelbelio.Click += new EventHandler(this.buttonUstFabrWelbelio_Click);
			// 
			// buttonZapiszUst
			// 
			resources.ApplyResources(this.buttonZapiszUst, "buttonZapiszUst");
			this.buttonZapiszUst.Name = "buttonZapiszUst";
			this.buttonZapiszUst.UseVisualStyleBackColor = true;
			this.buttonZapiszUst.Click += new EventHandler(this.buttonZapiszUst_Click);
			// 
			// groupBoxUstCzytnika
			// 
			this.groupBoxUstCzytnika.Controls.Add(this.labelUstawCzasu);
			this.groupBoxUstCzytnika.Controls.Add(this.textBoxUstawianieCzasu);
			this.groupBoxUstCzytnika.Controls.Add(this.labelSek);
			this.groupBoxUstCzytnika.Controls.Add(this.checkBoxKartaMaster);
			this.groupBoxUstCzytnika.Controls.Add(this.labelTryb);
			this.groupBoxUstCzytnika.Controls.Add(this.labelKartaMaster);
			this.groupBoxUstCzytnika.Controls.Add(this.radioButtonMonostabilny);
			this.groupBoxUstCzytnika.Controls.Add(this.radioButtonBistabilny);
			this.groupBoxUstCzytnika.Controls.Add(this.checkBoxBrzeczyk);
			this.groupBoxUstCzytnika.Controls.Add(this.labelBrzeczyk);
			resources.ApplyResources(this.groupBoxUstCzytnika, "groupBoxUstCzytnika");
			this.groupBoxUstCzytnika.Name = "groupBoxUstCzytnika";
			this.groupBoxUstCzytnika.TabStop = false;
			// 
			// labelUstawCzasu
			// 
			resources.ApplyResources(this.labelUstawCzasu, "labelUstawCzasu");
			this.labelUstawCzasu.Name = "labelUstawCzasu";
			// 
			// textBoxUstawianieCzasu
			// 
			resources.ApplyResources(this.textBoxUstawianieCzasu, "textBoxUstawianieCzasu");
			this.textBoxUstawianieCzasu.Name = "textBoxUstawianieCzasu";
			this.textBoxUstawianieCzasu.TextChanged += new EventHandler(this.textBoxUstawianieCzasu_TextChanged);
			this.textBoxUstawianieCzasu.KeyPress += new KeyPressEventHandler(this.textBoxUstawianieCzasu_KeyPress);
			// 
			// labelSek
			// 
			resources.ApplyResources(this.labelSek, "labelSek");
			this.labelSek.Name = "labelSek";
			// 
			// checkBoxKartaMaster
			// 
			resources.ApplyResources(this.checkBoxKartaMaster, "checkBoxKartaMaster");
			this.checkBoxKartaMaster.Name = "checkBoxKartaMaster";
			this.checkBoxKartaMaster.UseVisualStyleBackColor = true;
			this.checkBoxKartaMaster.CheckedChanged += new EventHandler(this.checkBoxKartaMaster_CheckedChanged);
			// 
			// labelTryb
			// 
			resources.ApplyResources(this.labelTryb, "labelTryb");
			this.labelTryb.Name = "labelTryb";
			// 
			// labelKartaMaster
			// 
			resources.ApplyResources(this.labelKartaMaster, "labelKartaMaster");
			this.labelKartaMaster.Name = "labelKartaMaster";
			// 
			// radioButtonMonostabilny
			// 
			resources.ApplyResources(this.radioButtonMonostabilny, "radioButtonMonostabilny");
			this.radioButtonMonostabilny.Name = "radioButtonMonostabilny";
			this.radioButtonMonostabilny.UseVisualStyleBackColor = true;
			this.radioButtonMonostabilny.CheckedChanged += new EventHandler(this.radioButtonMonostabilny_CheckedChanged);
			// 
			// radioButtonBistabilny
			// 
			resources.ApplyResources(this.radioButtonBistabilny, "radioButtonBistabilny");
			this.radioButtonBistabilny.Name = "radioButtonBistabilny";
			this.radioButtonBistabilny.UseVisualStyleBackColor = true;
			this.radioButtonBistabilny.CheckedChanged += new EventHandler(this.radioButtonBistabilny_CheckedChanged);
			// 
			// checkBoxBrzeczyk
			// 
			resources.ApplyResources(this.checkBoxBrzeczyk, "checkBoxBrzeczyk");
			this.checkBoxBrzeczyk.Name = "checkBoxBrzeczyk";
			this.checkBoxBrzeczyk.UseVisualStyleBackColor = true;
			this.checkBoxBrzeczyk.CheckedChanged += new EventHandler(this.checkBoxBrzeczyk_CheckedChanged);
			this.checkBoxBrzeczyk.CheckStateChanged += new EventHandler(this.checkBoxBrzeczyk_CheckStateChanged);
			// 
			// labelBrzeczyk
			// 
			resources.ApplyResources(this.labelBrzeczyk, "labelBrzeczyk");
			this.labelBrzeczyk.Name = "labelBrzeczyk";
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
			this.buttonDearchiwizacja.Click += new EventHandler(this.buttonDearchiwizacja_Click);
			// 
			// buttonArchiwizacja
			// 
			resources.ApplyResources(this.buttonArchiwizacja, "buttonArchiwizacja");
			this.buttonArchiwizacja.Name = "buttonArchiwizacja";
			this.toolTipPrzyciski.SetToolTip(this.buttonArchiwizacja, resources.GetString("buttonArchiwizacja.ToolTip"));
			this.buttonArchiwizacja.UseVisualStyleBackColor = true;
			this.buttonArchiwizacja.Click += new EventHandler(this.buttonArchiwizacja_Click);
			// 
			// progressBar1
			// 
			resources.ApplyResources(this.progressBar1, "progressBar1");
			this.progressBar1.Name = "progressBar1";
			// 
			// comboBoxWyborPortu
			// 
			this.comboBoxWyborPortu.DropDownStyle = ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxWyborPortu, "comboBoxWyborPortu");
			this.comboBoxWyborPortu.FormattingEnabled = true;
			this.comboBoxWyborPortu.Name = "comboBoxWyborPortu";
			this.comboBoxWyborPortu.SelectedIndexChanged += new EventHandler(this.comboBoxWyborPortu_SelectedIndexChanged);
			this.comboBoxWyborPortu.Click += new EventHandler(this.comboBoxWyborPortu_Click);
			// 
			// serialPort
			// 
			this.serialPort.BaudRate = 57600;
			this.serialPort.DataReceived += new SerialDataReceivedEventHandler(this.serialPort_DataReceived);
			// 
			// labelWyborPortu
			// 
			resources.ApplyResources(this.labelWyborPortu, "labelWyborPortu");
			this.labelWyborPortu.Name = "labelWyborPortu";
			this.labelWyborPortu.Click += new EventHandler(this.labelWyborPortu_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "and";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Tag = "";
			// 
			// labelIdenCzytnika
			// 
			resources.ApplyResources(this.labelIdenCzytnika, "labelIdenCzytnika");
			this.labelIdenCzytnika.Name = "labelIdenCzytnika";
			// 
			// textBoxIdentCzytnika
			// 
			resources.ApplyResources(this.textBoxIdentCzytnika, "textBoxIdentCzytnika");
			this.textBoxIdentCzytnika.Name = "textBoxIdentCzytnika";
			this.textBoxIdentCzytnika.ShortcutsEnabled = false;
			this.textBoxIdentCzytnika.TextChanged += new EventHandler(this.textBoxIdentCzytnika_TextChanged);
			this.textBoxIdentCzytnika.KeyPress += new KeyPressEventHandler(this.textBoxIdentCzytnika_KeyPress);
			// 
			// panelDioda
			// 
			resources.ApplyResources(this.panelDioda, "panelDioda");
			this.panelDioda.Name = "panelDioda";
			this.toolTipPrzyciski.SetToolTip(this.panelDioda, resources.GetString("panelDioda.ToolTip"));
			// 
			// buttonUsunKarte
			// 
			resources.ApplyResources(this.buttonUsunKarte, "buttonUsunKarte");
			this.buttonUsunKarte.Name = "buttonUsunKarte";
			this.toolTipPrzyciski.SetToolTip(this.buttonUsunKarte, resources.GetString("buttonUsunKarte.ToolTip"));
			this.buttonUsunKarte.UseVisualStyleBackColor = true;
			this.buttonUsunKarte.Click += new EventHandler(this.buttonUsunKarte_Click);
			// 
			// buttonDodajKarte
			// 
			resources.ApplyResources(this.buttonDodajKarte, "buttonDodajKarte");
			this.buttonDodajKarte.Name = "buttonDodajKarte";
			this.toolTipPrzyciski.SetToolTip(this.buttonDodajKarte, resources.GetString("buttonDodajKarte.ToolTip"));
			this.buttonDodajKarte.UseVisualStyleBackColor = true;
			this.buttonDodajKarte.Click += new EventHandler(this.buttonDodajKarte_Click);
			// 
			// buttonAktualizacjaDanych
			// 
			resources.ApplyResources(this.buttonAktualizacjaDanych, "buttonAktualizacjaDanych");
			this.buttonAktualizacjaDanych.Name = "buttonAktualizacjaDanych";
			this.toolTipPrzyciski.SetToolTip(this.buttonAktualizacjaDanych, resources.GetString("buttonAktualizacjaDanych.ToolTip"));
			this.buttonAktualizacjaDanych.UseVisualStyleBackColor = true;
			this.buttonAktualizacjaDanych.Click += new EventHandler(this.buttonAktualizacjaDanych_Click);
			// 
			// labelIdentUkryty
			// 
			resources.ApplyResources(this.labelIdentUkryty, "labelIdentUkryty");
			this.labelIdentUkryty.ForeColor = SystemColors.HotTrack;
			this.labelIdentUkryty.Name = "labelIdentUkryty";
			// 
			// labelStan
			// 
			resources.ApplyResources(this.labelStan, "labelStan");
			this.labelStan.Name = "labelStan";
			// 
			// statusStrip1
			// 
			this.statusStrip1.ImageScalingSize = new Size(20, 20);
			this.statusStrip1.Items.AddRange(new ToolStripItem[] {
				this.toolStripStatusLabel1});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.SizingGrip = false;
			// 
			// toolStripStatusLabel1
			// 
			resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
			this.toolStripStatusLabel1.ForeColor = SystemColors.MenuHighlight;
			this.toolStripStatusLabel1.LinkColor = Color.Navy;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			// 
			// toolTipPrzyciski
			// 
			this.toolTipPrzyciski.AutoPopDelay = 5000;
			this.toolTipPrzyciski.InitialDelay = 1000;
			this.toolTipPrzyciski.ReshowDelay = 100;
			// 
			// timerProgressBar
			// 
			this.timerProgressBar.Interval = 500;
			this.timerProgressBar.Tick += new EventHandler(this.timerProgressBar_Tick);
			// 
			// wytnijToolStripMenuItem
			// 
			resources.ApplyResources(this.wytnijToolStripMenuItem, "wytnijToolStripMenuItem");
			this.wytnijToolStripMenuItem.Name = "wytnijToolStripMenuItem";
			this.wytnijToolStripMenuItem.Click += new EventHandler(this.wytnijToolStripMenuItem_Click);
			// 
			// kopiujToolStripMenuItem
			// 
			resources.ApplyResources(this.kopiujToolStripMenuItem, "kopiujToolStripMenuItem");
			this.kopiujToolStripMenuItem.Name = "kopiujToolStripMenuItem";
			this.kopiujToolStripMenuItem.Click += new EventHandler(this.kopiujToolStripMenuItem_Click);
			// 
			// wklejToolStripMenuItem
			// 
			resources.ApplyResources(this.wklejToolStripMenuItem, "wklejToolStripMenuItem");
			this.wklejToolStripMenuItem.Name = "wklejToolStripMenuItem";
			this.wklejToolStripMenuItem.Click += new EventHandler(this.wklejToolStripMenuItem_Click);
			// 
			// contextMenuStrip1
			// 
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			this.contextMenuStrip1.ImageScalingSize = new Size(20, 20);
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
				this.wytnijToolStripMenuItem,
				this.kopiujToolStripMenuItem,
				this.wklejToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			// 
			// GlowneOkno
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.labelStan);
			this.Controls.Add(this.panelDioda);
			this.Controls.Add(this.buttonUsunKarte);
			this.Controls.Add(this.labelIdentUkryty);
			this.Controls.Add(this.textBoxIdentCzytnika);
			this.Controls.Add(this.buttonAktualizacjaDanych);
			this.Controls.Add(this.buttonDodajKarte);
			this.Controls.Add(this.labelIdenCzytnika);
			this.Controls.Add(this.labelWyborPortu);
			this.Controls.Add(this.comboBoxWyborPortu);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.statusStrip1);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "GlowneOkno";
			this.FormClosing += new FormClosingEventHandler(this.GlowneOkno_FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabKarty.ResumeLayout(false);
			((ISupportInitialize)this.dataGridView).EndInit();
			this.tabOpcje.ResumeLayout(false);
			this.groupBoxDoTestowania.ResumeLayout(false);
			this.groupBoxDoTestowania.PerformLayout();
			this.groupBoxCzyszczPamieci.ResumeLayout(false);
			this.groupBoxUstCzytnika.ResumeLayout(false);
			this.groupBoxUstCzytnika.PerformLayout();
			this.groupBoxKopiaZapasowa.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
} // end BELRATOR
