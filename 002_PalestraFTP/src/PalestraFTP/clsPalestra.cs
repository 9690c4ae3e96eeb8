/*
 * Prepares lecture recordings and publishes them over FTP, and lists or deletes published files by
 * date. enviarPalestra takes row indexes into the DataTable set through Palestra, copies each
 * row's audio to a temporary yyyyMMdd.mp3, rewrites its ID3v1 and ID3v2.3 tags and cover picture,
 * uploads it, and reports progress through history, a remote record and the ProcessoEnvio event.
 * Remote files are named by date alone, so listarPalestra parses dates back out of names and
 * excluirPalestra rebuilds names from dates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using HundredMilesSoftware.UltraID3Lib;

namespace PalestraFTP
{
    internal class clsPalestra
    {
        /// <summary>
        /// Raised with the table row index and its new state: EmProcesso before work on the row,
        /// then Sucesso or Falhou.
        /// </summary>
        public delegate void OnProcessoEnvio(int Linha, SituacaoTransmissao penuSitu);

        /// <summary>
        /// Raised with each date just before its remote file is deleted.
        /// </summary>
        public delegate void OnExcluindo(DateTime DataExclusao);

        public event OnProcessoEnvio ProcessoEnvio;
        public event OnExcluindo Excluindo;

        private readonly clsConfig _objConfig;
        private readonly clsFTP _objFTP;
        /// <summary>
        /// Set only through Palestra; enviarPalestra reads rows from it by index.
        /// </summary>
        private DataTable _tbPalestra;

        public clsPalestra(clsConfig pobjConfig)
        {
            _objConfig = pobjConfig;
            _objFTP = new clsFTP(pobjConfig.FTPServidor, pobjConfig.FTPUsuario, pobjConfig.FTPSenha);
        }

        /// <summary>
        /// Returns true only if every listed row uploaded, and stays true for an empty list; rows
        /// are handled one by one, so a failure does not stop later rows.
        /// </summary>
        public bool enviarPalestra(List<int> plstLinhas)
        {
            // Working copies go in a PalestraFTP folder under the system temp path, created on
            // first use.
            var diretorioTemp = new DirectoryInfo(Path.GetTempPath() + "PalestraFTP");
            if (!diretorioTemp.Exists)
                diretorioTemp.Create();

            var objHistorico = new clsHistorico();
            // History is opened once for the whole batch and closed by finalizarHistorico after
            // the loop.
            objHistorico.inicializarRegistro();

            var objRemoto = new clsRemoto();

            var blnSucesso = true;

            foreach (var indice in plstLinhas)
            {
                // Reset before the try so the catch blocks can still record history when a row
                // fails before its date is read; such a failure is recorded under
                // DateTime.MinValue.
                var dtmPalestra = DateTime.MinValue;
                try
                {
                    DataRow objDataRow = _tbPalestra.Rows[indice];

                    dtmPalestra = (DateTime)objDataRow["Data"];
                    // The name comes from the date alone, e.g. 15 March 2024 gives 20240315.mp3,
                    // the same name colocar uses on the server.
                    string strArquivo = String.Format("{0}\\{1:yyyyMMdd}.mp3", diretorioTemp.FullName, dtmPalestra);
                    string strTemaLimpo = objDataRow["Tema"].ToString();
                    string strExpositorLimpo = objDataRow["Expositor"].ToString();

                    objHistorico.registrarEnvio(dtmPalestra, SituacaoHistorico.EmProcesso);

                    if (ProcessoEnvio != null)
                        ProcessoEnvio(indice, SituacaoTransmissao.EmProcesso);

                    // Keeps only the text between the first two double quotes of Tema for the
                    // title, e.g. Estudo "A Caridade" 1 gives A Caridade; with fewer than two
                    // quotes the whole Tema is kept.
                    int intInicio = strTemaLimpo.IndexOf('"');
                    if (intInicio > -1)
                    {
                        int intFim = strTemaLimpo.IndexOf('"', intInicio + 1);
                        if (intFim > -1)
                            strTemaLimpo = objDataRow["Tema"].ToString().Substring(intInicio + 1,
                                                                                  intFim - intInicio - 1);
                    }

                    // The comment frame repeats the full Expositor and Tema values, with the date
                    // as dd-MMM-yyyy.
                    var stbComentario = new StringBuilder();
                    stbComentario.AppendLine("Palestra realizada no EVBELIO - Centro Cultural Exemplo");
                    stbComentario.AppendLine();
                    stbComentario.AppendFormat("Palestra realizada no dia: {0:dd-MMM-yyyy}", dtmPalestra);
                    stbComentario.AppendLine();
                    stbComentario.AppendFormat("Tendo como expositor: {0} e tema: {1}", objDataRow["Expositor"], objDataRow["Tema"]);

                    var objFInfoOrigem = new FileInfo(objDataRow["Arquivo"].ToString());
                    // Copies only when the source exists, overwriting any temp file already made
                    // for the same date.
                    if (objFInfoOrigem.Exists)
                        objFInfoOrigem.CopyTo(strArquivo, true);

                    var objArquivo = new UltraID3();
                    objArquivo.Read(strArquivo);

                    // ID3v1 text fields hold at most 30 characters, so title and artist are cut to
                    // their first 30; the ID3v2.3 tag below keeps the artist in full and the title
                    // as extracted from the quotes.
                    if (strTemaLimpo.Length > 30)
                        objArquivo.ID3v1Tag.Title = strTemaLimpo.Substring(0, 30);
                    else
                        objArquivo.ID3v1Tag.Title = strTemaLimpo;
                    if (strExpositorLimpo.Length > 30)
                        objArquivo.ID3v1Tag.Artist = strExpositorLimpo.Substring(0, 30);
                    else
                        objArquivo.ID3v1Tag.Artist = strExpositorLimpo;
                    objArquivo.ID3v1Tag.Album = "EVBELIO";
                    objArquivo.ID3v1Tag.SetYear(dtmPalestra.Year.ToString());

                    objArquivo.ID3v23Tag.Title = strTemaLimpo;
                    objArquivo.ID3v23Tag.Artist = objDataRow["Expositor"].ToString();
                    objArquivo.ID3v23Tag.Album = "EVBELIO";
                    objArquivo.ID3v23Tag.Genre = "Espiritismo";
                    objArquivo.ID3v23Tag.Comments = stbComentario.ToString();
                    objArquivo.ID3v23Tag.Year = Convert.ToInt16(dtmPalestra.Year);

                    // The cover is read from capa.jpg in the application folder; existing picture
                    // frames are removed first so the new cover replaces them instead of being
                    // added beside them.
                    var objImg = new Bitmap(clsUtil.CaminhoAplicacao + "capa.jpg");
                    objArquivo.ID3v23Tag.Frames.Remove(FrameTypes.PictureFrame);
                    var objFrame = new ID3PictureFrame(objImg, PictureTypes.CoverFront, objArquivo.ID3v23Tag.Title, TextEncodingTypes.ISO88591);
                    objArquivo.ID3v23Tag.Frames.Add(objFrame);
                    objArquivo.ID3v23Tag.WriteFlag = true;
                    objArquivo.Write();
                    objImg.Dispose();

                    // On upload success the temp file is moved into a PalestraFTP folder under the
                    // user profile by copying then deleting, and the row is then marked Sucesso in
                    // the event, the history and the remote record.
                    if (_objFTP.colocar(_objConfig.Rota, strArquivo))
                    {
                        var objFInfo = new FileInfo(strArquivo);
                        objFInfo.CopyTo(Environment.GetEnvironmentVariable("USERPROFILE") + "\\PalestraFTP\\" + objFInfo.Name, true);
                        objFInfo.Delete();

                        if (ProcessoEnvio != null)
                            ProcessoEnvio(indice, SituacaoTransmissao.Sucesso);

                        objHistorico.registrarEnvio(dtmPalestra, SituacaoHistorico.Sucesso);
                        objRemoto.registarEnvio(_objConfig.UserID, dtmPalestra);
                    }
                    else
                    {
                        // colocar has already logged the cause, so this branch only reports and
                        // records the failure.
                        if (ProcessoEnvio != null)
                            ProcessoEnvio(indice, SituacaoTransmissao.Falhou);
                        blnSucesso = false;
                        objHistorico.registrarEnvio(dtmPalestra, SituacaoHistorico.Falhou);
                    }
                }
                catch (UltraID3Exception ex)
                {
                    if (ProcessoEnvio != null)
                        ProcessoEnvio(indice, SituacaoTransmissao.Falhou);
                    clsUtil.gravarLog(ex);
                    blnSucesso = false;
                    objHistorico.registrarEnvio(dtmPalestra, SituacaoHistorico.Falhou);
                }
                catch (IOException ioex)
                {
                    if (ProcessoEnvio != null)
                        ProcessoEnvio(indice, SituacaoTransmissao.Falhou);
                    clsUtil.gravarLog(ioex);
                    blnSucesso = false;
                    objHistorico.registrarEnvio(dtmPalestra, SituacaoHistorico.Falhou);
                }
                catch (Exception ex)
                {
                    if (ProcessoEnvio != null)
                        ProcessoEnvio(indice, SituacaoTransmissao.Falhou);
                    clsUtil.gravarLog(ex);
                    blnSucesso = false;
                    objHistorico.registrarEnvio(dtmPalestra, SituacaoHistorico.Falhou);
                }
                finally
                {
                    // Pauses one second after every row, whether it succeeded or failed.
                    System.Threading.Thread.Sleep(1000);
                }
            }
            objHistorico.finalizarHistorico();

            return blnSucesso;
        }

        /// <summary>
        /// Deletes the remote file for each date, named Rota plus yyyyMMdd.mp3; &amp;= keeps going
        /// after a failure, so the result is true only if every deletion succeeded, and true for an
        /// empty list.
        /// </summary>
        public bool excluirPalestra(List<DateTime> plstDatas)
        {
            bool blnRetorno = true;
            foreach (DateTime dtmData in plstDatas)
            {
                if (Excluindo != null)
                    Excluindo(dtmData);

                String strArquivo = String.Format("{0}{1:yyyyMMdd}.mp3", _objConfig.Rota, dtmData);
                blnRetorno &= _objFTP.excluir(strArquivo);
            }
            return blnRetorno;
        }

        /// <summary>
        /// Returns the dates of remote yyyyMMdd.mp3 files inside the inclusive range; a failed
        /// listing yields an empty list.
        /// </summary>
        public List<DateTime> listarPalestra(DateTime pdtmInicial, DateTime pdtmFinal)
        {
            String strFiltro = "????????.mp3";

            // The mask is narrowed when both ends share a year, and again when they also share a
            // month: 2024-03-01 to 2024-03-31 gives 202403??.mp3, 2024-01-10 to 2024-06-30 gives
            // 2024????.mp3, and a range across years keeps ????????.mp3.
            if (pdtmInicial.Year == pdtmFinal.Year)
            {
                strFiltro = strFiltro.Remove(0, 4);
                strFiltro = strFiltro.Insert(0, pdtmInicial.Year.ToString());

                if (pdtmInicial.Month == pdtmFinal.Month)
                {
                    strFiltro = strFiltro.Remove(4, 2);
                    strFiltro = strFiltro.Insert(4, pdtmInicial.Month.ToString("00"));
                }
            }

            List<String> lstArquivos = _objFTP.listar(_objConfig.Rota + strFiltro);
            List<DateTime> lstDatas = new List<DateTime>();
            if (lstArquivos != null)
            {
                foreach (String strArquivo in lstArquivos)
                {
                    // Names are compared as yyyyMMdd integers, which order the same way as dates,
                    // e.g. 20240315 lies between 20240301 and 20240331; both bounds count and
                    // their time of day is ignored.
                    int intData = int.Parse(strArquivo.Substring(0, 8));
                    int intDataInicio = int.Parse(pdtmInicial.ToString("yyyyMMdd"));
                    int intDataFim = int.Parse(pdtmFinal.ToString("yyyyMMdd"));

                    if ((intDataInicio <= intData) && (intData <= intDataFim))
                    {
                        // Year, month and day are cut from the first eight characters of the name
                        // to rebuild the date at midnight.
                        int intAno = int.Parse(strArquivo.Substring(0, 4));
                        int intMes = int.Parse(strArquivo.Substring(4, 2));
                        int intDia = int.Parse(strArquivo.Substring(6, 2));
                        lstDatas.Add(new DateTime(intAno, intMes, intDia));
                    }
                }
            }
            return lstDatas;
        }

        /// <summary>
        /// Write-only; must be assigned before enviarPalestra, whose indexes refer to its Rows.
        /// </summary>
        public DataTable Palestra
        {
            set { _tbPalestra = value; }
        }
    }
}
