namespace PalestraFTP
{
    partial class frmPrincipal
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
            this.stsPrincipal = new System.Windows.Forms.StatusStrip();
            this.stsMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsUsuario = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsVersao = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsBarra = new System.Windows.Forms.ToolStripProgressBar();
            this.mnuPrincipal = new System.Windows.Forms.MenuStrip();
            this.mnuArquivo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuArquivoHifem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuArquivoSair = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPalestra = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPalIniciar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPalAdicionar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPalAdiArquivo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPalAdiHifem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPalAdiPasta = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPalVerificar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPalEnviar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPalHifem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPalExcluir = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPalHifem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPalHistorico = new System.Windows.Forms.ToolStripMenuItem();
            this.tolPrincipal = new System.Windows.Forms.ToolStrip();
            this.tolIniciar = new System.Windows.Forms.ToolStripButton();
            this.tolSeparador0 = new System.Windows.Forms.ToolStripSeparator();
            this.tolAdicionarArquivo = new System.Windows.Forms.ToolStripButton();
            this.tolAdicionarPasta = new System.Windows.Forms.ToolStripButton();
            this.tolSeparador1 = new System.Windows.Forms.ToolStripSeparator();
            this.tolVerificar = new System.Windows.Forms.ToolStripButton();
            this.tolEnviar = new System.Windows.Forms.ToolStripButton();
            this.tolSeparador2 = new System.Windows.Forms.ToolStripSeparator();
            this.tolExcluir = new System.Windows.Forms.ToolStripButton();
            this.tolHistorico = new System.Windows.Forms.ToolStripButton();
            this.tolSeparador3 = new System.Windows.Forms.ToolStripSeparator();
            this.tolSair = new System.Windows.Forms.ToolStripButton();
            this.grdPalestra = new System.Windows.Forms.DataGridView();
            this.dlgAdPalestra = new System.Windows.Forms.OpenFileDialog();
            this.fldAdPalestra = new System.Windows.Forms.FolderBrowserDialog();
            this.stsPrincipal.SuspendLayout();
            this.mnuPrincipal.SuspendLayout();
            this.tolPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPalestra)).BeginInit();
            this.SuspendLayout();
            // 
            // stsPrincipal
            // 
            this.stsPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stsMsg,
            this.stsUsuario,
            this.stsVersao,
            this.stsBarra});
            this.stsPrincipal.Location = new System.Drawing.Point(0, 377);
            this.stsPrincipal.Name = "stsPrincipal";
            this.stsPrincipal.Size = new System.Drawing.Size(915, 25);
            this.stsPrincipal.TabIndex = 0;
            this.stsPrincipal.Text = "statusStrip1";
            // 
            // stsMsg
            // 
            this.stsMsg.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.stsMsg.Name = "stsMsg";
            this.stsMsg.Size = new System.Drawing.Size(558, 20);
            this.stsMsg.Spring = true;
            this.stsMsg.Text = "toolStripStatusLabel1";
            this.stsMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stsUsuario
            // 
            this.stsUsuario.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.stsUsuario.Image = global::PalestraFTP.Properties.Resources.usuario;
            this.stsUsuario.Name = "stsUsuario";
            this.stsUsuario.Size = new System.Drawing.Size(129, 20);
            this.stsUsuario.Text = "toolStripStatusLabel2";
            // 
            // stsVersao
            // 
            this.stsVersao.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.stsVersao.Name = "stsVersao";
            this.stsVersao.Size = new System.Drawing.Size(111, 20);
            this.stsVersao.Text = "versão: 9.99.9999.9";
            // 
            // stsBarra
            // 
            this.stsBarra.Name = "stsBarra";
            this.stsBarra.Size = new System.Drawing.Size(100, 19);
            this.stsBarra.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // mnuPrincipal
            // 
            this.mnuPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuArquivo,
            this.mnuPalestra});
            this.mnuPrincipal.Location = new System.Drawing.Point(0, 0);
            this.mnuPrincipal.Name = "mnuPrincipal";
            this.mnuPrincipal.Size = new System.Drawing.Size(915, 24);
            this.mnuPrincipal.TabIndex = 1;
            this.mnuPrincipal.Text = "menuStrip1";
            // 
            // mnuArquivo
            // 
            this.mnuArquivo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuArquivoHifem1,
            this.mnuArquivoSair});
            this.mnuArquivo.Name = "mnuArquivo";
            this.mnuArquivo.Size = new System.Drawing.Size(56, 20);
            this.mnuArquivo.Text = "&Arquivo";
            // 
            // mnuArquivoHifem1
            // 
            this.mnuArquivoHifem1.Name = "mnuArquivoHifem1";
            this.mnuArquivoHifem1.Size = new System.Drawing.Size(100, 6);
            // 
            // mnuArquivoSair
            // 
            this.mnuArquivoSair.Image = global::PalestraFTP.Properties.Resources.sair;
            this.mnuArquivoSair.Name = "mnuArquivoSair";
            this.mnuArquivoSair.Size = new System.Drawing.Size(103, 22);
            this.mnuArquivoSair.Text = "&Sair";
            this.mnuArquivoSair.ToolTipText = "Sair do aplicativo";
            this.mnuArquivoSair.Click += new System.EventHandler(this.mnuArquivoSair_Click);
            // 
            // mnuPalestra
            // 
            this.mnuPalestra.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPalIniciar,
            this.mnuPalAdicionar,
            this.mnuPalVerificar,
            this.mnuPalEnviar,
            this.mnuPalHifem1,
            this.mnuPalExcluir,
            this.mnuPalHifem2,
            this.mnuPalHistorico});
            this.mnuPalestra.Name = "mnuPalestra";
            this.mnuPalestra.Size = new System.Drawing.Size(58, 20);
            this.mnuPalestra.Text = "&Palestra";
            // 
            // mnuPalIniciar
            // 
            this.mnuPalIniciar.Image = global::PalestraFTP.Properties.Resources.iniciar;
            this.mnuPalIniciar.Name = "mnuPalIniciar";
            this.mnuPalIniciar.Size = new System.Drawing.Size(129, 22);
            this.mnuPalIniciar.Text = "&Iniciar";
            this.mnuPalIniciar.Click += new System.EventHandler(this.mnuPalIniciar_Click);
            // 
            // mnuPalAdicionar
            // 
            this.mnuPalAdicionar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPalAdiArquivo,
            this.mnuPalAdiHifem1,
            this.mnuPalAdiPasta});
            this.mnuPalAdicionar.Name = "mnuPalAdicionar";
            this.mnuPalAdicionar.Size = new System.Drawing.Size(129, 22);
            this.mnuPalAdicionar.Text = "Adicionar";
            // 
            // mnuPalAdiArquivo
            // 
            this.mnuPalAdiArquivo.Image = global::PalestraFTP.Properties.Resources.adicionar;
            this.mnuPalAdiArquivo.Name = "mnuPalAdiArquivo";
            this.mnuPalAdiArquivo.Size = new System.Drawing.Size(122, 22);
            this.mnuPalAdiArquivo.Text = "&Arquivo";
            this.mnuPalAdiArquivo.ToolTipText = "Adiciona arquivo de palestra para envio";
            this.mnuPalAdiArquivo.Click += new System.EventHandler(this.mnuPalAdiArquivo_Click);
            // 
            // mnuPalAdiHifem1
            // 
            this.mnuPalAdiHifem1.Name = "mnuPalAdiHifem1";
            this.mnuPalAdiHifem1.Size = new System.Drawing.Size(119, 6);
            // 
            // mnuPalAdiPasta
            // 
            this.mnuPalAdiPasta.Image = global::PalestraFTP.Properties.Resources.adicionar_pasta;
            this.mnuPalAdiPasta.Name = "mnuPalAdiPasta";
            this.mnuPalAdiPasta.Size = new System.Drawing.Size(122, 22);
            this.mnuPalAdiPasta.Text = "&Pasta";
            this.mnuPalAdiPasta.ToolTipText = "Adiciona os arquivos contidos na pasta";
            this.mnuPalAdiPasta.Click += new System.EventHandler(this.mnuPalAdiPasta_Click);
            // 
            // mnuPalVerificar
            // 
            this.mnuPalVerificar.Image = global::PalestraFTP.Properties.Resources.verificar;
            this.mnuPalVerificar.Name = "mnuPalVerificar";
            this.mnuPalVerificar.Size = new System.Drawing.Size(129, 22);
            this.mnuPalVerificar.Text = "&Verificar";
            this.mnuPalVerificar.ToolTipText = "Verifica a palestra no site";
            this.mnuPalVerificar.Click += new System.EventHandler(this.mnuPalVerificar_Click);
            // 
            // mnuPalEnviar
            // 
            this.mnuPalEnviar.Image = global::PalestraFTP.Properties.Resources.enviar;
            this.mnuPalEnviar.Name = "mnuPalEnviar";
            this.mnuPalEnviar.Size = new System.Drawing.Size(129, 22);
            this.mnuPalEnviar.Text = "&Enviar";
            this.mnuPalEnviar.ToolTipText = "Envia palestra para o site";
            this.mnuPalEnviar.Click += new System.EventHandler(this.mnuPalEnviar_Click);
            // 
            // mnuPalHifem1
            // 
            this.mnuPalHifem1.Name = "mnuPalHifem1";
            this.mnuPalHifem1.Size = new System.Drawing.Size(126, 6);
            // 
            // mnuPalExcluir
            // 
            this.mnuPalExcluir.Image = global::PalestraFTP.Properties.Resources.delete;
            this.mnuPalExcluir.Name = "mnuPalExcluir";
            this.mnuPalExcluir.Size = new System.Drawing.Size(129, 22);
            this.mnuPalExcluir.Text = "E&xcluir";
            this.mnuPalExcluir.ToolTipText = "Exclui arquivo de palestra do site";
            this.mnuPalExcluir.Click += new System.EventHandler(this.mnuPalExcluir_Click);
            // 
            // mnuPalHifem2
            // 
            this.mnuPalHifem2.Name = "mnuPalHifem2";
            this.mnuPalHifem2.Size = new System.Drawing.Size(126, 6);
            // 
            // mnuPalHistorico
            // 
            this.mnuPalHistorico.Image = global::PalestraFTP.Properties.Resources.historico;
            this.mnuPalHistorico.Name = "mnuPalHistorico";
            this.mnuPalHistorico.Size = new System.Drawing.Size(129, 22);
            this.mnuPalHistorico.Text = "&Histórico";
            this.mnuPalHistorico.ToolTipText = "Contém um histórioco de envio de palestras";
            this.mnuPalHistorico.Click += new System.EventHandler(this.mnuPalHistorico_Click);
            // 
            // tolPrincipal
            // 
            this.tolPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tolIniciar,
            this.tolSeparador0,
            this.tolAdicionarArquivo,
            this.tolAdicionarPasta,
            this.tolSeparador1,
            this.tolVerificar,
            this.tolEnviar,
            this.tolSeparador2,
            this.tolExcluir,
            this.tolHistorico,
            this.tolSeparador3,
            this.tolSair});
            this.tolPrincipal.Location = new System.Drawing.Point(0, 24);
            this.tolPrincipal.Name = "tolPrincipal";
            this.tolPrincipal.Size = new System.Drawing.Size(915, 25);
            this.tolPrincipal.TabIndex = 2;
            this.tolPrincipal.Text = "toolStrip1";
            // 
            // tolIniciar
            // 
            this.tolIniciar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tolIniciar.Image = global::PalestraFTP.Properties.Resources.iniciar;
            this.tolIniciar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolIniciar.Name = "tolIniciar";
            this.tolIniciar.Size = new System.Drawing.Size(23, 22);
            this.tolIniciar.Text = "Inicia o processo de envio de arquivos";
            this.tolIniciar.Click += new System.EventHandler(this.tolIniciar_Click);
            // 
            // tolSeparador0
            // 
            this.tolSeparador0.Name = "tolSeparador0";
            this.tolSeparador0.Size = new System.Drawing.Size(6, 25);
            // 
            // tolAdicionarArquivo
            // 
            this.tolAdicionarArquivo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tolAdicionarArquivo.Image = global::PalestraFTP.Properties.Resources.adicionar;
            this.tolAdicionarArquivo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolAdicionarArquivo.Name = "tolAdicionarArquivo";
            this.tolAdicionarArquivo.Size = new System.Drawing.Size(23, 22);
            this.tolAdicionarArquivo.Text = "Adiciona arquivo de palestra para envio";
            this.tolAdicionarArquivo.ToolTipText = "Adicionar arquivo";
            this.tolAdicionarArquivo.Click += new System.EventHandler(this.tolAdicionarArquivo_Click);
            // 
            // tolAdicionarPasta
            // 
            this.tolAdicionarPasta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tolAdicionarPasta.Image = global::PalestraFTP.Properties.Resources.adicionar_pasta;
            this.tolAdicionarPasta.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolAdicionarPasta.Name = "tolAdicionarPasta";
            this.tolAdicionarPasta.Size = new System.Drawing.Size(23, 22);
            this.tolAdicionarPasta.Text = "Adiciona os arquivos contidos na pasta";
            this.tolAdicionarPasta.Click += new System.EventHandler(this.tolAdicionarPasta_Click);
            // 
            // tolSeparador1
            // 
            this.tolSeparador1.Name = "tolSeparador1";
            this.tolSeparador1.Size = new System.Drawing.Size(6, 25);
            // 
            // tolVerificar
            // 
            this.tolVerificar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tolVerificar.Image = global::PalestraFTP.Properties.Resources.verificar;
            this.tolVerificar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolVerificar.Name = "tolVerificar";
            this.tolVerificar.Size = new System.Drawing.Size(23, 22);
            this.tolVerificar.Text = "Verificar";
            this.tolVerificar.ToolTipText = "Verifica a palestra no site";
            this.tolVerificar.Click += new System.EventHandler(this.tolVerificar_Click);
            // 
            // tolEnviar
            // 
            this.tolEnviar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tolEnviar.Image = global::PalestraFTP.Properties.Resources.enviar;
            this.tolEnviar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolEnviar.Name = "tolEnviar";
            this.tolEnviar.Size = new System.Drawing.Size(23, 22);
            this.tolEnviar.Text = "Enviar";
            this.tolEnviar.ToolTipText = "Envia palestra para o site";
            this.tolEnviar.Click += new System.EventHandler(this.tolEnviar_Click);
            // 
            // tolSeparador2
            // 
            this.tolSeparador2.Name = "tolSeparador2";
            this.tolSeparador2.Size = new System.Drawing.Size(6, 25);
            // 
            // tolExcluir
            // 
            this.tolExcluir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tolExcluir.Image = global::PalestraFTP.Properties.Resources.delete;
            this.tolExcluir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolExcluir.Name = "tolExcluir";
            this.tolExcluir.Size = new System.Drawing.Size(23, 22);
            this.tolExcluir.Text = "Excluindo palestras";
            this.tolExcluir.ToolTipText = "Exclui arquivo de palestra do site";
            this.tolExcluir.Click += new System.EventHandler(this.tolExcluir_Click);
            // 
            // tolHistorico
            // 
            this.tolHistorico.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tolHistorico.Image = global::PalestraFTP.Properties.Resources.historico;
            this.tolHistorico.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolHistorico.Name = "tolHistorico";
            this.tolHistorico.Size = new System.Drawing.Size(23, 22);
            this.tolHistorico.Text = "historico";
            this.tolHistorico.ToolTipText = "Contém um histórioco de envio de palestras";
            this.tolHistorico.Click += new System.EventHandler(this.tolHistorico_Click);
            // 
            // tolSeparador3
            // 
            this.tolSeparador3.Name = "tolSeparador3";
            this.tolSeparador3.Size = new System.Drawing.Size(6, 25);
            // 
            // tolSair
            // 
            this.tolSair.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tolSair.Image = global::PalestraFTP.Properties.Resources.sair;
            this.tolSair.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolSair.Name = "tolSair";
            this.tolSair.Size = new System.Drawing.Size(23, 22);
            this.tolSair.Text = "Sair";
            this.tolSair.Click += new System.EventHandler(this.tolSair_Click);
            // 
            // grdPalestra
            // 
            this.grdPalestra.AllowUserToAddRows = false;
            this.grdPalestra.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.PapayaWhip;
            this.grdPalestra.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdPalestra.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdPalestra.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.grdPalestra.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPalestra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPalestra.Location = new System.Drawing.Point(0, 49);
            this.grdPalestra.Name = "grdPalestra";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdPalestra.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdPalestra.RowHeadersVisible = false;
            this.grdPalestra.RowHeadersWidth = 20;
            this.grdPalestra.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdPalestra.Size = new System.Drawing.Size(915, 328);
            this.grdPalestra.TabIndex = 3;
            this.grdPalestra.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdPalestra_DataError);
            // 
            // dlgAdPalestra
            // 
            this.dlgAdPalestra.DefaultExt = "*.mp3";
            this.dlgAdPalestra.Filter = "Palestras Públicas (*.mp3)|*.mp3|Todos os arquivos|*.*";
            this.dlgAdPalestra.Multiselect = true;
            this.dlgAdPalestra.RestoreDirectory = true;
            this.dlgAdPalestra.Title = "Adiciona arquivo de palestra para envio";
            // 
            // fldAdPalestra
            // 
            this.fldAdPalestra.Description = "Adiciona os arquivos contidos na pasta";
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 402);
            this.Controls.Add(this.grdPalestra);
            this.Controls.Add(this.tolPrincipal);
            this.Controls.Add(this.stsPrincipal);
            this.Controls.Add(this.mnuPrincipal);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuPrincipal;
            this.Name = "frmPrincipal";
            this.Text = "EVBELIO - PalestraFTP";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmPrincipal_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPrincipal_FormClosed);
            this.stsPrincipal.ResumeLayout(false);
            this.stsPrincipal.PerformLayout();
            this.mnuPrincipal.ResumeLayout(false);
            this.mnuPrincipal.PerformLayout();
            this.tolPrincipal.ResumeLayout(false);
            this.tolPrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPalestra)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip stsPrincipal;
        private System.Windows.Forms.MenuStrip mnuPrincipal;
        private System.Windows.Forms.ToolStrip tolPrincipal;
        private System.Windows.Forms.ToolStripMenuItem mnuArquivo;
        private System.Windows.Forms.ToolStripMenuItem mnuArquivoSair;
        private System.Windows.Forms.ToolStripMenuItem mnuPalestra;
        private System.Windows.Forms.ToolStripMenuItem mnuPalAdicionar;
        private System.Windows.Forms.ToolStripMenuItem mnuPalVerificar;
        private System.Windows.Forms.ToolStripMenuItem mnuPalEnviar;
        private System.Windows.Forms.ToolStripSeparator mnuPalHifem1;
        private System.Windows.Forms.ToolStripMenuItem mnuPalExcluir;
        private System.Windows.Forms.ToolStripSeparator mnuPalHifem2;
        private System.Windows.Forms.ToolStripMenuItem mnuPalHistorico;
        private System.Windows.Forms.ToolStripMenuItem mnuPalAdiArquivo;
        private System.Windows.Forms.ToolStripSeparator mnuPalAdiHifem1;
        private System.Windows.Forms.ToolStripMenuItem mnuPalAdiPasta;
        private System.Windows.Forms.ToolStripButton tolAdicionarArquivo;
        private System.Windows.Forms.ToolStripButton tolAdicionarPasta;
        private System.Windows.Forms.ToolStripSeparator tolSeparador1;
        private System.Windows.Forms.ToolStripButton tolVerificar;
        private System.Windows.Forms.ToolStripButton tolEnviar;
        private System.Windows.Forms.ToolStripSeparator tolSeparador2;
        private System.Windows.Forms.ToolStripButton tolExcluir;
        private System.Windows.Forms.ToolStripButton tolHistorico;
        private System.Windows.Forms.ToolStripSeparator tolSeparador3;
        private System.Windows.Forms.ToolStripButton tolSair;
        private System.Windows.Forms.ToolStripStatusLabel stsMsg;
        private System.Windows.Forms.ToolStripStatusLabel stsUsuario;
        private System.Windows.Forms.ToolStripStatusLabel stsVersao;
        private System.Windows.Forms.DataGridView grdPalestra;
        private System.Windows.Forms.OpenFileDialog dlgAdPalestra;
        private System.Windows.Forms.FolderBrowserDialog fldAdPalestra;
        private System.Windows.Forms.ToolStripButton tolIniciar;
        private System.Windows.Forms.ToolStripMenuItem mnuPalIniciar;
        private System.Windows.Forms.ToolStripSeparator tolSeparador0;
        private System.Windows.Forms.ToolStripSeparator mnuArquivoHifem1;
        private System.Windows.Forms.ToolStripProgressBar stsBarra;
    }
}
