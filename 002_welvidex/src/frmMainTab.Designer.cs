namespace welvidex
{
    partial class frmMainTab
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainTab));
            this.tabFiles = new System.Windows.Forms.TabControl();
            this.tpgDaControllare = new System.Windows.Forms.TabPage();
            this.lblFornitura = new System.Windows.Forms.Label();
            this.btnEliminaTuttoDaControllare = new System.Windows.Forms.Button();
            this.prbFiles = new System.Windows.Forms.ProgressBar();
            this.btnAvvia = new System.Windows.Forms.Button();
            this.dgvDaControllare = new System.Windows.Forms.DataGridView();
            this.colSelezionatoGrid1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colNomeGrid1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataGrid1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKbGrid1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPercorsoGrid1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatoGrid1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnRimoviDaControllare = new System.Windows.Forms.Button();
            this.btnAggiungiFile = new System.Windows.Forms.Button();
            this.tpgErrate = new System.Windows.Forms.TabPage();
            this.btnEliminaTuttoErrate = new System.Windows.Forms.Button();
            this.btnLogErrate = new System.Windows.Forms.Button();
            this.dgvErrate = new System.Windows.Forms.DataGridView();
            this.colSelezionatoGrid5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colNomeGrid5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataGrid5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKbGrid5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPercorsoGrid5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatoGrid5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnRimuoviErrate = new System.Windows.Forms.Button();
            this.tpgDaConfermare = new System.Windows.Forms.TabPage();
            this.btnEliminaTuttoDaConfermare = new System.Windows.Forms.Button();
            this.btnLogDaConfermare = new System.Windows.Forms.Button();
            this.btnRimuoviDaConfermare = new System.Windows.Forms.Button();
            this.btnConfermaForniture = new System.Windows.Forms.Button();
            this.dgvDaConfermare = new System.Windows.Forms.DataGridView();
            this.colSelezionatoGrid2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colNomeGrid2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataGrid2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKbGrid2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPercorsoGrid2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatoGrid2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.tpgDaFirmare = new System.Windows.Forms.TabPage();
            this.btnEliminaTuttoDaFirmare = new System.Windows.Forms.Button();
            this.btnFirma = new System.Windows.Forms.Button();
            this.dgvDaFirmare = new System.Windows.Forms.DataGridView();
            this.colSelezionatoGrid3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colNomeGrid3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataGrid3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKbGrid3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPercorsoGrid3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatoGrid3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnLogDaFirmare = new System.Windows.Forms.Button();
            this.btnRimuoviDaFirmare = new System.Windows.Forms.Button();
            this.tpgFirmate = new System.Windows.Forms.TabPage();
            this.btnEliminaTuttoFirmato = new System.Windows.Forms.Button();
            this.btnLogFirmati = new System.Windows.Forms.Button();
            this.dgvFirmate = new System.Windows.Forms.DataGridView();
            this.colSelezionatoGrid4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colNomeGrid4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataGrid4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKbGrid4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPercorsoGrid4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatoGrid4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnRimuoviFirmato = new System.Windows.Forms.Button();
            this.imlFiles = new System.Windows.Forms.ImageList(this.components);
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mniEsci = new System.Windows.Forms.ToolStripMenuItem();
            this.mniPreferenze = new System.Windows.Forms.ToolStripMenuItem();
            this.mniCertificati = new System.Windows.Forms.ToolStripMenuItem();
            this.mniImpostazioni = new System.Windows.Forms.ToolStripMenuItem();
            this.mniParametri = new System.Windows.Forms.ToolStripMenuItem();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.tabFiles.SuspendLayout();
            this.tpgDaControllare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDaControllare)).BeginInit();
            this.tpgErrate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvErrate)).BeginInit();
            this.tpgDaConfermare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDaConfermare)).BeginInit();
            this.tpgDaFirmare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDaFirmare)).BeginInit();
            this.tpgFirmate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFirmate)).BeginInit();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabFiles
            // 
            this.tabFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabFiles.Controls.Add(this.tpgDaControllare);
            this.tabFiles.Controls.Add(this.tpgErrate);
            this.tabFiles.Controls.Add(this.tpgDaConfermare);
            this.tabFiles.Controls.Add(this.tpgDaFirmare);
            this.tabFiles.Controls.Add(this.tpgFirmate);
            this.tabFiles.ImageList = this.imlFiles;
            this.tabFiles.ItemSize = new System.Drawing.Size(83, 21);
            this.tabFiles.Location = new System.Drawing.Point(12, 27);
            this.tabFiles.Name = "tabFiles";
            this.tabFiles.SelectedIndex = 0;
            this.tabFiles.Size = new System.Drawing.Size(897, 509);
            this.tabFiles.TabIndex = 0;
            // 
            // tpgDaControllare
            // 
            this.tpgDaControllare.Controls.Add(this.lblFornitura);
            this.tpgDaControllare.Controls.Add(this.btnEliminaTuttoDaControllare);
            this.tpgDaControllare.Controls.Add(this.prbFiles);
            this.tpgDaControllare.Controls.Add(this.btnAvvia);
            this.tpgDaControllare.Controls.Add(this.dgvDaControllare);
            this.tpgDaControllare.Controls.Add(this.btnRimoviDaControllare);
            this.tpgDaControllare.Controls.Add(this.btnAggiungiFile);
            this.tpgDaControllare.ImageIndex = 5;
            this.tpgDaControllare.Location = new System.Drawing.Point(4, 25);
            this.tpgDaControllare.Name = "tpgDaControllare";
            this.tpgDaControllare.Padding = new System.Windows.Forms.Padding(3);
            this.tpgDaControllare.Size = new System.Drawing.Size(889, 480);
            this.tpgDaControllare.TabIndex = 0;
            this.tpgDaControllare.Tag = "Forniture da controllare {0:#;;}";
            this.tpgDaControllare.Text = "Forniture da controllare";
            this.tpgDaControllare.UseVisualStyleBackColor = true;
            // 
            // lblFornitura
            // 
            this.lblFornitura.AutoSize = true;
            this.lblFornitura.Location = new System.Drawing.Point(6, 456);
            this.lblFornitura.Name = "lblFornitura";
            this.lblFornitura.Size = new System.Drawing.Size(101, 13);
            this.lblFornitura.TabIndex = 25;
            this.lblFornitura.Text = "Fornitura 999 di 999";
            this.lblFornitura.Visible = false;
            // 
            // btnEliminaTuttoDaControllare
            // 
            this.btnEliminaTuttoDaControllare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEliminaTuttoDaControllare.Enabled = false;
            this.btnEliminaTuttoDaControllare.Location = new System.Drawing.Point(773, 6);
            this.btnEliminaTuttoDaControllare.Name = "btnEliminaTuttoDaControllare";
            this.btnEliminaTuttoDaControllare.Size = new System.Drawing.Size(110, 23);
            this.btnEliminaTuttoDaControllare.TabIndex = 24;
            this.btnEliminaTuttoDaControllare.Text = "Elimina &tutto";
            this.btnEliminaTuttoDaControllare.UseVisualStyleBackColor = true;
            this.btnEliminaTuttoDaControllare.Click += new System.EventHandler(this.btnEliminaTutto_Click);
            // 
            // prbFiles
            // 
            this.prbFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prbFiles.Location = new System.Drawing.Point(113, 452);
            this.prbFiles.MarqueeAnimationSpeed = 0;
            this.prbFiles.Name = "prbFiles";
            this.prbFiles.Size = new System.Drawing.Size(674, 22);
            this.prbFiles.Step = 1;
            this.prbFiles.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prbFiles.TabIndex = 23;
            this.prbFiles.Visible = false;
            // 
            // btnAvvia
            // 
            this.btnAvvia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAvvia.Enabled = false;
            this.btnAvvia.Location = new System.Drawing.Point(793, 451);
            this.btnAvvia.Name = "btnAvvia";
            this.btnAvvia.Size = new System.Drawing.Size(90, 23);
            this.btnAvvia.TabIndex = 22;
            this.btnAvvia.Text = "&Avvia procedura";
            this.btnAvvia.UseVisualStyleBackColor = true;
            this.btnAvvia.Click += new System.EventHandler(this.btnControllaForniture_Click);
            // 
            // dgvDaControllare
            // 
            this.dgvDaControllare.AllowUserToAddRows = false;
            this.dgvDaControllare.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.dgvDaControllare.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDaControllare.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDaControllare.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvDaControllare.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvDaControllare.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDaControllare.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelezionatoGrid1,
            this.colNomeGrid1,
            this.colDataGrid1,
            this.colKbGrid1,
            this.colPercorsoGrid1,
            this.colStatoGrid1});
            this.dgvDaControllare.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDaControllare.GridColor = System.Drawing.SystemColors.Control;
            this.dgvDaControllare.Location = new System.Drawing.Point(6, 35);
            this.dgvDaControllare.MultiSelect = false;
            this.dgvDaControllare.Name = "dgvDaControllare";
            this.dgvDaControllare.RowHeadersWidth = 21;
            this.dgvDaControllare.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvDaControllare.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvDaControllare.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDaControllare.Size = new System.Drawing.Size(877, 410);
            this.dgvDaControllare.TabIndex = 21;
            this.dgvDaControllare.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgvDaControllare.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseClick);
            this.dgvDaControllare.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            // 
            // colSelezionatoGrid1
            // 
            this.colSelezionatoGrid1.DataPropertyName = "selezionato";
            this.colSelezionatoGrid1.FalseValue = "False";
            this.colSelezionatoGrid1.HeaderText = "Selezionato";
            this.colSelezionatoGrid1.Name = "colSelezionatoGrid1";
            this.colSelezionatoGrid1.TrueValue = "True";
            this.colSelezionatoGrid1.Width = 70;
            // 
            // colNomeGrid1
            // 
            this.colNomeGrid1.DataPropertyName = "nome";
            this.colNomeGrid1.HeaderText = "Nome file";
            this.colNomeGrid1.Name = "colNomeGrid1";
            this.colNomeGrid1.ReadOnly = true;
            this.colNomeGrid1.Width = 250;
            // 
            // colDataGrid1
            // 
            this.colDataGrid1.DataPropertyName = "data";
            dataGridViewCellStyle2.Format = "g";
            dataGridViewCellStyle2.NullValue = null;
            this.colDataGrid1.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDataGrid1.HeaderText = "Data";
            this.colDataGrid1.Name = "colDataGrid1";
            this.colDataGrid1.ReadOnly = true;
            // 
            // colKbGrid1
            // 
            this.colKbGrid1.DataPropertyName = "kb";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "#,##0 KB";
            dataGridViewCellStyle3.NullValue = null;
            this.colKbGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.colKbGrid1.HeaderText = "Dimensione";
            this.colKbGrid1.Name = "colKbGrid1";
            this.colKbGrid1.ReadOnly = true;
            this.colKbGrid1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKbGrid1.Width = 80;
            // 
            // colPercorsoGrid1
            // 
            this.colPercorsoGrid1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPercorsoGrid1.DataPropertyName = "percorso";
            this.colPercorsoGrid1.HeaderText = "Percorso";
            this.colPercorsoGrid1.Name = "colPercorsoGrid1";
            this.colPercorsoGrid1.ReadOnly = true;
            // 
            // colStatoGrid1
            // 
            this.colStatoGrid1.DataPropertyName = "elaborato";
            this.colStatoGrid1.HeaderText = "Stato";
            this.colStatoGrid1.Name = "colStatoGrid1";
            this.colStatoGrid1.ReadOnly = true;
            this.colStatoGrid1.Width = 70;
            // 
            // btnRimoviDaControllare
            // 
            this.btnRimoviDaControllare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRimoviDaControllare.Enabled = false;
            this.btnRimoviDaControllare.Location = new System.Drawing.Point(657, 6);
            this.btnRimoviDaControllare.Name = "btnRimoviDaControllare";
            this.btnRimoviDaControllare.Size = new System.Drawing.Size(110, 23);
            this.btnRimoviDaControllare.TabIndex = 20;
            this.btnRimoviDaControllare.Text = "&Elimina fornitura";
            this.btnRimoviDaControllare.UseVisualStyleBackColor = true;
            this.btnRimoviDaControllare.Click += new System.EventHandler(this.btnRimovi_Click);
            // 
            // btnAggiungiFile
            // 
            this.btnAggiungiFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAggiungiFile.Location = new System.Drawing.Point(541, 6);
            this.btnAggiungiFile.Name = "btnAggiungiFile";
            this.btnAggiungiFile.Size = new System.Drawing.Size(110, 23);
            this.btnAggiungiFile.TabIndex = 19;
            this.btnAggiungiFile.Text = "A&ggiungi fornitura";
            this.btnAggiungiFile.UseVisualStyleBackColor = true;
            this.btnAggiungiFile.Click += new System.EventHandler(this.btnAggiungiFile_Click);
            // 
            // tpgErrate
            // 
            this.tpgErrate.Controls.Add(this.btnEliminaTuttoErrate);
            this.tpgErrate.Controls.Add(this.btnLogErrate);
            this.tpgErrate.Controls.Add(this.dgvErrate);
            this.tpgErrate.Controls.Add(this.btnRimuoviErrate);
            this.tpgErrate.ImageIndex = 6;
            this.tpgErrate.Location = new System.Drawing.Point(4, 25);
            this.tpgErrate.Name = "tpgErrate";
            this.tpgErrate.Padding = new System.Windows.Forms.Padding(3);
            this.tpgErrate.Size = new System.Drawing.Size(889, 480);
            this.tpgErrate.TabIndex = 4;
            this.tpgErrate.Tag = "Forniture con errori {0:#;;}";
            this.tpgErrate.Text = "Forniture con errori";
            this.tpgErrate.UseVisualStyleBackColor = true;
            // 
            // btnEliminaTuttoErrate
            // 
            this.btnEliminaTuttoErrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEliminaTuttoErrate.Enabled = false;
            this.btnEliminaTuttoErrate.Location = new System.Drawing.Point(657, 6);
            this.btnEliminaTuttoErrate.Name = "btnEliminaTuttoErrate";
            this.btnEliminaTuttoErrate.Size = new System.Drawing.Size(110, 23);
            this.btnEliminaTuttoErrate.TabIndex = 28;
            this.btnEliminaTuttoErrate.Text = "Elimina &tutto";
            this.btnEliminaTuttoErrate.UseVisualStyleBackColor = true;
            this.btnEliminaTuttoErrate.Click += new System.EventHandler(this.btnEliminaTutto_Click);
            // 
            // btnLogErrate
            // 
            this.btnLogErrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogErrate.Enabled = false;
            this.btnLogErrate.Location = new System.Drawing.Point(773, 6);
            this.btnLogErrate.Name = "btnLogErrate";
            this.btnLogErrate.Size = new System.Drawing.Size(110, 23);
            this.btnLogErrate.TabIndex = 27;
            this.btnLogErrate.Text = "&Visualizza errori";
            this.btnLogErrate.UseVisualStyleBackColor = true;
            this.btnLogErrate.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // dgvErrate
            // 
            this.dgvErrate.AllowUserToAddRows = false;
            this.dgvErrate.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.dgvErrate.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvErrate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvErrate.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvErrate.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvErrate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvErrate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelezionatoGrid5,
            this.colNomeGrid5,
            this.colDataGrid5,
            this.colKbGrid5,
            this.colPercorsoGrid5,
            this.colStatoGrid5});
            this.dgvErrate.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvErrate.GridColor = System.Drawing.SystemColors.Control;
            this.dgvErrate.Location = new System.Drawing.Point(6, 35);
            this.dgvErrate.MultiSelect = false;
            this.dgvErrate.Name = "dgvErrate";
            this.dgvErrate.RowHeadersWidth = 21;
            this.dgvErrate.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvErrate.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvErrate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvErrate.Size = new System.Drawing.Size(877, 439);
            this.dgvErrate.TabIndex = 26;
            this.dgvErrate.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgvErrate.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseClick);
            this.dgvErrate.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            // 
            // colSelezionatoGrid5
            // 
            this.colSelezionatoGrid5.DataPropertyName = "selezionato";
            this.colSelezionatoGrid5.FalseValue = "False";
            this.colSelezionatoGrid5.HeaderText = "Selezionato";
            this.colSelezionatoGrid5.Name = "colSelezionatoGrid5";
            this.colSelezionatoGrid5.TrueValue = "True";
            this.colSelezionatoGrid5.Width = 70;
            // 
            // colNomeGrid5
            // 
            this.colNomeGrid5.DataPropertyName = "nome";
            this.colNomeGrid5.HeaderText = "Nome file";
            this.colNomeGrid5.Name = "colNomeGrid5";
            this.colNomeGrid5.ReadOnly = true;
            this.colNomeGrid5.Width = 250;
            // 
            // colDataGrid5
            // 
            this.colDataGrid5.DataPropertyName = "data";
            dataGridViewCellStyle5.Format = "g";
            dataGridViewCellStyle5.NullValue = null;
            this.colDataGrid5.DefaultCellStyle = dataGridViewCellStyle5;
            this.colDataGrid5.HeaderText = "Data";
            this.colDataGrid5.Name = "colDataGrid5";
            this.colDataGrid5.ReadOnly = true;
            // 
            // colKbGrid5
            // 
            this.colKbGrid5.DataPropertyName = "kb";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "#,##0 KB";
            dataGridViewCellStyle6.NullValue = null;
            this.colKbGrid5.DefaultCellStyle = dataGridViewCellStyle6;
            this.colKbGrid5.HeaderText = "Dimensione";
            this.colKbGrid5.Name = "colKbGrid5";
            this.colKbGrid5.ReadOnly = true;
            this.colKbGrid5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKbGrid5.Width = 80;
            // 
            // colPercorsoGrid5
            // 
            this.colPercorsoGrid5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPercorsoGrid5.DataPropertyName = "percorso";
            this.colPercorsoGrid5.HeaderText = "Percorso";
            this.colPercorsoGrid5.Name = "colPercorsoGrid5";
            this.colPercorsoGrid5.ReadOnly = true;
            // 
            // colStatoGrid5
            // 
            this.colStatoGrid5.DataPropertyName = "elaborato";
            this.colStatoGrid5.HeaderText = "Stato";
            this.colStatoGrid5.Name = "colStatoGrid5";
            this.colStatoGrid5.ReadOnly = true;
            this.colStatoGrid5.Width = 70;
            // 
            // btnRimuoviErrate
            // 
            this.btnRimuoviErrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRimuoviErrate.Enabled = false;
            this.btnRimuoviErrate.Location = new System.Drawing.Point(541, 6);
            this.btnRimuoviErrate.Name = "btnRimuoviErrate";
            this.btnRimuoviErrate.Size = new System.Drawing.Size(110, 23);
            this.btnRimuoviErrate.TabIndex = 25;
            this.btnRimuoviErrate.Text = "&Elimina fornitura";
            this.btnRimuoviErrate.UseVisualStyleBackColor = true;
            this.btnRimuoviErrate.Click += new System.EventHandler(this.btnRimovi_Click);
            // 
            // tpgDaConfermare
            // 
            this.tpgDaConfermare.Controls.Add(this.btnEliminaTuttoDaConfermare);
            this.tpgDaConfermare.Controls.Add(this.btnLogDaConfermare);
            this.tpgDaConfermare.Controls.Add(this.btnRimuoviDaConfermare);
            this.tpgDaConfermare.Controls.Add(this.btnConfermaForniture);
            this.tpgDaConfermare.Controls.Add(this.dgvDaConfermare);
            this.tpgDaConfermare.ImageIndex = 4;
            this.tpgDaConfermare.Location = new System.Drawing.Point(4, 25);
            this.tpgDaConfermare.Name = "tpgDaConfermare";
            this.tpgDaConfermare.Padding = new System.Windows.Forms.Padding(3);
            this.tpgDaConfermare.Size = new System.Drawing.Size(889, 480);
            this.tpgDaConfermare.TabIndex = 1;
            this.tpgDaConfermare.Tag = "Forniture da confermare {0:#;;}";
            this.tpgDaConfermare.Text = "Forniture da confermare";
            this.tpgDaConfermare.UseVisualStyleBackColor = true;
            // 
            // btnEliminaTuttoDaConfermare
            // 
            this.btnEliminaTuttoDaConfermare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEliminaTuttoDaConfermare.Enabled = false;
            this.btnEliminaTuttoDaConfermare.Location = new System.Drawing.Point(634, 6);
            this.btnEliminaTuttoDaConfermare.Name = "btnEliminaTuttoDaConfermare";
            this.btnEliminaTuttoDaConfermare.Size = new System.Drawing.Size(110, 23);
            this.btnEliminaTuttoDaConfermare.TabIndex = 27;
            this.btnEliminaTuttoDaConfermare.Text = "Elimina &tutto";
            this.btnEliminaTuttoDaConfermare.UseVisualStyleBackColor = true;
            this.btnEliminaTuttoDaConfermare.Click += new System.EventHandler(this.btnEliminaTutto_Click);
            // 
            // btnLogDaConfermare
            // 
            this.btnLogDaConfermare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogDaConfermare.Enabled = false;
            this.btnLogDaConfermare.Location = new System.Drawing.Point(750, 6);
            this.btnLogDaConfermare.Name = "btnLogDaConfermare";
            this.btnLogDaConfermare.Size = new System.Drawing.Size(133, 23);
            this.btnLogDaConfermare.TabIndex = 26;
            this.btnLogDaConfermare.Text = "&Visualizza avvertimenti";
            this.btnLogDaConfermare.UseVisualStyleBackColor = true;
            this.btnLogDaConfermare.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // btnRimuoviDaConfermare
            // 
            this.btnRimuoviDaConfermare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRimuoviDaConfermare.Enabled = false;
            this.btnRimuoviDaConfermare.Location = new System.Drawing.Point(518, 6);
            this.btnRimuoviDaConfermare.Name = "btnRimuoviDaConfermare";
            this.btnRimuoviDaConfermare.Size = new System.Drawing.Size(110, 23);
            this.btnRimuoviDaConfermare.TabIndex = 25;
            this.btnRimuoviDaConfermare.Text = "&Elimina fornitura";
            this.btnRimuoviDaConfermare.UseVisualStyleBackColor = true;
            this.btnRimuoviDaConfermare.Click += new System.EventHandler(this.btnRimovi_Click);
            // 
            // btnConfermaForniture
            // 
            this.btnConfermaForniture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfermaForniture.Enabled = false;
            this.btnConfermaForniture.Location = new System.Drawing.Point(763, 451);
            this.btnConfermaForniture.Name = "btnConfermaForniture";
            this.btnConfermaForniture.Size = new System.Drawing.Size(120, 23);
            this.btnConfermaForniture.TabIndex = 24;
            this.btnConfermaForniture.Text = "&Conferma forniture";
            this.btnConfermaForniture.UseVisualStyleBackColor = true;
            this.btnConfermaForniture.Click += new System.EventHandler(this.btnConfermaForniture_Click);
            // 
            // dgvDaConfermare
            // 
            this.dgvDaConfermare.AllowUserToAddRows = false;
            this.dgvDaConfermare.AllowUserToDeleteRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.dgvDaConfermare.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvDaConfermare.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDaConfermare.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvDaConfermare.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvDaConfermare.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDaConfermare.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelezionatoGrid2,
            this.colNomeGrid2,
            this.colDataGrid2,
            this.colKbGrid2,
            this.colPercorsoGrid2,
            this.colStatoGrid2});
            this.dgvDaConfermare.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDaConfermare.GridColor = System.Drawing.SystemColors.Control;
            this.dgvDaConfermare.Location = new System.Drawing.Point(6, 35);
            this.dgvDaConfermare.MultiSelect = false;
            this.dgvDaConfermare.Name = "dgvDaConfermare";
            this.dgvDaConfermare.RowHeadersWidth = 21;
            this.dgvDaConfermare.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvDaConfermare.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvDaConfermare.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDaConfermare.Size = new System.Drawing.Size(877, 410);
            this.dgvDaConfermare.TabIndex = 23;
            this.dgvDaConfermare.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgvDaConfermare.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseClick);
            this.dgvDaConfermare.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            // 
            // colSelezionatoGrid2
            // 
            this.colSelezionatoGrid2.DataPropertyName = "selezionato";
            this.colSelezionatoGrid2.FalseValue = "False";
            this.colSelezionatoGrid2.HeaderText = "Selezionato";
            this.colSelezionatoGrid2.Name = "colSelezionatoGrid2";
            this.colSelezionatoGrid2.TrueValue = "True";
            this.colSelezionatoGrid2.Width = 70;
            // 
            // colNomeGrid2
            // 
            this.colNomeGrid2.DataPropertyName = "nome";
            this.colNomeGrid2.HeaderText = "Nome file";
            this.colNomeGrid2.Name = "colNomeGrid2";
            this.colNomeGrid2.ReadOnly = true;
            this.colNomeGrid2.Width = 250;
            // 
            // colDataGrid2
            // 
            this.colDataGrid2.DataPropertyName = "data";
            dataGridViewCellStyle8.Format = "g";
            dataGridViewCellStyle8.NullValue = null;
            this.colDataGrid2.DefaultCellStyle = dataGridViewCellStyle8;
            this.colDataGrid2.HeaderText = "Data";
            this.colDataGrid2.Name = "colDataGrid2";
            this.colDataGrid2.ReadOnly = true;
            // 
            // colKbGrid2
            // 
            this.colKbGrid2.DataPropertyName = "kb";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "#,##0 KB";
            dataGridViewCellStyle9.NullValue = null;
            this.colKbGrid2.DefaultCellStyle = dataGridViewCellStyle9;
            this.colKbGrid2.HeaderText = "Dimensione";
            this.colKbGrid2.Name = "colKbGrid2";
            this.colKbGrid2.ReadOnly = true;
            this.colKbGrid2.Width = 80;
            // 
            // colPercorsoGrid2
            // 
            this.colPercorsoGrid2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPercorsoGrid2.DataPropertyName = "percorso";
            this.colPercorsoGrid2.HeaderText = "Percorso";
            this.colPercorsoGrid2.Name = "colPercorsoGrid2";
            this.colPercorsoGrid2.ReadOnly = true;
            // 
            // colStatoGrid2
            // 
            this.colStatoGrid2.DataPropertyName = "elaborato";
            this.colStatoGrid2.HeaderText = "Stato";
            this.colStatoGrid2.Name = "colStatoGrid2";
            this.colStatoGrid2.ReadOnly = true;
            this.colStatoGrid2.Width = 70;
            // 
            // tpgDaFirmare
            // 
            this.tpgDaFirmare.Controls.Add(this.btnEliminaTuttoDaFirmare);
            this.tpgDaFirmare.Controls.Add(this.btnFirma);
            this.tpgDaFirmare.Controls.Add(this.dgvDaFirmare);
            this.tpgDaFirmare.Controls.Add(this.btnLogDaFirmare);
            this.tpgDaFirmare.Controls.Add(this.btnRimuoviDaFirmare);
            this.tpgDaFirmare.ImageIndex = 2;
            this.tpgDaFirmare.Location = new System.Drawing.Point(4, 25);
            this.tpgDaFirmare.Name = "tpgDaFirmare";
            this.tpgDaFirmare.Padding = new System.Windows.Forms.Padding(3);
            this.tpgDaFirmare.Size = new System.Drawing.Size(889, 480);
            this.tpgDaFirmare.TabIndex = 2;
            this.tpgDaFirmare.Tag = "Forniture da firmare {0:#;;}";
            this.tpgDaFirmare.Text = "Forniture da firmare";
            this.tpgDaFirmare.UseVisualStyleBackColor = true;
            // 
            // btnEliminaTuttoDaFirmare
            // 
            this.btnEliminaTuttoDaFirmare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEliminaTuttoDaFirmare.Enabled = false;
            this.btnEliminaTuttoDaFirmare.Location = new System.Drawing.Point(657, 6);
            this.btnEliminaTuttoDaFirmare.Name = "btnEliminaTuttoDaFirmare";
            this.btnEliminaTuttoDaFirmare.Size = new System.Drawing.Size(110, 23);
            this.btnEliminaTuttoDaFirmare.TabIndex = 29;
            this.btnEliminaTuttoDaFirmare.Text = "Elimina &tutto";
            this.btnEliminaTuttoDaFirmare.UseVisualStyleBackColor = true;
            this.btnEliminaTuttoDaFirmare.Click += new System.EventHandler(this.btnEliminaTutto_Click);
            // 
            // btnFirma
            // 
            this.btnFirma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFirma.Enabled = false;
            this.btnFirma.Location = new System.Drawing.Point(763, 451);
            this.btnFirma.Name = "btnFirma";
            this.btnFirma.Size = new System.Drawing.Size(120, 23);
            this.btnFirma.TabIndex = 28;
            this.btnFirma.Text = "&Firma forniture";
            this.btnFirma.UseVisualStyleBackColor = true;
            this.btnFirma.Click += new System.EventHandler(this.btnFirmaForniture_Click);
            // 
            // dgvDaFirmare
            // 
            this.dgvDaFirmare.AllowUserToAddRows = false;
            this.dgvDaFirmare.AllowUserToDeleteRows = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.dgvDaFirmare.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvDaFirmare.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDaFirmare.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvDaFirmare.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvDaFirmare.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDaFirmare.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelezionatoGrid3,
            this.colNomeGrid3,
            this.colDataGrid3,
            this.colKbGrid3,
            this.colPercorsoGrid3,
            this.colStatoGrid3});
            this.dgvDaFirmare.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDaFirmare.GridColor = System.Drawing.SystemColors.Control;
            this.dgvDaFirmare.Location = new System.Drawing.Point(6, 35);
            this.dgvDaFirmare.MultiSelect = false;
            this.dgvDaFirmare.Name = "dgvDaFirmare";
            this.dgvDaFirmare.RowHeadersWidth = 21;
            this.dgvDaFirmare.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvDaFirmare.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvDaFirmare.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDaFirmare.Size = new System.Drawing.Size(877, 410);
            this.dgvDaFirmare.TabIndex = 27;
            this.dgvDaFirmare.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgvDaFirmare.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseClick);
            this.dgvDaFirmare.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            // 
            // colSelezionatoGrid3
            // 
            this.colSelezionatoGrid3.DataPropertyName = "selezionato";
            this.colSelezionatoGrid3.FalseValue = "False";
            this.colSelezionatoGrid3.HeaderText = "Selezionato";
            this.colSelezionatoGrid3.Name = "colSelezionatoGrid3";
            this.colSelezionatoGrid3.TrueValue = "True";
            this.colSelezionatoGrid3.Width = 70;
            // 
            // colNomeGrid3
            // 
            this.colNomeGrid3.DataPropertyName = "nome";
            this.colNomeGrid3.HeaderText = "Nome file";
            this.colNomeGrid3.Name = "colNomeGrid3";
            this.colNomeGrid3.ReadOnly = true;
            this.colNomeGrid3.Width = 250;
            // 
            // colDataGrid3
            // 
            this.colDataGrid3.DataPropertyName = "data";
            dataGridViewCellStyle11.Format = "g";
            dataGridViewCellStyle11.NullValue = null;
            this.colDataGrid3.DefaultCellStyle = dataGridViewCellStyle11;
            this.colDataGrid3.HeaderText = "Data";
            this.colDataGrid3.Name = "colDataGrid3";
            this.colDataGrid3.ReadOnly = true;
            // 
            // colKbGrid3
            // 
            this.colKbGrid3.DataPropertyName = "kb";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "#,##0 KB";
            dataGridViewCellStyle12.NullValue = null;
            this.colKbGrid3.DefaultCellStyle = dataGridViewCellStyle12;
            this.colKbGrid3.HeaderText = "Dimensione";
            this.colKbGrid3.Name = "colKbGrid3";
            this.colKbGrid3.ReadOnly = true;
            this.colKbGrid3.Width = 80;
            // 
            // colPercorsoGrid3
            // 
            this.colPercorsoGrid3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPercorsoGrid3.DataPropertyName = "percorso";
            this.colPercorsoGrid3.HeaderText = "Percorso";
            this.colPercorsoGrid3.Name = "colPercorsoGrid3";
            this.colPercorsoGrid3.ReadOnly = true;
            // 
            // colStatoGrid3
            // 
            this.colStatoGrid3.DataPropertyName = "elaborato";
            this.colStatoGrid3.HeaderText = "Stato";
            this.colStatoGrid3.Name = "colStatoGrid3";
            this.colStatoGrid3.ReadOnly = true;
            this.colStatoGrid3.Width = 70;
            // 
            // btnLogDaFirmare
            // 
            this.btnLogDaFirmare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogDaFirmare.Enabled = false;
            this.btnLogDaFirmare.Location = new System.Drawing.Point(773, 6);
            this.btnLogDaFirmare.Name = "btnLogDaFirmare";
            this.btnLogDaFirmare.Size = new System.Drawing.Size(110, 23);
            this.btnLogDaFirmare.TabIndex = 26;
            this.btnLogDaFirmare.Text = "&Visualizza riepilogo";
            this.btnLogDaFirmare.UseVisualStyleBackColor = true;
            this.btnLogDaFirmare.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // btnRimuoviDaFirmare
            // 
            this.btnRimuoviDaFirmare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRimuoviDaFirmare.Enabled = false;
            this.btnRimuoviDaFirmare.Location = new System.Drawing.Point(541, 6);
            this.btnRimuoviDaFirmare.Name = "btnRimuoviDaFirmare";
            this.btnRimuoviDaFirmare.Size = new System.Drawing.Size(110, 23);
            this.btnRimuoviDaFirmare.TabIndex = 25;
            this.btnRimuoviDaFirmare.Text = "&Elimina fornitura";
            this.btnRimuoviDaFirmare.UseVisualStyleBackColor = true;
            this.btnRimuoviDaFirmare.Click += new System.EventHandler(this.btnRimovi_Click);
            // 
            // tpgFirmate
            // 
            this.tpgFirmate.Controls.Add(this.btnEliminaTuttoFirmato);
            this.tpgFirmate.Controls.Add(this.btnLogFirmati);
            this.tpgFirmate.Controls.Add(this.dgvFirmate);
            this.tpgFirmate.Controls.Add(this.btnRimuoviFirmato);
            this.tpgFirmate.ImageIndex = 1;
            this.tpgFirmate.Location = new System.Drawing.Point(4, 25);
            this.tpgFirmate.Name = "tpgFirmate";
            this.tpgFirmate.Padding = new System.Windows.Forms.Padding(3);
            this.tpgFirmate.Size = new System.Drawing.Size(889, 480);
            this.tpgFirmate.TabIndex = 3;
            this.tpgFirmate.Tag = "Forniture firmate {0:#;;}";
            this.tpgFirmate.Text = "Forniture firmate";
            this.tpgFirmate.UseVisualStyleBackColor = true;
            // 
            // btnEliminaTuttoFirmato
            // 
            this.btnEliminaTuttoFirmato.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEliminaTuttoFirmato.Enabled = false;
            this.btnEliminaTuttoFirmato.Location = new System.Drawing.Point(657, 6);
            this.btnEliminaTuttoFirmato.Name = "btnEliminaTuttoFirmato";
            this.btnEliminaTuttoFirmato.Size = new System.Drawing.Size(110, 23);
            this.btnEliminaTuttoFirmato.TabIndex = 31;
            this.btnEliminaTuttoFirmato.Text = "Elimina &tutto";
            this.btnEliminaTuttoFirmato.UseVisualStyleBackColor = true;
            this.btnEliminaTuttoFirmato.Click += new System.EventHandler(this.btnEliminaTutto_Click);
            // 
            // btnLogFirmati
            // 
            this.btnLogFirmati.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogFirmati.Enabled = false;
            this.btnLogFirmati.Location = new System.Drawing.Point(773, 6);
            this.btnLogFirmati.Name = "btnLogFirmati";
            this.btnLogFirmati.Size = new System.Drawing.Size(110, 23);
            this.btnLogFirmati.TabIndex = 30;
            this.btnLogFirmati.Text = "&Visualizza riepilogo";
            this.btnLogFirmati.UseVisualStyleBackColor = true;
            this.btnLogFirmati.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // dgvFirmate
            // 
            this.dgvFirmate.AllowUserToAddRows = false;
            this.dgvFirmate.AllowUserToDeleteRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.dgvFirmate.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvFirmate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFirmate.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvFirmate.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvFirmate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFirmate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelezionatoGrid4,
            this.colNomeGrid4,
            this.colDataGrid4,
            this.colKbGrid4,
            this.colPercorsoGrid4,
            this.colStatoGrid4});
            this.dgvFirmate.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvFirmate.GridColor = System.Drawing.SystemColors.Control;
            this.dgvFirmate.Location = new System.Drawing.Point(6, 35);
            this.dgvFirmate.MultiSelect = false;
            this.dgvFirmate.Name = "dgvFirmate";
            this.dgvFirmate.RowHeadersWidth = 21;
            this.dgvFirmate.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvFirmate.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvFirmate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFirmate.Size = new System.Drawing.Size(877, 439);
            this.dgvFirmate.TabIndex = 29;
            this.dgvFirmate.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgvFirmate.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseClick);
            this.dgvFirmate.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            // 
            // colSelezionatoGrid4
            // 
            this.colSelezionatoGrid4.DataPropertyName = "selezionato";
            this.colSelezionatoGrid4.FalseValue = "False";
            this.colSelezionatoGrid4.HeaderText = "Selezionato";
            this.colSelezionatoGrid4.Name = "colSelezionatoGrid4";
            this.colSelezionatoGrid4.TrueValue = "True";
            this.colSelezionatoGrid4.Width = 70;
            // 
            // colNomeGrid4
            // 
            this.colNomeGrid4.DataPropertyName = "nome";
            this.colNomeGrid4.HeaderText = "Nome file";
            this.colNomeGrid4.Name = "colNomeGrid4";
            this.colNomeGrid4.ReadOnly = true;
            this.colNomeGrid4.Width = 250;
            // 
            // colDataGrid4
            // 
            this.colDataGrid4.DataPropertyName = "data";
            dataGridViewCellStyle14.Format = "g";
            dataGridViewCellStyle14.NullValue = null;
            this.colDataGrid4.DefaultCellStyle = dataGridViewCellStyle14;
            this.colDataGrid4.HeaderText = "Data";
            this.colDataGrid4.Name = "colDataGrid4";
            this.colDataGrid4.ReadOnly = true;
            // 
            // colKbGrid4
            // 
            this.colKbGrid4.DataPropertyName = "kb";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "#,##0 KB";
            dataGridViewCellStyle15.NullValue = null;
            this.colKbGrid4.DefaultCellStyle = dataGridViewCellStyle15;
            this.colKbGrid4.HeaderText = "Dimensione";
            this.colKbGrid4.Name = "colKbGrid4";
            this.colKbGrid4.ReadOnly = true;
            this.colKbGrid4.Width = 80;
            // 
            // colPercorsoGrid4
            // 
            this.colPercorsoGrid4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPercorsoGrid4.DataPropertyName = "percorso";
            this.colPercorsoGrid4.HeaderText = "Percorso";
            this.colPercorsoGrid4.Name = "colPercorsoGrid4";
            this.colPercorsoGrid4.ReadOnly = true;
            // 
            // colStatoGrid4
            // 
            this.colStatoGrid4.DataPropertyName = "elaborato";
            this.colStatoGrid4.HeaderText = "Stato";
            this.colStatoGrid4.Name = "colStatoGrid4";
            this.colStatoGrid4.ReadOnly = true;
            this.colStatoGrid4.Width = 70;
            // 
            // btnRimuoviFirmato
            // 
            this.btnRimuoviFirmato.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRimuoviFirmato.Enabled = false;
            this.btnRimuoviFirmato.Location = new System.Drawing.Point(541, 6);
            this.btnRimuoviFirmato.Name = "btnRimuoviFirmato";
            this.btnRimuoviFirmato.Size = new System.Drawing.Size(110, 23);
            this.btnRimuoviFirmato.TabIndex = 28;
            this.btnRimuoviFirmato.Text = "&Elimina fornitura";
            this.btnRimuoviFirmato.UseVisualStyleBackColor = true;
            this.btnRimuoviFirmato.Click += new System.EventHandler(this.btnRimovi_Click);
            // 
            // imlFiles
            // 
            this.imlFiles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlFiles.ImageStream")));
            this.imlFiles.TransparentColor = System.Drawing.Color.Transparent;
            this.imlFiles.Images.SetKeyName(0, "ok.png");
            this.imlFiles.Images.SetKeyName(1, "lock.png");
            this.imlFiles.Images.SetKeyName(2, "mimetype-zip-16.png");
            this.imlFiles.Images.SetKeyName(3, "ok2.png");
            this.imlFiles.Images.SetKeyName(4, "caution.png");
            this.imlFiles.Images.SetKeyName(5, "xml.png");
            this.imlFiles.Images.SetKeyName(6, "close2.png");
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.mniPreferenze});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(921, 24);
            this.menuMain.TabIndex = 1;
            this.menuMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniEsci});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // mniEsci
            // 
            this.mniEsci.Name = "mniEsci";
            this.mniEsci.Size = new System.Drawing.Size(92, 22);
            this.mniEsci.Text = "&Esci";
            this.mniEsci.Click += new System.EventHandler(this.mniEsci_Click);
            // 
            // mniPreferenze
            // 
            this.mniPreferenze.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniCertificati,
            this.mniImpostazioni,
            this.mniParametri});
            this.mniPreferenze.Name = "mniPreferenze";
            this.mniPreferenze.Size = new System.Drawing.Size(72, 20);
            this.mniPreferenze.Text = "&Preferenze";
            // 
            // mniCertificati
            // 
            this.mniCertificati.Name = "mniCertificati";
            this.mniCertificati.Size = new System.Drawing.Size(175, 22);
            this.mniCertificati.Text = "&Certificati";
            this.mniCertificati.Visible = global::welvidex.Properties.Settings.Default.GestioneFirmaUser;
            this.mniCertificati.Click += new System.EventHandler(this.mniCertificati_Click);
            // 
            // mniImpostazioni
            // 
            this.mniImpostazioni.Name = "mniImpostazioni";
            this.mniImpostazioni.Size = new System.Drawing.Size(175, 22);
            this.mniImpostazioni.Text = "&Impostazioni";
            this.mniImpostazioni.Click += new System.EventHandler(this.mniImpostazioni_Click);
            // 
            // mniParametri
            // 
            this.mniParametri.Name = "mniParametri";
            this.mniParametri.Size = new System.Drawing.Size(175, 22);
            this.mniParametri.Text = "Parametri di &controllo";
            this.mniParametri.Click += new System.EventHandler(this.mniParametri_Click);
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.Filter = "File certificati|*.pfx";
            this.dlgOpenFile.Title = "Scegli in certificato per la firma";
            // 
            // frmMainTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 548);
            this.Controls.Add(this.menuMain);
            this.Controls.Add(this.tabFiles);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMainTab";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "INPS :: Assistenza Fiscale 2019 - versione {0}";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainTab_FormClosing);
            this.Load += new System.EventHandler(this.frmMainTab_Load);
            this.tabFiles.ResumeLayout(false);
            this.tpgDaControllare.ResumeLayout(false);
            this.tpgDaControllare.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDaControllare)).EndInit();
            this.tpgErrate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvErrate)).EndInit();
            this.tpgDaConfermare.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDaConfermare)).EndInit();
            this.tpgDaFirmare.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDaFirmare)).EndInit();
            this.tpgFirmate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFirmate)).EndInit();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabFiles;
        private System.Windows.Forms.TabPage tpgDaControllare;
        private System.Windows.Forms.TabPage tpgDaConfermare;
        private System.Windows.Forms.TabPage tpgDaFirmare;
        private System.Windows.Forms.TabPage tpgFirmate;
        private System.Windows.Forms.ImageList imlFiles;
        private System.Windows.Forms.Button btnRimoviDaControllare;
        private System.Windows.Forms.Button btnAggiungiFile;
        private System.Windows.Forms.DataGridView dgvDaControllare;
        private System.Windows.Forms.Button btnAvvia;
        private System.Windows.Forms.ProgressBar prbFiles;
        private System.Windows.Forms.Button btnConfermaForniture;
        private System.Windows.Forms.DataGridView dgvDaConfermare;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mniEsci;
        private System.Windows.Forms.ToolStripMenuItem mniPreferenze;
        private System.Windows.Forms.ToolStripMenuItem mniCertificati;
        private System.Windows.Forms.ToolStripMenuItem mniImpostazioni;
        private System.Windows.Forms.ToolStripMenuItem mniParametri;
        private System.Windows.Forms.Button btnLogDaConfermare;
        private System.Windows.Forms.Button btnRimuoviDaConfermare;
        private System.Windows.Forms.Button btnLogDaFirmare;
        private System.Windows.Forms.Button btnRimuoviDaFirmare;
        private System.Windows.Forms.Button btnFirma;
        private System.Windows.Forms.DataGridView dgvDaFirmare;
        private System.Windows.Forms.DataGridView dgvFirmate;
        private System.Windows.Forms.Button btnRimuoviFirmato;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.Button btnLogFirmati;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelezionatoGrid2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomeGrid2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataGrid2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKbGrid2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPercorsoGrid2;
        private System.Windows.Forms.DataGridViewImageColumn colStatoGrid2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelezionatoGrid3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomeGrid3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataGrid3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKbGrid3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPercorsoGrid3;
        private System.Windows.Forms.DataGridViewImageColumn colStatoGrid3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelezionatoGrid4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomeGrid4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataGrid4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKbGrid4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPercorsoGrid4;
        private System.Windows.Forms.DataGridViewImageColumn colStatoGrid4;
        private System.Windows.Forms.TabPage tpgErrate;
        private System.Windows.Forms.Button btnLogErrate;
        private System.Windows.Forms.DataGridView dgvErrate;
        private System.Windows.Forms.Button btnRimuoviErrate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelezionatoGrid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomeGrid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataGrid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKbGrid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPercorsoGrid1;
        private System.Windows.Forms.DataGridViewImageColumn colStatoGrid1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelezionatoGrid5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomeGrid5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataGrid5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKbGrid5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPercorsoGrid5;
        private System.Windows.Forms.DataGridViewImageColumn colStatoGrid5;
        private System.Windows.Forms.Button btnEliminaTuttoDaConfermare;
        private System.Windows.Forms.Button btnEliminaTuttoDaControllare;
        private System.Windows.Forms.Button btnEliminaTuttoErrate;
        private System.Windows.Forms.Button btnEliminaTuttoDaFirmare;
        private System.Windows.Forms.Button btnEliminaTuttoFirmato;
        private System.Windows.Forms.Label lblFornitura;
    }
}
