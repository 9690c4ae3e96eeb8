using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

namespace PalestraFTP
{
    /// <summary>
    /// Wraps a single MySqlConnection. Each public method opens it, runs one command and closes it
    /// in finally.
    /// </summary>
    class clsBD
    {
        private MySqlConnection _cnFTP;
        private DataSet _dsFTP;

        public clsBD()
        {
            // le as configurações do config da aplicação
            string strServidor = clsUtil.lerConfig("ServidorBD", false);
            // Only the server name is plain text. Base, user and password are stored as Base64 in
            // palestra.cfg.
            string strBase = clsUtil.lerConfig("BaseBD", true);
            string strUsuario = clsUtil.lerConfig("UsuarioBD", true);
            string strSenha = clsUtil.lerConfig("SenhaBD", true);

            string strStringDeConexao = string.Format(
                "Persist Security Info=False;database={0};uid={1};pwd={2};Server={3}", 
                strBase, strUsuario, strSenha, strServidor);

            _cnFTP = new MySqlConnection(strStringDeConexao);
        }

        /// <summary>
        /// Reports failure as false instead of throwing, after logging it here. An already open
        /// connection counts as success.
        /// </summary>
        private bool abrirConexao()
        {
            bool lgnRetorno = false;

            try
            {
                if (_cnFTP.State != ConnectionState.Open)
                    _cnFTP.Open();
            
                lgnRetorno = true;
            }
            catch (MySqlException err)
            {
                clsUtil.gravarLog(err);
            }
            catch (InvalidOperationException err)
            {
                clsUtil.gravarLog(err); 
            }

            return lgnRetorno;
        }

        private void fecharConexao()
        {
            if (_cnFTP.State != ConnectionState.Closed)
            {
                _cnFTP.Close();
                _cnFTP.Dispose();
            }
        }

        /// <summary>
        /// Executa uma instrução SQL e devolve um DataSet
        /// </summary>
        /// <param name="pstrQuery">Instrução SQL</param>
        /// <returns>DataSet com resultado da query</returns>
        public DataSet executarQuery(string pstrQuery)
        {
            try
            {
                if (abrirConexao()) // abre a conexão com o banco de dados;
                {
                    #region Executa a query e retorna com o DataSet

                    // cria um objeto de comando (query ou stored procedure)
                    MySqlCommand oCom = _cnFTP.CreateCommand();
                    oCom.CommandText = pstrQuery;
                    oCom.CommandType = CommandType.Text;

                    // instancia o adapter de dados com o comando
                    MySqlDataAdapter oDA = new MySqlDataAdapter(oCom);

                    // cria o objeto DataSet que vai receber o resultado; um novo a cada chamada, para
                    // não alterar o que uma chamada anterior já devolveu
                    _dsFTP = new DataSet("EVBELIO");

                    // preenche o adapter de dados com o resultado do comando executado no banco
                    oDA.Fill(_dsFTP);

                    #endregion
                }
                else
                    throw new ApplicationException("Problema na conexão com o banco de dados");
            }
            catch (MySqlException errSQL)
            {
                // The MySQL error is logged, then replaced by an ApplicationException that carries
                // the query text.
                _dsFTP = null;

                // grava o log
                clsUtil.gravarLog(errSQL);

                // envia uma mensagem para o usuario
                throw new ApplicationException("Problema ao executar a query " + pstrQuery);
            }
            catch (Exception err)
            {
                _dsFTP = null;
                // Other exceptions, including the connection failure thrown above, propagate after
                // the stored DataSet is dropped.
                throw err;
            }
            finally
            {
                fecharConexao(); // fecha a conexão aberta com o banco
            }

            return _dsFTP; // retorna o dataSet

        }

        /// <summary>
        /// Executa uma stored procedure e devolve um DataSet
        /// </summary>
        /// <param name="pstrNomeSP">Nome da SP</param>
        /// <param name="pdicParametros">Os parametros da sp em um dicionário (se nao tiver, enviar new Dictionary<string, object>())</param>
        /// <returns>DataSet com resultado da SP</returns>
        public DataSet executarSP(string pstrNomeSP, Dictionary<string, object> pdicParametros)
        {
            // A failed open is logged by abrirConexao and reported as an ApplicationException, as
            // in executarQuery and executarDML.
            if (abrirConexao()) // abre a conexão com o banco de dados;
            {
                try
                {
                    #region Executa a query e retorna com o DataSet

                    // cria um objeto de comando (query ou stored procedure)
                    MySqlCommand oCom = new MySqlCommand();
                    oCom.CommandText = pstrNomeSP;
                    oCom.CommandType = CommandType.StoredProcedure;
                    oCom.Connection = _cnFTP;

                    // adiciona os parametros no objeto de commando (caso existam)
                    if (pdicParametros.Count > 0)
                        foreach (KeyValuePair<string, object> item in pdicParametros)
                            oCom.Parameters.Add(new MySqlParameter(item.Key, item.Value));

                    // A new DataSet on each call, so results returned earlier by executarSP are
                    // left untouched.
                    _dsFTP = new DataSet("EVBELIO");

                    // instancia o adapter de dados com o comando
                    MySqlDataAdapter oDA = new MySqlDataAdapter(oCom);

                    // preenche o adapter de dados com o resultado do comando executado no banco
                    oDA.Fill(_dsFTP);

                    #endregion
                }
                catch (MySqlException errSQL)
                {
                    _dsFTP = null;

                    // verifica se é um erro de registro duplicado (de acordo com o codigo do erro)
                    if (errSQL.Message.Contains("UK_") || errSQL.Message.Contains("Duplicate entry"))
                        throw new ApplicationException(errSQL.Message); // não grava o log

                    // envia uma mensagem para o usuario
                    throw new ApplicationException("Problema ao executar a stored procedure " + pstrNomeSP);
                }
                catch (Exception err)
                {
                    _dsFTP = null;
                    // Non-MySQL errors keep their message with the procedure name appended.
                    throw new ApplicationException(err.Message + ". Na stored procedure "+ pstrNomeSP);
                }
                finally
                {
                    fecharConexao(); // fecha a conexão aberta com o banco
                }
            }
            else
                throw new ApplicationException("Problema na conexão com o banco de dados");

            return _dsFTP; // retorna o dataSet
        }

        /// <summary>
        /// Executa um comando de Manipulação de dados
        /// </summary>
        /// <param name="pstrDML">Instrução de update, insert ou delete</param>
        public void executarDML(string pstrDML)
        {
            try
            {
                if (abrirConexao()) // abre a conexão com o banco de dados;
                {
                    // cria o objeto de comando
                    MySqlCommand oCom = _cnFTP.CreateCommand();
                    oCom.CommandType = CommandType.Text;
                    oCom.CommandText = pstrDML;

                    // executa a instrução
                    oCom.ExecuteNonQuery();
                }
                else
                    throw new ApplicationException("Problema na conexão com o banco de dados");
            }
            catch (MySqlException errSQL)
            {
                // verifica se é um erro de registro duplicado (de acordo com o codigo do erro)
                if (errSQL.Message.Contains("UK_") || errSQL.Message.Contains("Duplicate entry"))
                    throw new ApplicationException(errSQL.Message); // não grava o log

                // verifica se existem filhos na tentativa de exclusão
                if (errSQL.Message.Contains("Cannot delete or update a parent row:"))
                    throw new ApplicationException("Problema na exclusão, existem outros dados relacionado a esse item");

                // MySQL errors are told apart only by message text. Duplicate keys and parent rows
                // with dependents get their own messages, and anything else reports the statement.
                // None of them is logged.
                throw new ApplicationException("Problema ao executar comando de manipulação de dados. "
                     + pstrDML);
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                fecharConexao();  // fecha a conexão aberta com o banco
            }
        }
    }
}
