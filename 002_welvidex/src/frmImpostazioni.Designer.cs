namespace welvidex
{
    partial class frmImpostazioni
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
            this.lblCartellaDestinazione = new System.Windows.Forms.Label();
            this.txtCartellaDestinazione = new System.Windows.Forms.TextBox();
            this.btnCartellaDestinazione = new System.Windows.Forms.Button();
            this.chkMultiselezione = new System.Windows.Forms.CheckBox();
            this.chkColonnaSelezione = new System.Windows.Forms.CheckBox();
            this.chkGestioneFirmaUser = new System.Windows.Forms.CheckBox();
            this.chkGestioneFornituraAEUser = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.dlgCartella = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lblCartellaDestinazione
            // 
            this.lblCartellaDestinazione.AutoSize = true;
            this.lblCartellaDestinazione.Location = new System.Drawing.Point(12, 18);
            this.lblCartellaDestinazione.Name = "lblCartellaDestinazione";
            this.lblCartellaDestinazione.TabIndex = 0;
            this.lblCartellaDestinazione.Text = "Cartella di destinazione:";
            // 
            // txtCartellaDestinazione
            // 
            this.txtCartellaDestinazione.Location = new System.Drawing.Point(200, 15);
            this.txtCartellaDestinazione.Name = "txtCartellaDestinazione";
            this.txtCartellaDestinazione.Size = new System.Drawing.Size(172, 20);
            this.txtCartellaDestinazione.TabIndex = 1;
            // 
            // btnCartellaDestinazione
            // 
            this.btnCartellaDestinazione.Location = new System.Drawing.Point(378, 14);
            this.btnCartellaDestinazione.Name = "btnCartellaDestinazione";
            this.btnCartellaDestinazione.Size = new System.Drawing.Size(30, 22);
            this.btnCartellaDestinazione.TabIndex = 2;
            this.btnCartellaDestinazione.Text = "...";
            this.btnCartellaDestinazione.UseVisualStyleBackColor = true;
            this.btnCartellaDestinazione.Click += new System.EventHandler(this.btnCartellaDestinazione_Click);
            // 
            // chkMultiselezione
            // 
            this.chkMultiselezione.Location = new System.Drawing.Point(12, 43);
            this.chkMultiselezione.Name = "chkMultiselezione";
            this.chkMultiselezione.Size = new System.Drawing.Size(396, 20);
            this.chkMultiselezione.TabIndex = 3;
            this.chkMultiselezione.Text = "Selezione di più file insieme";
            this.chkMultiselezione.UseVisualStyleBackColor = true;
            // 
            // chkColonnaSelezione
            // 
            this.chkColonnaSelezione.Location = new System.Drawing.Point(12, 71);
            this.chkColonnaSelezione.Name = "chkColonnaSelezione";
            this.chkColonnaSelezione.Size = new System.Drawing.Size(396, 20);
            this.chkColonnaSelezione.TabIndex = 4;
            this.chkColonnaSelezione.Text = "Colonna di selezione delle forniture";
            this.chkColonnaSelezione.UseVisualStyleBackColor = true;
            // 
            // chkGestioneFirmaUser
            // 
            this.chkGestioneFirmaUser.Location = new System.Drawing.Point(12, 99);
            this.chkGestioneFirmaUser.Name = "chkGestioneFirmaUser";
            this.chkGestioneFirmaUser.Size = new System.Drawing.Size(396, 20);
            this.chkGestioneFirmaUser.TabIndex = 5;
            this.chkGestioneFirmaUser.Text = "Firma delle forniture";
            this.chkGestioneFirmaUser.UseVisualStyleBackColor = true;
            // 
            // chkGestioneFornituraAEUser
            // 
            this.chkGestioneFornituraAEUser.Location = new System.Drawing.Point(12, 127);
            this.chkGestioneFornituraAEUser.Name = "chkGestioneFornituraAEUser";
            this.chkGestioneFornituraAEUser.Size = new System.Drawing.Size(396, 20);
            this.chkGestioneFornituraAEUser.TabIndex = 6;
            this.chkGestioneFornituraAEUser.Text = "Forniture dell'Agenzia delle Entrate";
            this.chkGestioneFornituraAEUser.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(246, 163);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnnulla.Location = new System.Drawing.Point(327, 163);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(75, 23);
            this.btnAnnulla.TabIndex = 8;
            this.btnAnnulla.Text = "&Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            // 
            // frmImpostazioni
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnnulla;
            this.ClientSize = new System.Drawing.Size(420, 198);
            this.Controls.Add(this.btnAnnulla);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkGestioneFornituraAEUser);
            this.Controls.Add(this.chkGestioneFirmaUser);
            this.Controls.Add(this.chkColonnaSelezione);
            this.Controls.Add(this.chkMultiselezione);
            this.Controls.Add(this.btnCartellaDestinazione);
            this.Controls.Add(this.txtCartellaDestinazione);
            this.Controls.Add(this.lblCartellaDestinazione);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImpostazioni";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "INPS :: Impostazioni";
            this.Load += new System.EventHandler(this.frmImpostazioni_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCartellaDestinazione;
        private System.Windows.Forms.TextBox txtCartellaDestinazione;
        private System.Windows.Forms.Button btnCartellaDestinazione;
        private System.Windows.Forms.CheckBox chkMultiselezione;
        private System.Windows.Forms.CheckBox chkColonnaSelezione;
        private System.Windows.Forms.CheckBox chkGestioneFirmaUser;
        private System.Windows.Forms.CheckBox chkGestioneFornituraAEUser;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnnulla;
        private System.Windows.Forms.FolderBrowserDialog dlgCartella;
    }
}
