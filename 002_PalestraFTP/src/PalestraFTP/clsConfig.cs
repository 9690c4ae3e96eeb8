/*
 * Holds the settings and user details gathered at startup: application version values, the
 * page-access flag, FTP server, login and password, the remote route, and the logged-in user's ID,
 * name and access result. clsRemoto.inicializar fills every property, and the class has no logic
 * of its own beyond storing them.
 */
namespace PalestraFTP
{
	public class clsConfig
	{
		private string _strAppVersao;
		private string _strAppAtualizada;
        private bool _blnAppAcesso;
		private string _strFTPServidor;
		private string _strFTPUsuario;
		private string _strFTPSenha;
		private string _strRota;
        private int _intUserID;
        private string _strUserNome;
        /// <summary>
        /// Receives the SituacaoAcesso value returned by clsAcesso.validarAcesso, cast to short,
        /// rather than the user's stored situation.
        /// </summary>
        private short _shtUserSitu;

		public string AppVersao
		{
			get { return _strAppVersao; }
			set { _strAppVersao = value; }
		}
		public string AppAtualizada
		{
			get { return _strAppAtualizada; }
			set { _strAppAtualizada = value; }
		}
        public bool AppAcesso
        {
            get { return _blnAppAcesso; }
            set { _blnAppAcesso = value; }
        }
		public string FTPServidor
		{
			get { return _strFTPServidor; }
			set { _strFTPServidor = value; }
		}
		public string FTPUsuario
		{
			get { return _strFTPUsuario; }
			set { _strFTPUsuario = value; }
		}
		public string FTPSenha
		{
			get { return _strFTPSenha; }
			set { _strFTPSenha = value; }
		}
		public string Rota
		{
			get { return _strRota; }
			set { _strRota = value; }
		}
        public int UserID
        {
            get { return _intUserID; }
            set { _intUserID = value; }
        }
        public string UserNome
        {
            get { return _strUserNome; }
            set { _strUserNome = value; }
        }
        public short UserSitu
        {
            get { return _shtUserSitu; }
            set { _shtUserSitu = value; }
        }
	}
}
