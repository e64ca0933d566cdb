namespace welvidex
{
    partial class frmCertificati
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
            this.rdbFile = new System.Windows.Forms.RadioButton();
            this.lblCertificatoPFX = new System.Windows.Forms.Label();
            this.txtCertificatoPFX = new System.Windows.Forms.TextBox();
            this.btnCertificatoPFX = new System.Windows.Forms.Button();
            this.rdbStore = new System.Windows.Forms.RadioButton();
            this.lblCertificatoStore = new System.Windows.Forms.Label();
            this.cmbCertificatoStore = new System.Windows.Forms.ComboBox();
            this.rdbSmartcard = new System.Windows.Forms.RadioButton();
            this.lblPathDike = new System.Windows.Forms.Label();
            this.txtPathDike = new System.Windows.Forms.TextBox();
            this.btnPathDike = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.dlgFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // rdbFile
            // 
            this.rdbFile.Location = new System.Drawing.Point(12, 15);
            this.rdbFile.Name = "rdbFile";
            this.rdbFile.Size = new System.Drawing.Size(496, 20);
            this.rdbFile.TabIndex = 0;
            this.rdbFile.Text = "Certificato da file (PFX)";
            this.rdbFile.UseVisualStyleBackColor = true;
            // 
            // lblCertificatoPFX
            // 
            this.lblCertificatoPFX.AutoSize = true;
            this.lblCertificatoPFX.Location = new System.Drawing.Point(12, 46);
            this.lblCertificatoPFX.Name = "lblCertificatoPFX";
            this.lblCertificatoPFX.TabIndex = 1;
            this.lblCertificatoPFX.Text = "File del certificato:";
            // 
            // txtCertificatoPFX
            // 
            this.txtCertificatoPFX.Location = new System.Drawing.Point(200, 43);
            this.txtCertificatoPFX.Name = "txtCertificatoPFX";
            this.txtCertificatoPFX.Size = new System.Drawing.Size(272, 20);
            this.txtCertificatoPFX.TabIndex = 2;
            // 
            // btnCertificatoPFX
            // 
            this.btnCertificatoPFX.Location = new System.Drawing.Point(478, 42);
            this.btnCertificatoPFX.Name = "btnCertificatoPFX";
            this.btnCertificatoPFX.Size = new System.Drawing.Size(30, 22);
            this.btnCertificatoPFX.TabIndex = 3;
            this.btnCertificatoPFX.Text = "...";
            this.btnCertificatoPFX.UseVisualStyleBackColor = true;
            this.btnCertificatoPFX.Click += new System.EventHandler(this.btnCertificatoPFX_Click);
            // 
            // rdbStore
            // 
            this.rdbStore.Location = new System.Drawing.Point(12, 71);
            this.rdbStore.Name = "rdbStore";
            this.rdbStore.Size = new System.Drawing.Size(496, 20);
            this.rdbStore.TabIndex = 4;
            this.rdbStore.Text = "Certificato dallo store dell'utente";
            this.rdbStore.UseVisualStyleBackColor = true;
            // 
            // lblCertificatoStore
            // 
            this.lblCertificatoStore.AutoSize = true;
            this.lblCertificatoStore.Location = new System.Drawing.Point(12, 102);
            this.lblCertificatoStore.Name = "lblCertificatoStore";
            this.lblCertificatoStore.TabIndex = 5;
            this.lblCertificatoStore.Text = "Certificato:";
            // 
            // cmbCertificatoStore
            // 
            this.cmbCertificatoStore.Location = new System.Drawing.Point(200, 99);
            this.cmbCertificatoStore.Name = "cmbCertificatoStore";
            this.cmbCertificatoStore.Size = new System.Drawing.Size(308, 20);
            this.cmbCertificatoStore.TabIndex = 6;
            this.cmbCertificatoStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // rdbSmartcard
            // 
            this.rdbSmartcard.Location = new System.Drawing.Point(12, 127);
            this.rdbSmartcard.Name = "rdbSmartcard";
            this.rdbSmartcard.Size = new System.Drawing.Size(496, 20);
            this.rdbSmartcard.TabIndex = 7;
            this.rdbSmartcard.Text = "Smart card (programma di firma)";
            this.rdbSmartcard.UseVisualStyleBackColor = true;
            // 
            // lblPathDike
            // 
            this.lblPathDike.AutoSize = true;
            this.lblPathDike.Location = new System.Drawing.Point(12, 158);
            this.lblPathDike.Name = "lblPathDike";
            this.lblPathDike.TabIndex = 8;
            this.lblPathDike.Text = "Programma di firma:";
            // 
            // txtPathDike
            // 
            this.txtPathDike.Location = new System.Drawing.Point(200, 155);
            this.txtPathDike.Name = "txtPathDike";
            this.txtPathDike.Size = new System.Drawing.Size(272, 20);
            this.txtPathDike.TabIndex = 9;
            // 
            // btnPathDike
            // 
            this.btnPathDike.Location = new System.Drawing.Point(478, 154);
            this.btnPathDike.Name = "btnPathDike";
            this.btnPathDike.Size = new System.Drawing.Size(30, 22);
            this.btnPathDike.TabIndex = 10;
            this.btnPathDike.Text = "...";
            this.btnPathDike.UseVisualStyleBackColor = true;
            this.btnPathDike.Click += new System.EventHandler(this.btnPathDike_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(346, 191);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnnulla.Location = new System.Drawing.Point(427, 191);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(75, 23);
            this.btnAnnulla.TabIndex = 12;
            this.btnAnnulla.Text = "&Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            // 
            // frmCertificati
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnnulla;
            this.ClientSize = new System.Drawing.Size(520, 226);
            this.Controls.Add(this.btnAnnulla);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnPathDike);
            this.Controls.Add(this.txtPathDike);
            this.Controls.Add(this.lblPathDike);
            this.Controls.Add(this.rdbSmartcard);
            this.Controls.Add(this.cmbCertificatoStore);
            this.Controls.Add(this.lblCertificatoStore);
            this.Controls.Add(this.rdbStore);
            this.Controls.Add(this.btnCertificatoPFX);
            this.Controls.Add(this.txtCertificatoPFX);
            this.Controls.Add(this.lblCertificatoPFX);
            this.Controls.Add(this.rdbFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCertificati";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "INPS :: Certificati";
            this.Load += new System.EventHandler(this.frmCertificati_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rdbFile;
        private System.Windows.Forms.Label lblCertificatoPFX;
        private System.Windows.Forms.TextBox txtCertificatoPFX;
        private System.Windows.Forms.Button btnCertificatoPFX;
        private System.Windows.Forms.RadioButton rdbStore;
        private System.Windows.Forms.Label lblCertificatoStore;
        private System.Windows.Forms.ComboBox cmbCertificatoStore;
        private System.Windows.Forms.RadioButton rdbSmartcard;
        private System.Windows.Forms.Label lblPathDike;
        private System.Windows.Forms.TextBox txtPathDike;
        private System.Windows.Forms.Button btnPathDike;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnnulla;
        private System.Windows.Forms.OpenFileDialog dlgFile;
    }
}
