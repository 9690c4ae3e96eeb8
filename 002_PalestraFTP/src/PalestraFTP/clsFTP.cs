/*
 * Wraps FtpWebRequest to list, download, upload, delete and size-check files on one server with
 * fixed credentials. Every public operation builds a fresh request through criarFTP, sends one FTP
 * command and closes it, so calls share no connection or state beyond the stored server and login.
 * WebException and IOException are caught inside each operation, logged through clsUtil.gravarLog
 * and turned into a false result or, for listar, null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace PalestraFTP
{
    internal class clsFTP
    {
        /// <summary>
        /// Chunk size in bytes for the copy loops in buscar and colocar; a 5000-byte file moves in
        /// reads of 2048, 2048 and 904.
        /// </summary>
        private const int BUFFER = 2048;
        private readonly string _strServidor;
        private readonly String _strUsuario;
        private readonly String _strSenha;

        /// <summary>
        /// Stores host and credentials only; no connection is opened until an operation runs.
        /// </summary>
        public clsFTP(String pstrServidor, String pstrUsuario, String pstrSenha)
        {
            _strServidor = "ftp://" + pstrServidor;
            _strUsuario = pstrUsuario;
            _strSenha = pstrSenha;
        }

        private FtpWebRequest criarFTP(String pstrCaminho)
        {
            string strCaminho = _strServidor + pstrCaminho;
            var objFTP = (FtpWebRequest)WebRequest.Create(strCaminho);
            objFTP.Credentials = new NetworkCredential(_strUsuario, _strSenha);
            // Closes the control connection after each request, so every call logs in again.
            objFTP.KeepAlive = false;
            // Binary mode keeps the MP3 bytes free of ASCII line-ending translation.
            objFTP.UseBinary = true;
            // Timeout is in milliseconds, so 10,000,000 ms is about 2.8 hours.
            objFTP.Timeout = 10000000;
            objFTP.UsePassive = true;
            return objFTP;
        }

        /// <summary>
        /// Returns the names from a ListDirectory request on pstrDiretorio, which may carry a
        /// wildcard mask as listarPalestra passes; null means the request failed, while an empty
        /// list means it succeeded with no entries.
        /// </summary>
        public List<String> listar(String pstrDiretorio)
        {
            List<String> lstLinhas = null;

            try
            {
                FtpWebRequest objRequisicao = criarFTP(pstrDiretorio);
                objRequisicao.Method = WebRequestMethods.Ftp.ListDirectory;
                using (var objStreamReader = new StreamReader(objRequisicao.GetResponse().GetResponseStream()))
                {
                    String strLinhas = objStreamReader.ReadToEnd();
                    // Splits on newline only and drops empty pieces, so a trailing newline adds no
                    // entry; any carriage return before a newline stays on the name.
                    String[] arrLinhas = strLinhas.Split('\n');
                    lstLinhas = new List<string>();
                    foreach (String strArquivo in arrLinhas)
                        if (!String.IsNullOrEmpty(strArquivo))
                            lstLinhas.Add(strArquivo);
                }
            }
            catch (WebException ex)
            {
                clsUtil.gravarLog(ex);
            }
            catch (IOException ioex)
            {
                clsUtil.gravarLog(ioex);
            }

            return lstLinhas;
        }

        /// <summary>
        /// Downloads pstrArquivo into a local file created at that same path string, overwriting
        /// any existing one; true only after the whole stream has been copied.
        /// </summary>
        public bool buscar(String pstrArquivo)
        {
            bool blnSucesso = false;
            try
            {
                FtpWebRequest objRequisicao = criarFTP(pstrArquivo);
                objRequisicao.Method = WebRequestMethods.Ftp.DownloadFile;
                using (Stream objStream = objRequisicao.GetResponse().GetResponseStream())
                using (var objFs = new FileStream(pstrArquivo, FileMode.Create))
                {
                    var arrBytes = new byte[BUFFER];
                    int intTamanho = objStream.Read(arrBytes, 0, arrBytes.Length);
                    while (intTamanho > 0)
                    {
                        objFs.Write(arrBytes, 0, intTamanho);
                        intTamanho = objStream.Read(arrBytes, 0, arrBytes.Length);
                    }
                    objFs.Close();
                    objStream.Flush();
                    objStream.Close();
                }

                blnSucesso = true;
            }
            catch (WebException ex)
            {
                clsUtil.gravarLog(ex);
            }
            catch (IOException ioex)
            {
                clsUtil.gravarLog(ioex);
            }

            return blnSucesso;
        }

        /// <summary>
        /// Uploads the local file to pstrRota followed directly by the file's name, with no
        /// separator inserted; ContentLength is set from the local size before the body is
        /// streamed.
        /// </summary>
        public bool colocar(String pstrRota, String pstrArquivo)
        {
            bool blnSucesso = false;
            try
            {
                // Waits 100 ms before each upload, on top of the one-second pause enviarPalestra
                // takes after every row.
                System.Threading.Thread.Sleep(100);
                var objArquivo = new FileInfo(pstrArquivo);

                FtpWebRequest objRequisicao = criarFTP(pstrRota + objArquivo.Name);
                objRequisicao.Method = WebRequestMethods.Ftp.UploadFile;
                objRequisicao.ContentLength = objArquivo.Length;
                using (Stream objStream = objRequisicao.GetRequestStream())
                using (FileStream objFs = objArquivo.OpenRead())
                {
                    var arrBytes = new byte[BUFFER];
                    int intTamanho = objFs.Read(arrBytes, 0, arrBytes.Length);
                    while (intTamanho > 0)
                    {
                        objStream.Write(arrBytes, 0, intTamanho);
                        intTamanho = objFs.Read(arrBytes, 0, arrBytes.Length);
                    }
                    objStream.Close();
                    objFs.Flush();
                    objFs.Close();
                }

                blnSucesso = true;
            }
            catch (WebException ex)
            {
                clsUtil.gravarLog(ex);
            }
            catch (IOException ioex)
            {
                clsUtil.gravarLog(ioex);
            }

            return blnSucesso;
        }

        /// <summary>
        /// Sends a delete for pstrArquivo; the response body is read to the end before success is
        /// reported.
        /// </summary>
        public bool excluir(String pstrArquivo)
        {
            bool blnSucesso = false;

            try
            {
                FtpWebRequest objRequisicao = criarFTP(pstrArquivo);
                objRequisicao.Method = WebRequestMethods.Ftp.DeleteFile;
                using (var objStreamReader = new StreamReader(objRequisicao.GetResponse().GetResponseStream()))
                {
                    objStreamReader.ReadToEnd();
                }
                blnSucesso = true;
            }
            catch (WebException ex)
            {
                clsUtil.gravarLog(ex);
            }
            catch (IOException ioex)
            {
                clsUtil.gravarLog(ioex);
            }

            return blnSucesso;
        }

        /// <summary>
        /// Asks for the remote file size; true only when the file exists and is larger than zero
        /// bytes, so an empty remote file also reports false.
        /// </summary>
        public bool verificarArquivo(String pstrArquivo)
        {
            bool blnSucesso = false;

            try
            {
                FtpWebRequest objRequisicao = criarFTP(pstrArquivo);
                objRequisicao.Method = WebRequestMethods.Ftp.GetFileSize;
                var objResposta = (FtpWebResponse)objRequisicao.GetResponse();
                blnSucesso = objResposta.ContentLength > 0;
                objResposta.Close();
            }
            catch (WebException ex)
            {
                // A 550 reply means the file is absent, an expected answer for this check, so only
                // other failures are logged; the test matches the English message text.
                if (!ex.Message.Contains("(550) File unavailable"))
                    clsUtil.gravarLog(ex);
            }
            catch (IOException ioex)
            {
                clsUtil.gravarLog(ioex);
            }

            return blnSucesso;
        }
    }
}
