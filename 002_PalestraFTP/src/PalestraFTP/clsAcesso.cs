/*
 * Looks up a user by email and checks a supplied password against the stored record, returning an
 * access outcome. The constructor loads the user row through a stored procedure into the private
 * fields. validarAcesso then decides by the loaded situation: it compares the password either as
 * given or as a hash built by criptografar, and for active users it pushes the expiry date
 * forward. validarPagina separately asks the database whether the loaded user may use a fixed
 * service page. A user that failed to load keeps ID 0, which validarAcesso treats as invalid.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Data;

namespace PalestraFTP
{
    internal class clsAcesso
    {
        /// <summary>
        /// Stays 0 when the email matches no row or loading fails, and every check below depends on
        /// it being positive.
        /// </summary>
        private int _intID;
        private string _strEmail;
        private string _strNome;
        /// <summary>
        /// Compared as plain text for users in the AlterarSenha state and against a criptografar
        /// result for active users.
        /// </summary>
        private string _strSenha;
        private SituacaoUsuario _enuSitu;

        public clsAcesso(string pstrEmail)
        {
            _strEmail = pstrEmail;
            // The database lookup runs at construction, so each instance costs one
            // stored-procedure call, and a failure there is only logged.
            carregarInfo();
        }

        public int UsuarioID
        {
            get { return _intID; }
        }

        public string NomeUsuario
        {
            get { return _strNome; }
        }

        /// <summary>
        /// Returns Invalido for an unknown user and for any situation not handled below, and an
        /// Inativo user gets Bloqueado whatever password is passed.
        /// </summary>
        public SituacaoAcesso validarAcesso(string pstrSenha)
        {
            SituacaoAcesso enuRetorno = SituacaoAcesso.Invalido;

            if (_intID > 0)
            {
                switch (_enuSitu)
                {
                    //--------------------------------------------------
                    case SituacaoUsuario.AlterarSenha:
                        //--------------------------------------------------
                        if (pstrSenha == _strSenha)
                            enuRetorno = SituacaoAcesso.Inicial;
                        break;
                    //--------------------------------------------------
                    case SituacaoUsuario.Ativo:
                        //--------------------------------------------------
                        string strSenhaCriptografada = criptografar(_intID.ToString("X") + pstrSenha);
                        if (strSenhaCriptografada == _strSenha)
                        {
                            // ID 1 never has its expiry extended, while other users get today plus
                            // 90 days written as yyyyMMdd.
                            if (_intID > 1)
                            {
                                //Aumenta o prazo de validade da senha atual em 90 dias
                                DateTime dtmNovaExpiracao = DateTime.Today.AddDays(90);
                                string strSql = string.Format("UPDATE Usuario SET usuExpiracao = '{0:yyyyMMdd}' WHERE usuID = {1}", dtmNovaExpiracao, _intID);
                                clsBD dbase = new clsBD();
                                dbase.executarDML(strSql);
                            }

                            enuRetorno = SituacaoAcesso.Valido;
                        }
                        break;
                    //--------------------------------------------------
                    case SituacaoUsuario.Inativo:
                        //--------------------------------------------------
                        enuRetorno = SituacaoAcesso.Bloqueado;
                        break;
                }
            }

            return enuRetorno;
        }
        
        public bool validarPagina()
        {
            try
            {
                Dictionary<string, object> dicParam = new Dictionary<string, object>();
                dicParam.Add("p_usuID", _intID);
                dicParam.Add("p_pagina", "/servico/palestra.asmx");
                clsBD dbase = new clsBD();
                DataSet dtsRetorno = dbase.executarSP("SP_Admin_ValidarPagina", dicParam);
                // The result is the first column of the first row; an empty result or a value
                // Convert.ToBoolean cannot handle throws and ends in the catch below.
                return Convert.ToBoolean(dtsRetorno.Tables[0].Rows[0][0]);
            }
            catch (Exception e)
            {
                clsUtil.gravarLog(e);
                // The original exception is only logged, so callers see this generic
                // ApplicationException.
                throw new ApplicationException("Problema ao validar ao validar o acesso");
            }
        }

        private void carregarInfo()
        {
            try
            {
                Dictionary<string, object> dicParam = new Dictionary<string, object>();
                dicParam.Add("p_email", _strEmail);
                clsBD dbase = new clsBD();
                DataSet dtsUsu = dbase.executarSP("SP_Admin_UsuarioInfo", dicParam);
                DataTable dttAcesso = dtsUsu.Tables[0];
                // Rows[0] throws if the procedure returns no rows, which lands in the catch and
                // leaves the fields at their defaults, the same as a null nID.
                if (!dttAcesso.Rows[0].IsNull("nID"))
                {
                    DataRow dtrLinha = dttAcesso.Rows[0];
                    _intID = (int)dtrLinha["nID"];
                    _strSenha = dtrLinha["sSenha"].ToString();
                    _strNome = dtrLinha["sNome"].ToString();
                    _enuSitu = (SituacaoUsuario)(Convert.ToInt16(dtrLinha["nSitu"]));
                }
            }
            catch (Exception e2)
            {
                clsUtil.gravarLog(e2);
            }
        }

        private string criptografar(string pstrDados)
        {
            char[] dados = pstrDados.ToCharArray();
            byte[] dadosBytes = new byte[dados.GetLength(0)];
            for (int i = 0; i <= dados.GetLength(0) - 1; i++)
            {
                // Casting each char to byte keeps only its low 8 bits, so characters above 255 map
                // to the same bytes as lower ones.
                dadosBytes[i] = (byte)dados[i];
            }
            HashAlgorithm algoritmo = new MD5CryptoServiceProvider();
            byte[] dadosCriptografados = algoritmo.ComputeHash(dadosBytes);
            string strRetorno = string.Empty;
            foreach (byte atual in dadosCriptografados)
            {
                // Each hash byte is appended as its decimal value with no separator or padding, so
                // bytes 1 and 23 give "123", and the 16-byte hash yields between 16 and 48
                // characters.
                strRetorno += atual;
            }
            return strRetorno;
        }
    }
}
