namespace ICCClient
{
    partial class ICCMIATSettingsPanel
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
			this.label2 = new System.Windows.Forms.Label();
			this.tabControlInstances = new System.Windows.Forms.TabControl();
			this.tabPageInstanceSettings = new System.Windows.Forms.TabPage();
			this.checkBoxActiveRule = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxNotificationNewFileFound = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownNotificationDuration = new System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBoxMonitorarSubdiretorios = new System.Windows.Forms.CheckBox();
			this.textBoxDiretorioDeMonitoracao = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownPeriod = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonProcurarDiretorioDeMonitoracao = new System.Windows.Forms.Button();
			this.buttonRestaurar = new System.Windows.Forms.Button();
			this.folderBrowserDialogMonitoringDir = new System.Windows.Forms.FolderBrowserDialog();
			this.buttonAplicar = new System.Windows.Forms.Button();
			this.tabControlInstances.SuspendLayout();
			this.tabPageInstanceSettings.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNotificationDuration)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPeriod)).BeginInit();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Intervalo de Monitoração:";
			// 
			// tabControlInstances
			// 
			this.tabControlInstances.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlInstances.Controls.Add(this.tabPageInstanceSettings);
			this.tabControlInstances.Location = new System.Drawing.Point(3, 3);
			this.tabControlInstances.Name = "tabControlInstances";
			this.tabControlInstances.SelectedIndex = 0;
			this.tabControlInstances.Size = new System.Drawing.Size(655, 596);
			this.tabControlInstances.TabIndex = 0;
			// 
			// tabPageInstanceSettings
			// 
			this.tabPageInstanceSettings.Controls.Add(this.checkBoxActiveRule);
			this.tabPageInstanceSettings.Controls.Add(this.groupBox1);
			this.tabPageInstanceSettings.Controls.Add(this.groupBox2);
			this.tabPageInstanceSettings.Location = new System.Drawing.Point(4, 22);
			this.tabPageInstanceSettings.Name = "tabPageInstanceSettings";
			this.tabPageInstanceSettings.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageInstanceSettings.Size = new System.Drawing.Size(647, 570);
			this.tabPageInstanceSettings.TabIndex = 0;
			this.tabPageInstanceSettings.Text = "Instância";
			this.tabPageInstanceSettings.UseVisualStyleBackColor = true;
			// 
			// checkBoxActiveRule
			// 
			this.checkBoxActiveRule.AutoSize = true;
			this.checkBoxActiveRule.Location = new System.Drawing.Point(12, 172);
			this.checkBoxActiveRule.Name = "checkBoxActiveRule";
			this.checkBoxActiveRule.Size = new System.Drawing.Size(81, 17);
			this.checkBoxActiveRule.TabIndex = 12;
			this.checkBoxActiveRule.Text = "Regra ativa";
			this.checkBoxActiveRule.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.checkBoxNotificationNewFileFound);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.numericUpDownNotificationDuration);
			this.groupBox1.Location = new System.Drawing.Point(6, 111);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(635, 55);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Notificações";
			// 
			// checkBoxNotificationNewFileFound
			// 
			this.checkBoxNotificationNewFileFound.AutoSize = true;
			this.checkBoxNotificationNewFileFound.Location = new System.Drawing.Point(6, 22);
			this.checkBoxNotificationNewFileFound.Name = "checkBoxNotificationNewFileFound";
			this.checkBoxNotificationNewFileFound.Size = new System.Drawing.Size(215, 17);
			this.checkBoxNotificationNewFileFound.TabIndex = 9;
			this.checkBoxNotificationNewFileFound.Text = "Notificar ao encontrar novo(s) arquivo(s)";
			this.checkBoxNotificationNewFileFound.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(382, 26);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(121, 13);
			this.label3.TabIndex = 8;
			this.label3.Text = "Duração da notificação:";
			// 
			// numericUpDownNotificationDuration
			// 
			this.numericUpDownNotificationDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownNotificationDuration.Location = new System.Drawing.Point(509, 24);
			this.numericUpDownNotificationDuration.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
			this.numericUpDownNotificationDuration.Name = "numericUpDownNotificationDuration";
			this.numericUpDownNotificationDuration.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownNotificationDuration.TabIndex = 7;
			this.numericUpDownNotificationDuration.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.checkBoxMonitorarSubdiretorios);
			this.groupBox2.Controls.Add(this.textBoxDiretorioDeMonitoracao);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.numericUpDownPeriod);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.buttonProcurarDiretorioDeMonitoracao);
			this.groupBox2.Location = new System.Drawing.Point(6, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(635, 99);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Monitoração";
			// 
			// checkBoxMonitorarSubdiretorios
			// 
			this.checkBoxMonitorarSubdiretorios.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.checkBoxMonitorarSubdiretorios.AutoSize = true;
			this.checkBoxMonitorarSubdiretorios.Location = new System.Drawing.Point(497, 72);
			this.checkBoxMonitorarSubdiretorios.Name = "checkBoxMonitorarSubdiretorios";
			this.checkBoxMonitorarSubdiretorios.Size = new System.Drawing.Size(132, 17);
			this.checkBoxMonitorarSubdiretorios.TabIndex = 8;
			this.checkBoxMonitorarSubdiretorios.Text = "Monitorar subdiretórios";
			this.checkBoxMonitorarSubdiretorios.UseVisualStyleBackColor = true;
			// 
			// textBoxDiretorioDeMonitoracao
			// 
			this.textBoxDiretorioDeMonitoracao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxDiretorioDeMonitoracao.Location = new System.Drawing.Point(6, 32);
			this.textBoxDiretorioDeMonitoracao.Name = "textBoxDiretorioDeMonitoracao";
			this.textBoxDiretorioDeMonitoracao.ReadOnly = true;
			this.textBoxDiretorioDeMonitoracao.Size = new System.Drawing.Size(542, 20);
			this.textBoxDiretorioDeMonitoracao.TabIndex = 1;
			this.textBoxDiretorioDeMonitoracao.Text = "C:\\Linker";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(126, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Diretório de Monitoração:";
			// 
			// numericUpDownPeriod
			// 
			this.numericUpDownPeriod.Location = new System.Drawing.Point(6, 71);
			this.numericUpDownPeriod.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
			this.numericUpDownPeriod.Name = "numericUpDownPeriod";
			this.numericUpDownPeriod.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownPeriod.TabIndex = 6;
			this.numericUpDownPeriod.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			// 
			// buttonProcurarDiretorioDeMonitoracao
			// 
			this.buttonProcurarDiretorioDeMonitoracao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonProcurarDiretorioDeMonitoracao.Location = new System.Drawing.Point(554, 30);
			this.buttonProcurarDiretorioDeMonitoracao.Name = "buttonProcurarDiretorioDeMonitoracao";
			this.buttonProcurarDiretorioDeMonitoracao.Size = new System.Drawing.Size(75, 23);
			this.buttonProcurarDiretorioDeMonitoracao.TabIndex = 0;
			this.buttonProcurarDiretorioDeMonitoracao.Text = "Procurar...";
			this.buttonProcurarDiretorioDeMonitoracao.UseVisualStyleBackColor = true;
			this.buttonProcurarDiretorioDeMonitoracao.Click += new System.EventHandler(this.buttonProcurarDiretorioDeMonitoracao_Click);
			// 
			// buttonRestaurar
			// 
			this.buttonRestaurar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRestaurar.Location = new System.Drawing.Point(502, 605);
			this.buttonRestaurar.Name = "buttonRestaurar";
			this.buttonRestaurar.Size = new System.Drawing.Size(75, 23);
			this.buttonRestaurar.TabIndex = 14;
			this.buttonRestaurar.Text = "Restaurar";
			this.buttonRestaurar.UseVisualStyleBackColor = true;
			this.buttonRestaurar.Click += new System.EventHandler(this.buttonRestaurar_Click);
			// 
			// buttonAplicar
			// 
			this.buttonAplicar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAplicar.Enabled = false;
			this.buttonAplicar.Location = new System.Drawing.Point(583, 605);
			this.buttonAplicar.Name = "buttonAplicar";
			this.buttonAplicar.Size = new System.Drawing.Size(75, 23);
			this.buttonAplicar.TabIndex = 12;
			this.buttonAplicar.Text = "Aplicar";
			this.buttonAplicar.UseVisualStyleBackColor = true;
			this.buttonAplicar.Click += new System.EventHandler(this.buttonAplicar_Click);
			// 
			// ICCMIATSettingsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonRestaurar);
			this.Controls.Add(this.tabControlInstances);
			this.Controls.Add(this.buttonAplicar);
			this.Name = "ICCMIATSettingsPanel";
			this.Size = new System.Drawing.Size(661, 631);
			this.Load += new System.EventHandler(this.ICCMIATSettingsPanel_Load);
			this.tabControlInstances.ResumeLayout(false);
			this.tabPageInstanceSettings.ResumeLayout(false);
			this.tabPageInstanceSettings.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNotificationDuration)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPeriod)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabControlInstances;
        private System.Windows.Forms.TabPage tabPageInstanceSettings;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxNotificationNewFileFound;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownNotificationDuration;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxDiretorioDeMonitoracao;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownPeriod;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonProcurarDiretorioDeMonitoracao;
        private System.Windows.Forms.Button buttonRestaurar;
        private System.Windows.Forms.CheckBox checkBoxMonitorarSubdiretorios;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogMonitoringDir;
        private System.Windows.Forms.CheckBox checkBoxActiveRule;
        private System.Windows.Forms.Button buttonAplicar;
    }
}
