namespace JalviVan.SysPDV.Service.testes
{
    partial class frmPublicar
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblUltimoRetorno;
        private System.Windows.Forms.Button btnSyncService;
        private System.Windows.Forms.TextBox txtURLSyncService;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnPausar;
        private System.Windows.Forms.Button btnIniciar;
        private System.Windows.Forms.Button btnDesinstalar;
        private System.Windows.Forms.Button btnInstalar;
        private System.Windows.Forms.Label lblServico;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnConfiguracoes;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnEnviarManual;
        private System.Windows.Forms.DateTimePicker txtDataEnvioManual;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPublicar));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblUltimoRetorno = new System.Windows.Forms.Label();
            this.btnSyncService = new System.Windows.Forms.Button();
            this.txtURLSyncService = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnConfiguracoes = new System.Windows.Forms.Button();
            this.btnPausar = new System.Windows.Forms.Button();
            this.btnIniciar = new System.Windows.Forms.Button();
            this.btnDesinstalar = new System.Windows.Forms.Button();
            this.btnInstalar = new System.Windows.Forms.Button();
            this.lblServico = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnEnviarManual = new System.Windows.Forms.Button();
            this.txtDataEnvioManual = new System.Windows.Forms.DateTimePicker();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Zenlenex Plugin (clique duplo para abrir)";
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblUltimoRetorno);
            this.groupBox1.Controls.Add(this.btnSyncService);
            this.groupBox1.Controls.Add(this.txtURLSyncService);
            this.groupBox1.Location = new System.Drawing.Point(12, 200);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(378, 176);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Teste Manual";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(157, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Endereço do Servico Publicado";
            // 
            // lblUltimoRetorno
            // 
            this.lblUltimoRetorno.Location = new System.Drawing.Point(14, 76);
            this.lblUltimoRetorno.Name = "lblUltimoRetorno";
            this.lblUltimoRetorno.Size = new System.Drawing.Size(358, 51);
            this.lblUltimoRetorno.TabIndex = 10;
            this.lblUltimoRetorno.Text = "Ultimo Retorno";
            // 
            // btnSyncService
            // 
            this.btnSyncService.Location = new System.Drawing.Point(297, 139);
            this.btnSyncService.Name = "btnSyncService";
            this.btnSyncService.Size = new System.Drawing.Size(75, 31);
            this.btnSyncService.TabIndex = 9;
            this.btnSyncService.Text = "▶ Ativar";
            this.btnSyncService.UseVisualStyleBackColor = true;
            this.btnSyncService.Click += new System.EventHandler(this.btnSyncService_Click);
            // 
            // txtURLSyncService
            // 
            this.txtURLSyncService.Location = new System.Drawing.Point(14, 42);
            this.txtURLSyncService.Name = "txtURLSyncService";
            this.txtURLSyncService.Size = new System.Drawing.Size(358, 20);
            this.txtURLSyncService.TabIndex = 8;
            this.txtURLSyncService.Text = "http://192.168.0.10:8844/syncservice/";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSair);
            this.groupBox2.Controls.Add(this.btnConfiguracoes);
            this.groupBox2.Controls.Add(this.btnPausar);
            this.groupBox2.Controls.Add(this.btnIniciar);
            this.groupBox2.Controls.Add(this.btnDesinstalar);
            this.groupBox2.Controls.Add(this.btnInstalar);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(378, 182);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Servico - SyncService";
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(267, 67);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(105, 26);
            this.btnSair.TabIndex = 15;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnConfiguracoes
            // 
            this.btnConfiguracoes.Location = new System.Drawing.Point(267, 31);
            this.btnConfiguracoes.Name = "btnConfiguracoes";
            this.btnConfiguracoes.Size = new System.Drawing.Size(105, 26);
            this.btnConfiguracoes.TabIndex = 14;
            this.btnConfiguracoes.Text = "Configurações";
            this.btnConfiguracoes.UseVisualStyleBackColor = true;
            this.btnConfiguracoes.Click += new System.EventHandler(this.btnConfiguracoes_Click);
            // 
            // btnPausar
            // 
            this.btnPausar.Location = new System.Drawing.Point(136, 31);
            this.btnPausar.Name = "btnPausar";
            this.btnPausar.Size = new System.Drawing.Size(105, 26);
            this.btnPausar.TabIndex = 13;
            this.btnPausar.Text = "Pausar";
            this.btnPausar.UseVisualStyleBackColor = true;
            this.btnPausar.Click += new System.EventHandler(this.btnPausar_Click);
            // 
            // btnIniciar
            // 
            this.btnIniciar.Location = new System.Drawing.Point(6, 67);
            this.btnIniciar.Name = "btnIniciar";
            this.btnIniciar.Size = new System.Drawing.Size(105, 26);
            this.btnIniciar.TabIndex = 12;
            this.btnIniciar.Text = "Iniciar";
            this.btnIniciar.UseVisualStyleBackColor = true;
            this.btnIniciar.Click += new System.EventHandler(this.btnIniciar_Click);
            // 
            // btnDesinstalar
            // 
            this.btnDesinstalar.Location = new System.Drawing.Point(136, 67);
            this.btnDesinstalar.Name = "btnDesinstalar";
            this.btnDesinstalar.Size = new System.Drawing.Size(105, 26);
            this.btnDesinstalar.TabIndex = 11;
            this.btnDesinstalar.Text = "Desinstalar";
            this.btnDesinstalar.UseVisualStyleBackColor = true;
            this.btnDesinstalar.Click += new System.EventHandler(this.btnDesinstalar_Click);
            // 
            // btnInstalar
            // 
            this.btnInstalar.Location = new System.Drawing.Point(6, 31);
            this.btnInstalar.Name = "btnInstalar";
            this.btnInstalar.Size = new System.Drawing.Size(105, 26);
            this.btnInstalar.TabIndex = 10;
            this.btnInstalar.Text = "Instalar";
            this.btnInstalar.UseVisualStyleBackColor = true;
            this.btnInstalar.Click += new System.EventHandler(this.btnInstalar_Click);
            // 
            // lblServico
            // 
            this.lblServico.Location = new System.Drawing.Point(18, 118);
            this.lblServico.Name = "lblServico";
            this.lblServico.Size = new System.Drawing.Size(366, 46);
            this.lblServico.TabIndex = 14;
            this.lblServico.Text = "Ultimo Retorno";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnEnviarManual);
            this.groupBox3.Controls.Add(this.txtDataEnvioManual);
            this.groupBox3.Location = new System.Drawing.Point(12, 382);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(378, 92);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Envio Manual";
            // 
            // btnEnviarManual
            // 
            this.btnEnviarManual.Location = new System.Drawing.Point(239, 45);
            this.btnEnviarManual.Name = "btnEnviarManual";
            this.btnEnviarManual.Size = new System.Drawing.Size(133, 31);
            this.btnEnviarManual.TabIndex = 12;
            this.btnEnviarManual.Text = "▶ Enviar Movimentos";
            this.btnEnviarManual.UseVisualStyleBackColor = true;
            this.btnEnviarManual.Click += new System.EventHandler(this.btnEnviarManual_Click);
            // 
            // txtDataEnvioManual
            // 
            this.txtDataEnvioManual.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataEnvioManual.Location = new System.Drawing.Point(9, 19);
            this.txtDataEnvioManual.Name = "txtDataEnvioManual";
            this.txtDataEnvioManual.Size = new System.Drawing.Size(363, 20);
            this.txtDataEnvioManual.TabIndex = 0;
            // 
            // frmPublicar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 486);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.lblServico);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmPublicar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Plugin |  Menu";
            this.Load += new System.EventHandler(this.frmPublicar_Load);
            this.Resize += new System.EventHandler(this.frmPublicar_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
