/*
 * Writes a history log for each run of file sends into a "log" folder under the user data
 * directory, and lists the existing logs by date. The constructor makes sure the folder exists.
 * inicializarRegistro must run first: it opens a new file named after the current timestamp and
 * resets the counters. registrarEnvio then writes one line per event and counts outcomes, and
 * finalizarHistorico writes the totals and closes the writer. listar works only from file names
 * and does not use the open writer.
 */
using System;
using System.IO;
using System.Data;

namespace PalestraFTP
{
    class clsHistorico
    {
        private StreamWriter _objHistorico;
        private DirectoryInfo _dirHist;
        /// <summary>
        /// Counters are reset in inicializarRegistro and summed in finalizarHistorico.
        /// </summary>
        private int _intSucesso, _intFalhou;

        public clsHistorico()
        {
            try
            {
                _dirHist = new DirectoryInfo(clsUtil.CaminhoUsuario + "log");

                if (!_dirHist.Exists)
                    _dirHist.Create();
            }
            catch (IOException err)
            {
                clsUtil.gravarLog(err);
                // The exception is logged and then rethrown, so the caller still sees that the
                // folder could not be made.
                throw;
            }
        }

        public void inicializarRegistro()
        {
            // FileMode.CreateNew throws IOException if a file with the same name exists, which
            // happens when two runs start within the same second.
            FileStream fs = new FileStream(string.Format("{0}\\{1:yyyyMMddHHmmss}.log",
                _dirHist.FullName, DateTime.Now), FileMode.CreateNew, FileAccess.Write);

            _objHistorico = new StreamWriter(fs);
            _objHistorico.WriteLine(new string('=', 80));
            _objHistorico.WriteLine("\tEnivo de arquivos para o site www.brarerio.org.br – {0:dd/MM/yyyy}", DateTime.Today);
            _objHistorico.WriteLine(new string('=', 80));
            _objHistorico.WriteLine(string.Empty);

            _intFalhou = 0;
            _intSucesso = 0;
        }

        /// <summary>
        /// Needs inicializarRegistro to have run first, since _objHistorico is only created there.
        /// </summary>
        public void registrarEnvio(DateTime pdtmPalestra, SituacaoHistorico penuSitu)
        {
            string strSituacao = string.Empty;

            switch (penuSitu)
            {
                case SituacaoHistorico.Sucesso:
                    strSituacao = "sucesso";
                    _intSucesso++;
                    break;

                case SituacaoHistorico.Falhou:
                    strSituacao = "falhou";
                    _intFalhou++;
                    break;

                default:
                    strSituacao = "em processo";
                    break;
            }

            // Argument {1} is used twice: once as the date in dd/MM/yyyy form and once as the
            // audio file name in yyyyMMdd form.
            _objHistorico.WriteLine("{0:HH:mm:ss} - {1:dd/MM/yyyy} - Arquivo: {1:yyyyMMdd}.mp3 -> situação: {2}",
                DateTime.Now, pdtmPalestra, strSituacao);

            // EmProcesso is not counted and writes no blank line, so a talk's lines stay grouped
            // until its final status.
            if (penuSitu != SituacaoHistorico.EmProcesso)
                _objHistorico.WriteLine(string.Empty); // pula uma linha, se terminou o processo da palestra
        }

        public void finalizarHistorico()
        {
            // The total only counts Sucesso and Falhou entries; EmProcesso lines are not included.
            _objHistorico.WriteLine("{0:HH:mm:ss} - Total de arquivos: {1} - Sucesso: {2} Não enviados: {3}",
                DateTime.Now, _intFalhou + _intSucesso, _intSucesso, _intFalhou);

            _objHistorico.WriteLine(string.Empty);
            _objHistorico.WriteLine(new string('=', 80));
            _objHistorico.WriteLine("\t*** Fim de envio de arquivos para o site www.brarerio.org.br ***");
            _objHistorico.WriteLine(new string('=', 80));

            _objHistorico.Close();
        }

        /// <summary>
        /// Monta a relação de arquivos de log que existem no sistema
        /// </summary>
        /// <param name="pdtmInicial">Intervalo de datas para procurar log</param>
        /// <param name="pdtmFinal">Intervalo de datas para procurar log</param>
        /// <returns>DataTable com dia, horário e caminho do arquivo de log</returns>
        public DataTable listar(DateTime pdtmInicial, DateTime pdtmFinal)
        {
            DataTable dtbLog = new DataTable("Resultado");

            dtbLog.Columns.Add("Dia", Type.GetType("System.DateTime"));
            dtbLog.Columns.Add("Horario", Type.GetType("System.DateTime"));
            dtbLog.Columns.Add("Arquivo", Type.GetType("System.String"));

            string strIntervalo = string.Empty;

            // Narrows the search pattern: if both dates share a year and month it is yyyyMM*.log,
            // if they share only a year it is yyyy*.log, and otherwise *.log. The exact range
            // check is done per file below.
            if (pdtmInicial.Year == pdtmFinal.Year)
            {
                strIntervalo = pdtmInicial.Year.ToString();

                if (pdtmInicial.Month == pdtmFinal.Month)
                    strIntervalo += pdtmInicial.Month.ToString("00");
              
            }

            strIntervalo += "*.log";

            string[] strArqLog = Directory.GetFiles(_dirHist.FullName, strIntervalo);
            foreach (string itemLog in strArqLog)
            {
                string strLog = Path.GetFileName(itemLog);

            int intIntervalo, intFim, intIni ;
            // yyyyMMdd numbers sort in date order, so plain integer comparison works; both ends
            // are included and the time of day is ignored.
            intIni = int.Parse(pdtmInicial.ToString("yyyyMMdd"));
            intFim = int.Parse(pdtmFinal.ToString("yyyyMMdd")); 
            intIntervalo = int.Parse(strLog.Substring(0, 8));

            if (intIni <= intIntervalo && intIntervalo <= intFim)
            {
                int intAno = int.Parse(strLog.Substring(0, 4));
                int intMes = int.Parse(strLog.Substring(4, 2));
                int intDia = int.Parse(strLog.Substring(6, 2));
                // Characters 8 to 13 hold HHmmss; the inserts at 2 and then 5 turn "143005" into
                // "14:30:05".
                string strHora = strLog.Substring(8, 6);

                strHora = strHora.Insert(2, ":");
                strHora = strHora.Insert(5, ":");

                DataRow drwLog = dtbLog.NewRow();
                drwLog["Dia"] = new DateTime(intAno, intMes, intDia);
                // Converting a time-only string gives today's date with that time.
                drwLog["Horario"] = Convert.ToDateTime(strHora); 
                drwLog["Arquivo"] = itemLog;
                
                dtbLog.Rows.Add(drwLog);
            }
            }

            return dtbLog;
        }
    }
}
