namespace AutomatizacoesLauncher.Forms
{
    partial class FrmLogin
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
            this.visualStudio2012LightTheme = new Telerik.WinControls.Themes.VisualStudio2012LightTheme();
            this.pictureHeader = new System.Windows.Forms.PictureBox();
            this.lblMatricula = new Telerik.WinControls.UI.RadLabel();
            this.txtMatricula = new Telerik.WinControls.UI.RadTextBox();
            this.lblSenha = new Telerik.WinControls.UI.RadLabel();
            this.txtSenha = new Telerik.WinControls.UI.RadTextBox();
            this.btnEntrar = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMatricula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSenha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureHeader
            // 
            this.pictureHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pictureHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureHeader.Image = global::AutomatizacoesLauncher.Properties.Resources.automatizacoes_header;
            this.pictureHeader.Location = new System.Drawing.Point(0, 0);
            this.pictureHeader.Name = "pictureHeader";
            this.pictureHeader.Size = new System.Drawing.Size(316, 74);
            this.pictureHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureHeader.TabIndex = 0;
            this.pictureHeader.TabStop = false;
            // 
            // lblMatricula
            // 
            this.lblMatricula.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMatricula.ForeColor = System.Drawing.Color.FromArgb(88, 89, 91);
            this.lblMatricula.Location = new System.Drawing.Point(20, 90);
            this.lblMatricula.Name = "lblMatricula";
            this.lblMatricula.Size = new System.Drawing.Size(80, 21);
            this.lblMatricula.TabIndex = 1;
            this.lblMatricula.Text = "Matrícula:";
            // 
            // txtMatricula
            // 
            this.txtMatricula.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtMatricula.Location = new System.Drawing.Point(106, 88);
            this.txtMatricula.Name = "txtMatricula";
            this.txtMatricula.Size = new System.Drawing.Size(190, 24);
            this.txtMatricula.TabIndex = 2;
            // 
            // lblSenha
            // 
            this.lblSenha.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblSenha.ForeColor = System.Drawing.Color.FromArgb(88, 89, 91);
            this.lblSenha.Location = new System.Drawing.Point(20, 124);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(80, 21);
            this.lblSenha.TabIndex = 3;
            this.lblSenha.Text = "Senha:";
            // 
            // txtSenha
            // 
            this.txtSenha.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtSenha.Location = new System.Drawing.Point(106, 122);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Size = new System.Drawing.Size(190, 24);
            this.txtSenha.TabIndex = 4;
            this.txtSenha.UseSystemPasswordChar = true;
            // 
            // btnEntrar
            // 
            this.btnEntrar.BackColor = System.Drawing.Color.FromArgb(79, 155, 170);
            this.btnEntrar.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEntrar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnEntrar.Location = new System.Drawing.Point(196, 160);
            this.btnEntrar.Name = "btnEntrar";
            this.btnEntrar.Size = new System.Drawing.Size(100, 30);
            this.btnEntrar.TabIndex = 5;
            this.btnEntrar.Text = "Entrar";
            this.btnEntrar.Click += new System.EventHandler(this.btnEntrar_Click);
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btnEntrar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 206);
            this.Controls.Add(this.btnEntrar);
            this.Controls.Add(this.txtSenha);
            this.Controls.Add(this.lblSenha);
            this.Controls.Add(this.txtMatricula);
            this.Controls.Add(this.lblMatricula);
            this.Controls.Add(this.pictureHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Automatizações - Login";
            this.ThemeName = "VisualStudio2012Light";
            this.Shown += new System.EventHandler(this.FrmLogin_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMatricula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSenha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.Themes.VisualStudio2012LightTheme visualStudio2012LightTheme;
        private System.Windows.Forms.PictureBox pictureHeader;
        private Telerik.WinControls.UI.RadLabel lblMatricula;
        private Telerik.WinControls.UI.RadTextBox txtMatricula;
        private Telerik.WinControls.UI.RadLabel lblSenha;
        private Telerik.WinControls.UI.RadTextBox txtSenha;
        private Telerik.WinControls.UI.RadButton btnEntrar;
    }
}
