namespace welvidex
{
    partial class frmParametri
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
            this.lblCodiceFiscaleINPS = new System.Windows.Forms.Label();
            this.txtCodiceFiscaleINPS = new System.Windows.Forms.TextBox();
            this.lblSogliaImpCredito = new System.Windows.Forms.Label();
            this.nudSogliaImpCredito = new System.Windows.Forms.NumericUpDown();
            this.lblSogliaImpCreditoAddiz = new System.Windows.Forms.Label();
            this.nudSogliaImpCreditoAddiz = new System.Windows.Forms.NumericUpDown();
            this.lblNumMaxDichiarazioniErrate = new System.Windows.Forms.Label();
            this.nudNumMaxDichiarazioniErrate = new System.Windows.Forms.NumericUpDown();
            this.lblMaxFileSizeMB = new System.Windows.Forms.Label();
            this.nudMaxFileSizeMB = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCodiceFiscaleINPS
            // 
            this.lblCodiceFiscaleINPS.AutoSize = true;
            this.lblCodiceFiscaleINPS.Location = new System.Drawing.Point(12, 18);
            this.lblCodiceFiscaleINPS.Name = "lblCodiceFiscaleINPS";
            this.lblCodiceFiscaleINPS.TabIndex = 0;
            this.lblCodiceFiscaleINPS.Text = "Codice fiscale INPS:";
            // 
            // txtCodiceFiscaleINPS
            // 
            this.txtCodiceFiscaleINPS.Location = new System.Drawing.Point(200, 15);
            this.txtCodiceFiscaleINPS.Name = "txtCodiceFiscaleINPS";
            this.txtCodiceFiscaleINPS.Size = new System.Drawing.Size(208, 20);
            this.txtCodiceFiscaleINPS.TabIndex = 1;
            this.txtCodiceFiscaleINPS.MaxLength = 16;
            // 
            // lblSogliaImpCredito
            // 
            this.lblSogliaImpCredito.AutoSize = true;
            this.lblSogliaImpCredito.Location = new System.Drawing.Point(12, 46);
            this.lblSogliaImpCredito.Name = "lblSogliaImpCredito";
            this.lblSogliaImpCredito.TabIndex = 2;
            this.lblSogliaImpCredito.Text = "Soglia importi a credito (Euro):";
            // 
            // nudSogliaImpCredito
            // 
            this.nudSogliaImpCredito.Location = new System.Drawing.Point(200, 43);
            this.nudSogliaImpCredito.Name = "nudSogliaImpCredito";
            this.nudSogliaImpCredito.Size = new System.Drawing.Size(100, 20);
            this.nudSogliaImpCredito.TabIndex = 3;
            this.nudSogliaImpCredito.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            // 
            // lblSogliaImpCreditoAddiz
            // 
            this.lblSogliaImpCreditoAddiz.AutoSize = true;
            this.lblSogliaImpCreditoAddiz.Location = new System.Drawing.Point(12, 74);
            this.lblSogliaImpCreditoAddiz.Name = "lblSogliaImpCreditoAddiz";
            this.lblSogliaImpCreditoAddiz.TabIndex = 4;
            this.lblSogliaImpCreditoAddiz.Text = "Soglia addizionali a credito (Euro):";
            // 
            // nudSogliaImpCreditoAddiz
            // 
            this.nudSogliaImpCreditoAddiz.Location = new System.Drawing.Point(200, 71);
            this.nudSogliaImpCreditoAddiz.Name = "nudSogliaImpCreditoAddiz";
            this.nudSogliaImpCreditoAddiz.Size = new System.Drawing.Size(100, 20);
            this.nudSogliaImpCreditoAddiz.TabIndex = 5;
            this.nudSogliaImpCreditoAddiz.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            // 
            // lblNumMaxDichiarazioniErrate
            // 
            this.lblNumMaxDichiarazioniErrate.AutoSize = true;
            this.lblNumMaxDichiarazioniErrate.Location = new System.Drawing.Point(12, 102);
            this.lblNumMaxDichiarazioniErrate.Name = "lblNumMaxDichiarazioniErrate";
            this.lblNumMaxDichiarazioniErrate.TabIndex = 6;
            this.lblNumMaxDichiarazioniErrate.Text = "Max dichiarazioni errate:";
            // 
            // nudNumMaxDichiarazioniErrate
            // 
            this.nudNumMaxDichiarazioniErrate.Location = new System.Drawing.Point(200, 99);
            this.nudNumMaxDichiarazioniErrate.Name = "nudNumMaxDichiarazioniErrate";
            this.nudNumMaxDichiarazioniErrate.Size = new System.Drawing.Size(100, 20);
            this.nudNumMaxDichiarazioniErrate.TabIndex = 7;
            this.nudNumMaxDichiarazioniErrate.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            // 
            // lblMaxFileSizeMB
            // 
            this.lblMaxFileSizeMB.AutoSize = true;
            this.lblMaxFileSizeMB.Location = new System.Drawing.Point(12, 130);
            this.lblMaxFileSizeMB.Name = "lblMaxFileSizeMB";
            this.lblMaxFileSizeMB.TabIndex = 8;
            this.lblMaxFileSizeMB.Text = "Dimensione massima file (MB):";
            // 
            // nudMaxFileSizeMB
            // 
            this.nudMaxFileSizeMB.Location = new System.Drawing.Point(200, 127);
            this.nudMaxFileSizeMB.Name = "nudMaxFileSizeMB";
            this.nudMaxFileSizeMB.Size = new System.Drawing.Size(100, 20);
            this.nudMaxFileSizeMB.TabIndex = 9;
            this.nudMaxFileSizeMB.Maximum = new decimal(new int[] { 2047, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(246, 163);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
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
            this.btnAnnulla.TabIndex = 11;
            this.btnAnnulla.Text = "&Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            // 
            // frmParametri
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnnulla;
            this.ClientSize = new System.Drawing.Size(420, 198);
            this.Controls.Add(this.btnAnnulla);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.nudMaxFileSizeMB);
            this.Controls.Add(this.lblMaxFileSizeMB);
            this.Controls.Add(this.nudNumMaxDichiarazioniErrate);
            this.Controls.Add(this.lblNumMaxDichiarazioniErrate);
            this.Controls.Add(this.nudSogliaImpCreditoAddiz);
            this.Controls.Add(this.lblSogliaImpCreditoAddiz);
            this.Controls.Add(this.nudSogliaImpCredito);
            this.Controls.Add(this.lblSogliaImpCredito);
            this.Controls.Add(this.txtCodiceFiscaleINPS);
            this.Controls.Add(this.lblCodiceFiscaleINPS);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParametri";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "INPS :: Parametri di controllo";
            this.Load += new System.EventHandler(this.frmParametri_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCodiceFiscaleINPS;
        private System.Windows.Forms.TextBox txtCodiceFiscaleINPS;
        private System.Windows.Forms.Label lblSogliaImpCredito;
        private System.Windows.Forms.NumericUpDown nudSogliaImpCredito;
        private System.Windows.Forms.Label lblSogliaImpCreditoAddiz;
        private System.Windows.Forms.NumericUpDown nudSogliaImpCreditoAddiz;
        private System.Windows.Forms.Label lblNumMaxDichiarazioniErrate;
        private System.Windows.Forms.NumericUpDown nudNumMaxDichiarazioniErrate;
        private System.Windows.Forms.Label lblMaxFileSizeMB;
        private System.Windows.Forms.NumericUpDown nudMaxFileSizeMB;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnnulla;
    }
}
