#region NameSpaces

using System;
using System.Diagnostics;
using System.Windows.Forms;

#endregion

namespace PalestraFTP
{
    public partial class frmAcesso : Form
    {
        #region Atributos

        private clsConfig _objConfig;

        #endregion

        #region Construtor

        public frmAcesso()
        {
            InitializeComponent();
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// The session config of the user who logged in, read by frmPrincipal after DialogResult.Yes.
        /// </summary>
        public clsConfig Configuracao
        {
            get
            {
                return _objConfig;
            }
        }

        #endregion

        #region Métodos

        private void frmAcesso_Load(object sender, EventArgs e)
        {
            try
            {
                // Downloads palestra.cfg and capa.jpg into the current folder.
                new clsRemoto().carregarConfig();
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(ex.Message, "Acesso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            clsRemoto _objRemoto = new clsRemoto();
            clsConfig _objAcesso = _objRemoto.inicializar(this.txtEmail.Text.Trim(), this.txtSenha.Text);
            this.Cursor = Cursors.Default;

            if (_objAcesso == null)
            {
                MessageBox.Show("Não foi possível verificar o acesso", "Acesso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            switch ((SituacaoAcesso)_objAcesso.UserSitu)
            {
                case SituacaoAcesso.Invalido:
                    MessageBox.Show("E-mail ou senha inválidos", "Acesso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtSenha.Clear();
                    break;
                case SituacaoAcesso.Bloqueado:
                    MessageBox.Show("Usuário bloqueado", "Acesso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case SituacaoAcesso.Inicial:
                    MessageBox.Show("A senha deve ser alterada antes de usar a aplicação", "Acesso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case SituacaoAcesso.Valido:
                    if (!_objAcesso.AppAcesso)
                    {
                        MessageBox.Show("Usuário sem permissão para usar a aplicação", "Acesso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    }

                    _objRemoto.atualizaConfig();
                    // Another version on the site: PalestraAtualizar downloads it from
                    // AppAtualizada (without extension) and starts it again.
                    if (_objAcesso.AppVersao != Application.ProductVersion)
                    {
                        Process.Start(clsUtil.CaminhoAplicacao + "PalestraAtualizar.exe",
                            String.Format("\"ftp://{0}{1}\" \"{2}\" \"{3}\"", _objAcesso.FTPServidor, _objAcesso.AppAtualizada, _objAcesso.FTPUsuario, _objAcesso.FTPSenha));
                        Application.Exit();
                    }
                    else
                    {
                        this._objConfig = _objAcesso;
                        this.DialogResult = DialogResult.Yes;
                    }
                    break;
            }
        }

        #endregion
    }
}
