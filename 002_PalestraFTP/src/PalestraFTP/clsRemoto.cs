/*
 * Ties together the login, configuration and FTP steps the application needs. inicializar loads
 * the user, checks the password and page permission, and copies configuration values into a
 * clsConfig. verificarPalestra looks up a talk by date in the Publica table and asks the FTP
 * server whether its mp3 already exists, and registarEnvio records an upload through a stored
 * procedure. carregarConfig reads FTP credentials from the current user's registry and downloads
 * palestra.cfg and capa.jpg, while atualizaConfig writes credentials from the configuration back
 * to that same registry key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace PalestraFTP
{
	class clsRemoto
	{
		public clsConfig inicializar(string pstrEmail,string pstrSenha)
		{
            try
            {
                clsConfig udtConfig = new clsConfig();
                clsAcesso user = new clsAcesso(pstrEmail);
                udtConfig.UserID = user.UsuarioID;
                udtConfig.UserNome = user.NomeUsuario;
                // UserSitu carries the password check result, and the steps below run even when
                // the password is wrong, so callers must check it.
                udtConfig.UserSitu = (short)(user.validarAcesso(pstrSenha));
                udtConfig.AppAcesso = user.validarPagina();
                udtConfig.AppVersao = clsUtil.lerConfig("PalestraFTPVersao",false);
                udtConfig.AppAtualizada = clsUtil.lerConfig("PalestraFTPApp", false);
                udtConfig.FTPServidor = clsUtil.lerConfig("ServidorFTP", false);
                // The FTP login and password are read with the second argument true, unlike the
                // other settings.
                udtConfig.FTPUsuario = clsUtil.lerConfig("UsuarioFTP", true);
                udtConfig.FTPSenha = clsUtil.lerConfig("SenhaFTP", true);
                udtConfig.Rota = clsUtil.lerConfig("RotaPalestra", false);
                return udtConfig;
            }
            catch (Exception e)
            {
                clsUtil.gravarLog(e);
                // Any failure in the steps above returns null instead of a partial config, so
                // callers must test for null.
                return null;
            }
		}

        public PalestraInfo verificarPalestra(DateTime pdtmPalestra)
        {
            PalestraInfo udtRetorno=new PalestraInfo();

            try
            {
                // DataMinima is read before the query, so a missing or unparseable value throws
                // and leaves Situacao at its default.
                DateTime dtmDataMinima = Convert.ToDateTime(clsUtil.lerConfig("DataMinima", false));
                clsBD dbase = new clsBD();
                DataSet dtsPalestra = dbase.executarQuery(string.Format("SELECT * FROM Publica WHERE pubData = '{0:yyyy-MM-dd}'", pdtmPalestra));
                DataTable dttPalestra=dtsPalestra.Tables[0];
                if (dttPalestra.Rows.Count > 0)
                {
                    DataRow dtrLinha = dttPalestra.Rows[0];
                    udtRetorno.Expositor = dtrLinha["pubExpositor"].ToString();
                    udtRetorno.Tema = dtrLinha["pubTema"].ToString();
                    // The comparison is strict, so a talk on exactly the minimum date counts as
                    // DataInferior.
                    if (pdtmPalestra > dtmDataMinima)
                    {
                        string strFTP = clsUtil.lerConfig("ServidorFTP", false);
                        string strLogin = clsUtil.lerConfig("UsuarioFTP", true);
                        string strSenha = clsUtil.lerConfig("SenhaFTP", true);
                        string strPath = clsUtil.lerConfig("RotaPalestra", false);
                        // The remote name is the route followed by the date as eight digits in
                        // yyyyMMdd order and then ".mp3".
                        strPath += pdtmPalestra.ToString("yyyyMMdd");
                        strPath += ".mp3";
                        clsFTP objFTP = new clsFTP(strFTP, strLogin, strSenha);
                        if (objFTP.verificarArquivo(strPath))
                            udtRetorno.Situacao = SituacaoPalestra.JaExsite;
                        else
                            udtRetorno.Situacao = SituacaoPalestra.Disponivel;
                    }
                    else
                        udtRetorno.Situacao = SituacaoPalestra.DataInferior;
                }
                else
                    udtRetorno.Situacao = SituacaoPalestra.NaoExiste;
            }
            catch (Exception e)
            {
                // Errors are only logged, and the partly filled result is still returned.
                clsUtil.gravarLog(e);
            }
            return udtRetorno;
        }

        public void registarEnvio(int pintUsuID, DateTime pdtmPalestra)
        {
            try
            {
                Dictionary<string, object> dicParam = new Dictionary<string, object>();
                dicParam.Add("p_usuID", pintUsuID);
                dicParam.Add("p_DataPalestra", pdtmPalestra);
                clsBD dbase = new clsBD();
                dbase.executarSP("SP_Palestra_RegEnvio", dicParam);
            }
            catch (ApplicationException e)
            {
                clsUtil.gravarLog(e);
            }
        }

        public void carregarConfig()
        {
            try
            {
                // OpenSubKey returns null when the key is missing, so the next line throws and
                // falls to the generic catch below.
                RegistryKey reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\EVBELIO");
                // The stored user and password are base64 and are decoded here, while the route
                // value is used as-is and passed as clsFTP's first argument, the slot that takes
                // the server in verificarPalestra.
                string strUser = clsUtil.converterDe64(reg.GetValue("UsuarioFTP").ToString());
                string strSenha = clsUtil.converterDe64(reg.GetValue("SenhaFTP").ToString());
                string strRota = reg.GetValue("RotaFTP").ToString();
                reg.Close();
                clsFTP objFTP = new clsFTP(strRota, strUser, strSenha);
                // The configuration file is fetched before the cover image, and either failure
                // stops setup with its own message.
                if (!objFTP.buscar("palestra.cfg"))
                    throw new ApplicationException("Não foi possível configurar a aplicação");
                if (!objFTP.buscar("capa.jpg"))
                    throw new ApplicationException("Não foi possível carregar a capa para a aplicação");
            }
            catch (ApplicationException e2)
            {
                // Lets the specific messages above reach the caller instead of being replaced by
                // the generic one below.
                throw e2;
            }
            catch (Exception e)
            {
                clsUtil.gravarLog(e);
                throw new ApplicationException("Não foi possível configurar a aplicação");
            }
        }

        public void atualizaConfig()
        {
            try
            {
                RegistryKey reg = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\EVBELIO");
                // Values are read with the second argument false and written unchanged, and
                // carregarConfig later decodes them with converterDe64.
                reg.SetValue("SenhaFTP", clsUtil.lerConfig("SenhaFTP", false));
                reg.SetValue("UsuarioFTP", clsUtil.lerConfig("UsuarioFTP", false));
                reg.Close();
            }
            catch (Exception e)
            {
                // A failure to write the registry is only logged, so the caller is not told.
                clsUtil.gravarLog(e);
            }
        }

	}
}
