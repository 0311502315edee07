namespace AutomatizacoesLauncher.Forms
{
    partial class FrmModules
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModules));
            this.visualStudio2012LightTheme = new Telerik.WinControls.Themes.VisualStudio2012LightTheme();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnNoModules = new System.Windows.Forms.Panel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.lblMessage = new Telerik.WinControls.UI.RadLabel();
            this.radWaitingBar = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.pnLoading = new System.Windows.Forms.Panel();
            this.lblLoadMessage = new Telerik.WinControls.UI.RadLabel();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.flowPanel.SuspendLayout();
            this.pnNoModules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar)).BeginInit();
            this.pnLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblLoadMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(88, 89, 91);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(392, 74);
            this.panel1.TabIndex = 0;
            this.panel1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.radLabel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(78, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(314, 74);
            this.panel2.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radLabel4);
            this.panel4.Controls.Add(this.radLabel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 48);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(314, 21);
            this.panel4.TabIndex = 2;
            // 
            // radLabel4
            // 
            this.radLabel4.AutoSize = false;
            this.radLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.radLabel4.Location = new System.Drawing.Point(122, 0);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(192, 21);
            this.radLabel4.TabIndex = 2;
            this.radLabel4.Text = "03/10/2017";
            this.radLabel4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radLabel4.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.radLabel4.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // radLabel5
            // 
            this.radLabel5.AutoSize = false;
            this.radLabel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.radLabel5.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.radLabel5.Location = new System.Drawing.Point(0, 0);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radLabel5.Size = new System.Drawing.Size(122, 21);
            this.radLabel5.TabIndex = 1;
            this.radLabel5.Text = "Data Lançamento:";
            this.radLabel5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radLabel5.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.radLabel5.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radLabel3);
            this.panel3.Controls.Add(this.radLabel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 27);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(314, 21);
            this.panel3.TabIndex = 1;
            // 
            // radLabel3
            // 
            this.radLabel3.AutoSize = false;
            this.radLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radLabel3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.radLabel3.Location = new System.Drawing.Point(122, 0);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(192, 21);
            this.radLabel3.TabIndex = 2;
            this.radLabel3.Text = "1.0.0.0";
            this.radLabel3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radLabel3.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.radLabel3.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // radLabel2
            // 
            this.radLabel2.AutoSize = false;
            this.radLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.radLabel2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.radLabel2.Location = new System.Drawing.Point(0, 0);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radLabel2.Size = new System.Drawing.Size(122, 21);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "Versão:";
            this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radLabel2.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.radLabel2.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // radLabel1
            // 
            this.radLabel1.AutoSize = false;
            this.radLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel1.Location = new System.Drawing.Point(0, 0);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.radLabel1.Size = new System.Drawing.Size(314, 27);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Tag = "labelAppName";
            this.radLabel1.Text = "AppName";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radLabel1.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.radLabel1.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::AutomatizacoesLauncher.Properties.Resources.Automatizacoes_64;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(78, 74);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // flowPanel
            // 
            this.flowPanel.AutoScroll = true;
            this.flowPanel.Controls.Add(this.panel1);
            this.flowPanel.Controls.Add(this.pnNoModules);
            this.flowPanel.Location = new System.Drawing.Point(3, 33);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Size = new System.Drawing.Size(415, 286);
            this.flowPanel.TabIndex = 1;
            // 
            // pnNoModules
            // 
            this.pnNoModules.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnNoModules.Controls.Add(this.radLabel6);
            this.pnNoModules.Location = new System.Drawing.Point(3, 83);
            this.pnNoModules.Name = "pnNoModules";
            this.pnNoModules.Padding = new System.Windows.Forms.Padding(15);
            this.pnNoModules.Size = new System.Drawing.Size(392, 76);
            this.pnNoModules.TabIndex = 1;
            this.pnNoModules.Visible = false;
            // 
            // radLabel6
            // 
            this.radLabel6.AutoSize = false;
            this.radLabel6.BackColor = System.Drawing.Color.IndianRed;
            this.radLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radLabel6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radLabel6.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radLabel6.Location = new System.Drawing.Point(15, 15);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(362, 46);
            this.radLabel6.TabIndex = 0;
            this.radLabel6.Text = "Nenhum módulo disponível!";
            this.radLabel6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(3, 6);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(227, 21);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "Clique sobre o módulo para iniciar:";
            // 
            // radWaitingBar
            // 
            this.radWaitingBar.Location = new System.Drawing.Point(126, 27);
            this.radWaitingBar.Name = "radWaitingBar";
            this.radWaitingBar.Size = new System.Drawing.Size(162, 135);
            this.radWaitingBar.TabIndex = 3;
            this.radWaitingBar.Text = "radWaitingBar1";
            this.radWaitingBar.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar.WaitingSpeed = 100;
            this.radWaitingBar.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            this.dotsSpinnerWaitingBarIndicatorElement1.DistanceBetweenDots = 3D;
            this.dotsSpinnerWaitingBarIndicatorElement1.DotRadius = 7;
            this.dotsSpinnerWaitingBarIndicatorElement1.ElementColor = System.Drawing.Color.FromArgb(79, 155, 170);
            this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            this.dotsSpinnerWaitingBarIndicatorElement1.Radius = 30;
            // 
            // pnLoading
            // 
            this.pnLoading.Controls.Add(this.lblLoadMessage);
            this.pnLoading.Controls.Add(this.radWaitingBar);
            this.pnLoading.Location = new System.Drawing.Point(1, 33);
            this.pnLoading.Name = "pnLoading";
            this.pnLoading.Size = new System.Drawing.Size(415, 286);
            this.pnLoading.TabIndex = 4;
            this.pnLoading.Visible = false;
            // 
            // lblLoadMessage
            // 
            this.lblLoadMessage.AutoSize = false;
            this.lblLoadMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoadMessage.ForeColor = System.Drawing.Color.DimGray;
            this.lblLoadMessage.Location = new System.Drawing.Point(6, 180);
            this.lblLoadMessage.Name = "lblLoadMessage";
            this.lblLoadMessage.Size = new System.Drawing.Size(402, 53);
            this.lblLoadMessage.TabIndex = 4;
            this.lblLoadMessage.Text = "radLabel22";
            this.lblLoadMessage.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipText = "Automatizações";
            this.notifyIcon.Text = "Automatizações";
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 60000;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // FrmModules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 321);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.flowPanel);
            this.Controls.Add(this.pnLoading);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(424, 354);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(424, 354);
            this.Name = "FrmModules";
            this.Opacity = 0D;
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(424, 354);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Automatizações - Módulos";
            this.ThemeName = "VisualStudio2012Light";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmModules_FormClosing);
            this.Shown += new System.EventHandler(this.FrmModules_Shown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.flowPanel.ResumeLayout(false);
            this.pnNoModules.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar)).EndInit();
            this.pnLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblLoadMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.Themes.VisualStudio2012LightTheme visualStudio2012LightTheme;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private System.Windows.Forms.Panel panel3;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private Telerik.WinControls.UI.RadLabel lblMessage;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private System.Windows.Forms.Panel pnLoading;
        private Telerik.WinControls.UI.RadLabel lblLoadMessage;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.Timer timerUpdate;
        private System.Windows.Forms.Panel pnNoModules;
        private Telerik.WinControls.UI.RadLabel radLabel6;
    }
}
