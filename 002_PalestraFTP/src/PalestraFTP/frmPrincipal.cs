/*
 * Main window of the lecture upload tool. Loading shows a login dialog and, on success, keeps its
 * configuration and builds an in-memory table of lecture files bound to the grid. The user adds
 * MP3 files or folders, ticks rows, checks each ticked row's date against the site through
 * clsRemoto, then uploads the rows still available through clsPalestra. clsPalestra reports
 * progress per row through an event that updates the images, texts and progress bar. The grid and
 * the table share row indexes throughout. Closing deletes two local working files and ends the
 * application.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Drawing;

#endregion

namespace PalestraFTP
{
    public partial class frmPrincipal : Form
    {
        #region Atributos

        /// <summary>
        /// Configuration from the access dialog; it stays null if login is not confirmed, and it is
        /// handed to clsPalestra for every send.
        /// </summary>
        private clsConfig _objConfig;
        /// <summary>
        /// Backing table for grdPalestra, created in configurarGrid. Every method here treats a
        /// table row index and a grid row index as the same row, which holds because sorting is
        /// turned off on the bound columns.
        /// </summary>
        private DataTable _tbPalestra;
        /// <summary>
        /// Header checkbox placed over the Envio column header by configurarGrid; toggling it ticks
        /// or unticks every row that can still be sent.
        /// </summary>
        private CheckBox _chkTodos;

        #endregion

        #region Construtor

        public frmPrincipal()
        {
            InitializeComponent();
        } 

        #endregion

        #region Propriedades

        /// <summary>
        /// Exposes the status-bar progress bar to other forms that receive this form, such as
        /// frmExcluir.
        /// </summary>
        public ToolStripProgressBar Barra
        {
            get
            {
                return stsBarra;
            }
        }

        /// <summary>
        /// Returns the configuration from the access dialog, or null if login was not confirmed.
        /// </summary>
        public clsConfig Config
        {
            get
            {
                return _objConfig;
            }
        }

        /// <summary>
        /// Exposes the status message label so other forms can write progress text into this
        /// window.
        /// </summary>
        public ToolStripStatusLabel BarraMsg
        {
            get
            {
                return this.stsMsg;
            }
        } 

        #endregion

        #region Métodos

        #region Eventos dos Ojetos

        #region Objetos - 

        /// <summary>
        /// Copies the header checkbox state into the Envio cell of every row. Rows already marked
        /// JaExsite are skipped, so lectures already on the site are never re-ticked. This also
        /// runs when enviarPalestra unchecks the box after a send.
        /// </summary>
        private void chkTodos_CheckedChanged(object sender, EventArgs e)
        {
            for (Int32 i = 0; i <= grdPalestra.Rows.Count - 1; i++)
            {
                // SituPalestraNum always has a value here, because the table gives it a default of
                // Disponivel.
                Boolean _blnJaExiste = Convert.ToInt16(grdPalestra[Colunas.SituPalestraNum.ToString(), i].Value) == (Int16)SituacaoPalestra.JaExsite;
                if (!_blnJaExiste)
                    grdPalestra[Colunas.Envio.ToString(), i].Value = _chkTodos.CheckState;
            }

        }

        #endregion

        #region Objeto - objPal

        /// <summary>
        /// Handler for clsPalestra.ProcessoEnvio, raised for each row it handles. Linha is the
        /// table row index, which is also the grid row index. Every status redraws the row's image
        /// and text; only EmProcesso advances the bar by one and names the lecture's date in the
        /// status bar.
        /// </summary>
        void objPal_ProcessoEnvio(Int32 Linha, SituacaoTransmissao penuSitu)
        {
            this.aplicarSituTransmissao(Linha, penuSitu);

            if (penuSitu == SituacaoTransmissao.EmProcesso)
            {
                this.stsMsg.Text = String.Format("Enviando as palestras para o site. Aguarde .... Palestra do dia {0:dd/MM/yyyy}", this._tbPalestra.Rows[Linha]["Data"]);
                stsBarra.Increment(1);
            }

            // The send runs on the UI thread, so pumping messages here is what lets the grid and
            // status bar repaint between rows.
            Application.DoEvents();

        }

        #endregion

        #region Objeto - grdPalestra

        private void grdPalestra_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancel keeps the Data cell in edit mode until the user types a date that parses.
            if (e.ColumnIndex == (Int32)Colunas.Data)
            {
                MessageBox.Show("O formato da data está incorreto", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
            else
            {
                // Any other binding error is logged and only its context is shown, and the grid's
                // default handling goes ahead.
                clsUtil.gravarLog(e.Exception);
                MessageBox.Show(e.Context.ToString(), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion


        #region Eventos - Menu

        #region Evento - Inicializar


        /// <summary>
        /// After confirmation, empties the table and resets the progress bar. Rows are only removed
        /// locally; nothing on the site is touched.
        /// </summary>
        private void inicializar()
        {
            if (MessageBox.Show("Deseja iniciar o processo de envio de palestra ?", "Iniciar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {
                _tbPalestra.Rows.Clear();
                stsBarra.Value = 0;
            }
        } 

        #endregion

        #region Evento - Adicionar Arquivo


        /// <summary>
        /// Adds each file picked in the multi-select dialog as a new row. Only the Arquivo column
        /// is filled; Data is typed by the user in the grid, and SituPalestraNum takes its
        /// Disponivel default.
        /// </summary>
        private void adicionarArquivo()
        {
            this.stsMsg.Text = "Adicionando arquivo para ser enviado";
            if (dlgAdPalestra.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (String _strArq in dlgAdPalestra.FileNames)
                {
                    // The try sits inside the loop, so a duplicate file is reported and the rest
                    // of the selection is still added.
                    try
                    {
                        DataRow row = this._tbPalestra.NewRow();
                        row[Colunas.Arquivo.ToString()] = _strArq;
                        this._tbPalestra.Rows.Add(row);
                    }
                    catch (ConstraintException cfe)
                    {
                        // The unique constraint on Arquivo raises this for a path already in the
                        // table. The file name is cut out of the exception text: it starts five
                        // characters after "Value" and runs to one character past the next "mp3",
                        // then is trimmed. If either marker is missing, the duplicate is dropped
                        // with no message.
                        Int32 _intIndice = cfe.Message.IndexOf("Value");
                        if (_intIndice > -1)
                        {
                            _intIndice += "value".Length;
                            Int32 _intIndice2 = cfe.Message.IndexOf("mp3", _intIndice + 1);
                            if (_intIndice2 > -1)
                            {
                                String _strMsg = cfe.Message.Substring(_intIndice, (_intIndice2 + 4) - _intIndice).Trim();
                                MessageBox.Show("A palestra " + _strMsg + " já foi inserido na tabela", "Adicionando arquivo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                }
            }
            this.stsMsg.Text = String.Empty; 

        } 

        #endregion

        #region Evento - Adicionar Pasta


        /// <summary>
        /// Same as adicionarArquivo, but takes every *.mp3 in the chosen folder. Directory.GetFiles
        /// without a SearchOption reads only the top level, so subfolders are not scanned.
        /// </summary>
        private void adicionarPasta()
        {
            this.stsMsg.Text = "Adiciona os arquivos contidos na pasta";

            if (fldAdPalestra.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (String _strArq in Directory.GetFiles(fldAdPalestra.SelectedPath, "*.mp3"))
                {
                    try
                    {
                        DataRow row = this._tbPalestra.NewRow();
                        row[Colunas.Arquivo.ToString()] = _strArq;
                        this._tbPalestra.Rows.Add(row);
                    }
                    catch (ConstraintException cfe)
                    {
                        Int32 _intIndice = cfe.Message.IndexOf("Value");
                        if (_intIndice > -1)
                        {
                            _intIndice += "value".Length;
                            Int32 _intIndice2 = cfe.Message.IndexOf("mp3", _intIndice + 1);
                            if (_intIndice2 > -1)
                            {
                                String _strMsg = cfe.Message.Substring(_intIndice, (_intIndice2 + 4) - _intIndice).Trim();
                                MessageBox.Show("A palestra " + _strMsg + " já foi inserido na tabela", "Adicionando arquivo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                }
                this.Cursor = Cursors.Default;
                // Clears the selection so no cell stays highlighted after the bulk add.
                this.grdPalestra.ClearSelection();
            }
            this.stsMsg.Text = String.Empty;
        }

        #endregion

        #region Evento - Excluir Palestra


        /// <summary>
        /// Opens the delete dialog modally and passes this form to it. Dispose is called explicitly
        /// because a form shown with ShowDialog is hidden, not disposed, when it closes.
        /// </summary>
        private void excluirPalestra()
        {
            this.stsBarra.Value = 0;
            this.stsMsg.Text = "Excluindo palestras";
            frmExcluir _frmExc = new frmExcluir(this);
            _frmExc.ShowDialog();
            _frmExc.Dispose();
            this.stsMsg.Text = "";
        } 

        #endregion

        #region Evento - Histórico


        /// <summary>
        /// Shows the send history dialog modally, then disposes it, as excluirPalestra does with
        /// its dialog.
        /// </summary>
        private void exibirHistorico()
        {
            this.stsBarra.Value = 0;
            this.stsMsg.Text = "Contém um histórioco de envio de palestras";
            frmHistorico _frmhist = new frmHistorico();
            _frmhist.ShowDialog();
            _frmhist.Dispose();
            this.stsMsg.Text = "";
        }



        #endregion


        #region Evento - Verificar Palestra


        /// <summary>
        /// Checks each ticked row against the site by its Data value. The bar counts rows as they
        /// start, and the result fills Expositor, Tema and both status columns before the row is
        /// recolored. Any exception stops the remaining rows; it is logged and a single error is
        /// shown. The finally block restores the cursor, bar and message either way.
        /// </summary>
        private void verificarPalestra()
        {
            try
            {
                stsMsg.Text = "Verificando palestra...";
                this.Cursor = Cursors.WaitCursor;
                grdPalestra.UseWaitCursor = true;
                // A single remote helper serves every row of this pass.
                clsRemoto _objRemoto = new clsRemoto();
                // Only rows whose Envio box is ticked are checked; the list holds table row
                // indexes in ascending order.
                List<Int32> _lstLinhas = this.coletarEnvio();

                if (_lstLinhas.Count > 0)
                {
                    stsBarra.Value = 0;
                    stsBarra.Minimum = 0;
                    stsBarra.Maximum = _lstLinhas.Count;
                    foreach (Int32 _intIndice in _lstLinhas)
                    {
                        stsBarra.Increment(1);
                        DataRow _idrPalestra = this._tbPalestra.Rows[_intIndice];
                        if (!_idrPalestra.IsNull("Data"))
                        {
                            PalestraInfo _udtPalInfo = _objRemoto.verificarPalestra((DateTime)(_idrPalestra["Data"]));
                            // Disponivel has no case below, so it keeps this text; any other value
                            // returned by the site also falls through to it.
                            String _strMsg = "Disponível";

                            switch (_udtPalInfo.Situacao)
                            {
                                case SituacaoPalestra.DataInferior:
                                    _strMsg = "Data Inferior";
                                    break;
                                case SituacaoPalestra.JaExsite:
                                    _strMsg = "Já Existe";
                                    break;
                                case SituacaoPalestra.NaoExiste:
                                    _strMsg = "Não Existe";
                                    break;
                            }

                            // BeginEdit and EndEdit group the four writes into one change, so the
                            // bound grid refreshes the row once.
                            _idrPalestra.BeginEdit();
                            _idrPalestra[Colunas.Expositor.ToString()] = _udtPalInfo.Expositor;
                            _idrPalestra[Colunas.Tema.ToString()] = _udtPalInfo.Tema;
                            _idrPalestra[Colunas.SituPalestraNum.ToString()] = (Int16)_udtPalInfo.Situacao;
                            _idrPalestra[Colunas.SituPalestraTxt.ToString()] = _strMsg;
                            _idrPalestra.EndEdit();
                            this.aplicarSituPalestra(_intIndice, _udtPalInfo.Situacao);

                        }
                        else
                        {
                            // A row without a date cannot be looked up. It is marked NaoExiste,
                            // which also blocks it from being sent, because enviarPalestra only
                            // sends Disponivel rows.
                            _idrPalestra.BeginEdit();
                            _idrPalestra[Colunas.SituPalestraTxt.ToString()] = "Data não informada";
                            _idrPalestra[Colunas.SituPalestraNum.ToString()] = (Int16)SituacaoPalestra.NaoExiste;
                            _idrPalestra.EndEdit();
                            this.aplicarSituPalestra(_intIndice, SituacaoPalestra.NaoExiste);
                        }
                    }
                }
                else
                    MessageBox.Show("Não foi selecionada nenhuma palestra para verificação", "Verificação", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception ex)
            {
                clsUtil.gravarLog(ex);
                MessageBox.Show("Não foi possível verificar as palestras", "Verificação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                grdPalestra.UseWaitCursor = false;
                this.Cursor = Cursors.Default;
                stsBarra.Value = 0;
                stsMsg.Text = String.Empty;
            }

        }


        #endregion

        #region Evento - Enviar Arquivo


        /// <summary>
        /// Sends the ticked rows that verification left as Disponivel. The steps are: collect the
        /// ticked rows, mark the sendable ones Pendente and flag the rest with -1, drop the flagged
        /// ones, and hand the rest to clsPalestra. After any result, the bar, message, header
        /// checkbox, cursors and menus are reset.
        /// </summary>
        private void enviarPalestra()
        {
            DialogResult _dr = MessageBox.Show("Deseja enviar as palestras ?", "Envio de palestra", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (_dr == DialogResult.Yes)
            {
                // The buttons stay off while DoEvents runs during the send, so no click clears or
                // sends the rows again mid-batch.
                this.habilitarMenu(false);
                this.Cursor = Cursors.WaitCursor;
                grdPalestra.UseWaitCursor = true;
                List<Int32> _lstLinhas = this.coletarEnvio();

                // Preparando o processo de envio 
                if (_lstLinhas.Count > 0)
                {
                    stsMsg.Text = "Enviando as palestras para o site. Aguarde ....";
                    this.stsBarra.Value = 0;
                    this.stsBarra.Minimum = 0;
                    // The maximum is the count of ticked rows before the unavailable ones are
                    // removed, so the bar may stop short of full.
                    this.stsBarra.Maximum = _lstLinhas.Count;
                    // Lets the new message and the bar range paint before the scan starts.
                    Application.DoEvents();

                    // verificando as linhas que serão enviadas
                    Boolean _blnSaida = true;
                    for (Int32 i = 0; i <= _lstLinhas.Count - 1; i++)
                    {
                        Int32 _intLinha = _lstLinhas[i];
                        // A single selected row with a null status stops the whole send with the
                        // "not verified" message, even if other rows are ready. Rows created
                        // through NewRow start as Disponivel from configurarGrid, not null.
                        if (!this._tbPalestra.Rows[_intLinha].IsNull(Colunas.SituPalestraNum.ToString()))
                        {
                            // Only Disponivel rows are marked Pendente; the others become -1 in
                            // the list so they can be dropped after the scan.
                            Int16 _shtSitu = (Int16)this._tbPalestra.Rows[_intLinha][Colunas.SituPalestraNum.ToString()];
                            if (_shtSitu == (Int16)SituacaoPalestra.Disponivel)
                                aplicarSituTransmissao(_intLinha, SituacaoTransmissao.Pendente);
                            else
                                _lstLinhas[i] = -1;
                        }
                        else
                        {
                            _blnSaida = false;
                            break;
                        }
                    }

                    if (_blnSaida)
                    {
                        // Row indexes are never negative, so sorting moves every -1 to the front.
                        // Example: [0, 2, 5] where row 2 is JaExsite becomes [0, -1, 5], is sorted
                        // to [-1, 0, 5], LastIndexOf gives 0, and RemoveRange(0, 1) leaves [0, 5].
                        // With no -1, LastIndexOf returns -1 and RemoveRange(0, 0) removes
                        // nothing.
                        _lstLinhas.Sort();
                        // excluindo -1 existentes
                        Int32 _intSaida = _lstLinhas.LastIndexOf(-1);
                        _lstLinhas.RemoveRange(0, _intSaida + 1);

                        if (_lstLinhas.Count > 0)
                        {

                            try
                            {
                                // clsPalestra takes the configuration and the same table instance.
                                // The event is subscribed before enviarPalestra runs so that each
                                // row's progress reaches objPal_ProcessoEnvio.
                                clsPalestra _objPal = new clsPalestra(_objConfig);
                                _objPal.ProcessoEnvio += new clsPalestra.OnProcessoEnvio(objPal_ProcessoEnvio);
                                _objPal.Palestra = _tbPalestra;
                                // The returned Boolean picks which message is shown; rows that
                                // failed show it through the Falhou status raised during the send.
                                if (_objPal.enviarPalestra(_lstLinhas))
                                    MessageBox.Show("Palestras foram enviadas com sucesso", "Envio de palestra", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else
                                    MessageBox.Show("Ocorreram problemas ao enviar as palestras", "Envio de palestra", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            }
                            catch (UnauthorizedAccessException)
                            {
                                String _strMsg = "Acesso negado para executar essa apliação.";
                                _strMsg += Environment.NewLine;
                                _strMsg += "Por favor execute a apliacação com o nível de ADMINISTRADOR da máquina";
                                MessageBox.Show(_strMsg, "Acesso não autorizado", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            catch (Exception ex)
                            {
                                // Errors other than access denial are shown with their own message
                                // and are not logged.
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            this.stsBarra.Value = 0;

                        }
                        else
                            MessageBox.Show("As palestras selecionadas não estão disponíveis para o envio", "Envio de palestra", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                        MessageBox.Show("Existem palestras que não foram verificadas no servidor", "Envio de palestra", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                    MessageBox.Show("Não existem palestras selecionada para o envio", "Envio de palestra", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                this.stsBarra.Value = 0;
                this.stsMsg.Text = String.Empty;
                // Unchecking the header box fires chkTodos_CheckedChanged, which clears Envio on
                // every row not already on the site.
                this._chkTodos.Checked = false;
                this.Cursor = Cursors.Default;
                grdPalestra.UseWaitCursor = false;
                this.habilitarMenu(true);
            }
        } 

        #endregion

        #region Evento - Sair


        /// <summary>
        /// Closing the form leads to frmPrincipal_FormClosed, which cleans up files and exits.
        /// </summary>
        private void mnuArquivoSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #endregion

        #endregion

        #region Métodos

        #region Métodos - frmPrincipal_Load


        /// <summary>
        /// Menus and toolbar start disabled and are only turned on if the access dialog returns
        /// Yes. If it does not, the configuration, the table and the grid are never set up and the
        /// window stays without actions except exit.
        /// </summary>
        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            this.stsMsg.Text = String.Empty;
            this.stsUsuario.Text = String.Empty;
            // The designer's placeholder version text is replaced by the assembly's product
            // version.
            this.stsVersao.Text = "Versão: " + Application.ProductVersion;
            this.stsBarra.Value = 0;

            this.habilitarMenu(false);

            frmAcesso _frmAce = new frmAcesso();
            if (_frmAce.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
            {
                this._objConfig = _frmAce.Configuracao;
                this.stsUsuario.Text = this._objConfig.UserNome;
                this.habilitarMenu(true);
                this.configurarGrid();
            }
        }

        #endregion

        #region Métodos - frmPrincipal_FormClosed


        /// <summary>
        /// Deletes palestra.cfg and capa.jpg from the application folder if present. Only
        /// IOException is caught and logged. Application.Exit runs in finally, so the process ends
        /// whether or not the deletes succeed.
        /// </summary>
        private void frmPrincipal_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                FileInfo _finLocal = new FileInfo(clsUtil.CaminhoAplicacao + "palestra.cfg");
                if (_finLocal.Exists)
                    _finLocal.Delete();
                _finLocal = new FileInfo(clsUtil.CaminhoAplicacao + "capa.jpg");
                if (_finLocal.Exists)
                    _finLocal.Delete();
            }
            catch (IOException ex)
            {
                clsUtil.gravarLog(ex);
            }
            finally
            {
                Application.Exit();
            }

        }

        #endregion

        #region Métodos - configurarGrid


        /// <summary>
        /// Builds the table schema, binds it to the grid, adjusts each generated column, appends
        /// the unbound status image column, and overlays the header checkbox. Any exception is only
        /// logged, which can leave the grid partly set up.
        /// </summary>
        private void configurarGrid()
        {
            try
            {
                this._tbPalestra = new DataTable("Palestras");
                this._tbPalestra.Columns.Add(Colunas.Envio.ToString(), System.Type.GetType("System.Boolean"));
                this._tbPalestra.Columns.Add(Colunas.Arquivo.ToString(), System.Type.GetType("System.String"));
                this._tbPalestra.Columns.Add(Colunas.Data.ToString(), System.Type.GetType("System.DateTime"));
                this._tbPalestra.Columns.Add(Colunas.Expositor.ToString(), System.Type.GetType("System.String"));
                this._tbPalestra.Columns.Add(Colunas.Tema.ToString(), System.Type.GetType("System.String"));
                this._tbPalestra.Columns.Add(Colunas.SituPalestraTxt.ToString(), System.Type.GetType("System.String"));
                this._tbPalestra.Columns.Add(Colunas.SituPalestraNum.ToString(), System.Type.GetType("System.Int16"));
                // This constraint makes a repeated file path throw ConstraintException, which both
                // add methods catch to report duplicates.
                this._tbPalestra.Constraints.Add(new UniqueConstraint("UK_Palestras_Arquivo", this._tbPalestra.Columns[Colunas.Arquivo.ToString()]));

                // Every new row is Disponivel unless verification overwrites it.
                this._tbPalestra.Columns[Colunas.SituPalestraNum.ToString()].DefaultValue = (Int16)SituacaoPalestra.Disponivel;

                // Binding creates the grid columns in the order the table columns were added,
                // which fixes the indexes that Colunas gives, such as Data in grdPalestra_DataError.
                this.grdPalestra.DataSource = this._tbPalestra;
                // Set after binding, so it applies to rows created from now on.
                this.grdPalestra.RowTemplate.Height = 25;

                DataGridViewCellStyle _dgvCelStyle = new DataGridViewCellStyle();
                _dgvCelStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.grdPalestra.Columns[Colunas.Envio.ToString()].HeaderText = String.Empty;
                this.grdPalestra.Columns[Colunas.Envio.ToString()].Width = 25;
                this.grdPalestra.Columns[Colunas.Envio.ToString()].HeaderCell.Style = _dgvCelStyle;
                this.grdPalestra.Columns[Colunas.Envio.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;


                this.grdPalestra.Columns[Colunas.Arquivo.ToString()].ReadOnly = true;
                this.grdPalestra.Columns[Colunas.Arquivo.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;

                this.grdPalestra.Columns[Colunas.Data.ToString()].Width = 60;
                this.grdPalestra.Columns[Colunas.Data.ToString()].HeaderCell.Style = _dgvCelStyle;
                this.grdPalestra.Columns[Colunas.Data.ToString()].DefaultCellStyle = _dgvCelStyle;
                this.grdPalestra.Columns[Colunas.Data.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;

                this.grdPalestra.Columns[Colunas.Expositor.ToString()].Width = 100;
                this.grdPalestra.Columns[Colunas.Expositor.ToString()].ReadOnly = true;
                this.grdPalestra.Columns[Colunas.Expositor.ToString()].HeaderCell.Style = _dgvCelStyle;
                this.grdPalestra.Columns[Colunas.Expositor.ToString()].DefaultCellStyle = _dgvCelStyle;
                this.grdPalestra.Columns[Colunas.Expositor.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;

                this.grdPalestra.Columns[Colunas.Tema.ToString()].ReadOnly = true;
                this.grdPalestra.Columns[Colunas.Tema.ToString()].HeaderCell.Style = _dgvCelStyle;
                this.grdPalestra.Columns[Colunas.Tema.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;

                this.grdPalestra.Columns[Colunas.SituPalestraTxt.ToString()].Width = 80;
                this.grdPalestra.Columns[Colunas.SituPalestraTxt.ToString()].ReadOnly = true;
                this.grdPalestra.Columns[Colunas.SituPalestraTxt.ToString()].HeaderText = "Situação";
                this.grdPalestra.Columns[Colunas.SituPalestraTxt.ToString()].HeaderCell.Style = _dgvCelStyle;
                this.grdPalestra.Columns[Colunas.SituPalestraTxt.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;

                // The numeric status is kept for logic only; the text column carries what the user
                // sees.
                this.grdPalestra.Columns[Colunas.SituPalestraNum.ToString()].Visible = false;

                // Unbound image column added after binding, so it comes after all bound columns.
                // Its images live only in grid cells and are not stored in the table. Every new
                // row shows the pendente image until a status method changes it.
                DataGridViewImageColumn _dgvImc = new DataGridViewImageColumn();
                _dgvImc.Name = Colunas.Transmissao.ToString();
                _dgvImc.HeaderText = "Envio";
                _dgvImc.Image = Properties.Resources.pendente;
                this.grdPalestra.Columns.Add(_dgvImc);

                this.grdPalestra.Columns[Colunas.Transmissao.ToString()].Width = 70;
                this.grdPalestra.Columns[Colunas.Transmissao.ToString()].HeaderCell.Style = _dgvCelStyle;

                // Row -1 asks for the header cell of the Envio column, whose width was set to 25
                // above.
                Rectangle _rctCell = this.grdPalestra.GetCellDisplayRectangle((Int32)Colunas.Envio, -1, false);
                _chkTodos = new CheckBox();
                _chkTodos.Size = new Size(16, 16);
                _chkTodos.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                // Centers the checkbox with a small right shift. For a 25-pixel header, (25 - 16 +
                // 5) / 2 = 7, so the box sits at x 7, y 2, in grid coordinates. This works because
                // row headers are hidden and Envio is the first column.
                Int32 _intX = (_rctCell.Size.Width - _chkTodos.Width + 5) / 2;
                _chkTodos.Location = new Point(_intX, 2);
                // Added as a child control of the grid, so it sits over the header cell rather
                // than inside it.
                _chkTodos.CheckedChanged += new EventHandler(this.chkTodos_CheckedChanged);

                this.grdPalestra.Controls.Add(_chkTodos);

            }
            catch (Exception ex)
            {
                clsUtil.gravarLog(ex);
            }


        }

        #endregion

        #region Métodos - Grid ( aplicarSituPalestra , aplicarSituTransmissao )


        /// <summary>
        /// Shows a verification result in a row. It sets the color of the status text cell and the
        /// image in the Transmissao column. For JaExsite it also unticks Envio and locks it, so the
        /// row cannot be selected again. The default branch covers Disponivel.
        /// </summary>
        private void aplicarSituPalestra(Int32 pintLinha, SituacaoPalestra penuSitu)
        {
            DataGridViewCellStyle _dgvCelStyle = new DataGridViewCellStyle();
            _dgvCelStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            switch (penuSitu)
            {
                case SituacaoPalestra.DataInferior:
                    _dgvCelStyle.ForeColor = System.Drawing.Color.Purple;
                    this.grdPalestra[Colunas.Transmissao.ToString(), pintLinha].Value = Properties.Resources.falha;
                    break;
                case SituacaoPalestra.NaoExiste:
                    _dgvCelStyle.ForeColor = System.Drawing.Color.Red;
                    this.grdPalestra[Colunas.Transmissao.ToString(), pintLinha].Value = Properties.Resources.falha;
                    break;
                case SituacaoPalestra.JaExsite:
                    _dgvCelStyle.ForeColor = System.Drawing.Color.Blue;
                    this.grdPalestra[Colunas.Envio.ToString(), pintLinha].ReadOnly = true;
                    this.grdPalestra[Colunas.Envio.ToString(), pintLinha].Value = false;
                    this.grdPalestra[Colunas.Transmissao.ToString(), pintLinha].Value = Properties.Resources.jaexiste;
                    break;
                default:
                    _dgvCelStyle.ForeColor = System.Drawing.Color.Green;
                    this.grdPalestra[Colunas.Transmissao.ToString(), pintLinha].Value = Properties.Resources.pendente;
                    break;
            }

            // A new style is built on each call, so the row's earlier color is fully replaced.
            this.grdPalestra[Colunas.SituPalestraTxt.ToString(), pintLinha].Style = _dgvCelStyle;
        }

        /// <summary>
        /// Shows a send status in a row. It sets the image, tooltip, status text and color;
        /// Pendente and any unlisted value fall to the default branch. Sucesso also unticks Envio,
        /// so the same row must be ticked again to be resent.
        /// </summary>
        private void aplicarSituTransmissao(Int32 pintLinha, SituacaoTransmissao penuSitu)
        {
            DataGridViewCellStyle _dgvCelStyle = new DataGridViewCellStyle();
            _dgvCelStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            switch (penuSitu)
            {
                case SituacaoTransmissao.EmProcesso:
                    this.grdPalestra[Colunas.Transmissao.ToString(), pintLinha].Value = Properties.Resources.emprocesso;
                    this.grdPalestra[Colunas.Transmissao.ToString(), pintLinha].ToolTipText = "Em Processo";
                    this.grdPalestra[Colunas.SituPalestraTxt.ToString(), pintLinha].Value = "Em Processo";
                    _dgvCelStyle.ForeColor = Color.RoyalBlue;
                    break;
                case SituacaoTransmissao.Falhou:
                    this.grdPalestra[Colunas.Transmissao.ToString(), pintLinha].Value = Properties.Resources.falha;
                    this.grdPalestra[Colunas.Transmissao.ToString(), pintLinha].ToolTipText = "Falhou";
                    this.grdPalestra[Colunas.SituPalestraTxt.ToString(), pintLinha].Value = "Falhou";
                    _dgvCelStyle.ForeColor = Color.Red;
                    break;
                case SituacaoTransmissao.Sucesso:
                    this.grdPalestra[Colunas.Transmissao.ToString(), pintLinha].Value = Properties.Resources.sucesso;
                    this.grdPalestra[Colunas.Transmissao.ToString(), pintLinha].ToolTipText = "Sucesso";
                    this.grdPalestra[Colunas.SituPalestraTxt.ToString(), pintLinha].Value = "Sucesso";
                    this.grdPalestra[Colunas.Envio.ToString(), pintLinha].Value = false;
                    _dgvCelStyle.ForeColor = Color.ForestGreen;
                    break;
                default:
                    this.grdPalestra[Colunas.Transmissao.ToString(), pintLinha].Value = Properties.Resources.pendente;
                    this.grdPalestra[Colunas.Transmissao.ToString(), pintLinha].ToolTipText = "Pendente";
                    this.grdPalestra[Colunas.SituPalestraTxt.ToString(), pintLinha].Value = "Pendente";
                    _dgvCelStyle.ForeColor = Color.OliveDrab;
                    break;
            }

            this.grdPalestra[Colunas.SituPalestraTxt.ToString(), pintLinha].Style = _dgvCelStyle;
        }


        #endregion

        #region Métodos - habilitarMenu


        /// <summary>
        /// Turns the whole Palestra menu and the action buttons on or off together. tolSair and the
        /// Arquivo menu are left alone, so the user can always exit.
        /// </summary>
        private void habilitarMenu(Boolean pblnHabilitar)
        {
            this.mnuPalestra.Enabled = pblnHabilitar;
            this.tolIniciar.Enabled = pblnHabilitar;
            this.tolAdicionarArquivo.Enabled = pblnHabilitar;
            this.tolAdicionarPasta.Enabled = pblnHabilitar;
            this.tolVerificar.Enabled = pblnHabilitar;
            this.tolEnviar.Enabled = pblnHabilitar;
            this.tolExcluir.Enabled = pblnHabilitar;
            this.tolHistorico.Enabled = pblnHabilitar;

        }


        #endregion

        #region Métodos - coletarEnvio

        /// <summary>
        /// Returns, in ascending order, the table row indexes whose Envio is true; rows with a null
        /// Envio count as unticked. This reads the table, not the grid cells, so it only sees check
        /// marks already committed to the row.
        /// </summary>
        private List<Int32> coletarEnvio()
        {
            List<Int32> _lstLinhas = new List<int>();
            for (Int32 i = 0; i <= this._tbPalestra.Rows.Count - 1; i++)
            {
                DataRow _idrPal = this._tbPalestra.Rows[i];
                if (!_idrPal.IsNull("Envio"))
                {
                    if ((Boolean)_idrPal["Envio"])
                        _lstLinhas.Add(i);
                }
            }
            return _lstLinhas;
        } 
        #endregion

        #region Métodos - Botões Menu e Barra Ferramentas

        /// <summary>
        /// The menu items and the toolbar buttons below call the same private methods, so each
        /// action behaves the same from either place.
        /// </summary>
        private void mnuPalAdiArquivo_Click(object sender, EventArgs e)
        {
            this.adicionarArquivo();
        }

        private void mnuPalAdiPasta_Click(object sender, EventArgs e)
        {
            this.adicionarPasta();
        }

        private void mnuPalExcluir_Click(object sender, EventArgs e)
        {
            this.excluirPalestra();
        }

        private void mnuPalHistorico_Click(object sender, EventArgs e)
        {
            this.exibirHistorico();
        }


        private void tolAdicionarArquivo_Click(object sender, EventArgs e)
        {
            this.adicionarArquivo();
        }

        private void tolAdicionarPasta_Click(object sender, EventArgs e)
        {
            this.adicionarPasta();
        }

        /// <summary>
        /// Same path as mnuArquivoSair_Click: Close leads to the FormClosed cleanup.
        /// </summary>
        private void tolSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tolExcluir_Click(object sender, EventArgs e)
        {
            this.excluirPalestra();
        }

        private void tolHistorico_Click(object sender, EventArgs e)
        {
            this.exibirHistorico();
        }

        /// <summary>
        /// Both Iniciar entries ask for confirmation before clearing the table.
        /// </summary>
        private void tolIniciar_Click(object sender, EventArgs e)
        {
            this.inicializar();
        }

        private void mnuPalIniciar_Click(object sender, EventArgs e)
        {
            this.inicializar();
        }

        #endregion
     
        /// <summary>
        /// The Verificar entries share verificarPalestra, so the rows checked are the ones ticked
        /// when the click happens.
        /// </summary>
        private void mnuPalVerificar_Click(object sender, EventArgs e)
        {
            this.verificarPalestra();
        }

        private void tolVerificar_Click(object sender, EventArgs e)
        {
            this.verificarPalestra();
        }

        /// <summary>
        /// The Enviar entries share enviarPalestra, which asks for confirmation before sending
        /// anything.
        /// </summary>
        private void mnuPalEnviar_Click(object sender, EventArgs e)
        {
            this.enviarPalestra();
        }

        private void tolEnviar_Click(object sender, EventArgs e)
        {
            this.enviarPalestra();
        }







        #endregion

        #endregion
    }
}
