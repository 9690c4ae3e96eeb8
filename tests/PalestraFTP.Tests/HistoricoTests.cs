/*
 * Records upload outcomes in a clsHistorico under a fresh USERPROFILE. It then lists histories by
 * the day they were written and reads the text file of the one found.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

namespace PalestraFTP.Tests
{
    public class HistoricoTests
    {
        [Fact]
        public void EnvioRegistradoEListadoNoSeuDiaComOsTotais()
        {
            Environment.SetEnvironmentVariable("USERPROFILE", Site.criarPasta());
            clsHistorico objHistorico = new clsHistorico();
            objHistorico.inicializarRegistro();
            objHistorico.registrarEnvio(new DateTime(2011, 3, 5), SituacaoHistorico.EmProcesso);
            // The same date is registered twice, yet the totals count two files: this date as a
            // success and the next as not sent. So a repeat replaces the earlier status.
            objHistorico.registrarEnvio(new DateTime(2011, 3, 5), SituacaoHistorico.Sucesso);
            objHistorico.registrarEnvio(new DateTime(2011, 3, 12), SituacaoHistorico.Falhou);
            objHistorico.finalizarHistorico();

            DataTable dtbHoje = objHistorico.listar(DateTime.Today.AddDays(-40), DateTime.Today);
            Assert.Equal(1, dtbHoje.Rows.Count);
            Assert.Equal(DateTime.Today, dtbHoje.Rows[0]["Dia"]);
            // A range ending yesterday leaves out the history written today, so it lists no rows.
            Assert.Empty(objHistorico.listar(DateTime.Today.AddDays(-2), DateTime.Today.AddDays(-1)).Rows);

            string strTexto = File.ReadAllText(dtbHoje.Rows[0]["Arquivo"].ToString());
            Assert.Contains("Arquivo: 20110305.mp3 -> situação: sucesso", strTexto);
            Assert.Contains("Total de arquivos: 2 - Sucesso: 1 Não enviados: 1", strTexto);
        }
    }
}
