/*
 * Checks clsRemoto.verificarPalestra for each SituacaoPalestra case and drives
 * clsPalestra.enviarPalestra end to end. A grid-shaped table names the source file and date, and
 * the upload's statuses arrive through ProcessoEnvio. The file downloaded back from the site is
 * checked for ID3 tags and a cover picture, and the send must also add an Envio row and a history
 * line. A missing source file must end in Falhou.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace PalestraFTP.Tests
{
    public class PalestraTests
    {
        [Fact]
        public void VerificarDaASituacaoDeCadaData()
        {
            clsConfig objConfig = Site.entrar();
            clsFTP objFTP = new clsFTP(objConfig.FTPServidor, objConfig.FTPUsuario, objConfig.FTPSenha);
            // Puts a file for one date on the site so verificarPalestra reports JaExsite for that
            // date.
            Assert.True(objFTP.colocar(objConfig.Rota, Site.criarMp3(Site.criarPasta(), "20110319.mp3")));
            clsRemoto objRemoto = new clsRemoto();

            PalestraInfo udtDisponivel = objRemoto.verificarPalestra(new DateTime(2011, 3, 12));
            Assert.Equal(SituacaoPalestra.Disponivel, udtDisponivel.Situacao);
            Assert.Equal("Ana Souza", udtDisponivel.Expositor);
            Assert.Equal("Palestra pública \"O Perdão\"", udtDisponivel.Tema);
            Assert.Equal(SituacaoPalestra.JaExsite, objRemoto.verificarPalestra(new DateTime(2011, 3, 19)).Situacao);
            Assert.Equal(SituacaoPalestra.NaoExiste, objRemoto.verificarPalestra(new DateTime(2011, 4, 2)).Situacao);
            Assert.Equal(SituacaoPalestra.DataInferior, objRemoto.verificarPalestra(new DateTime(2010, 12, 4)).Situacao);
            objFTP.excluir(objConfig.Rota + "20110319.mp3");
        }

        /// <summary>
        /// The grid's table as frmPrincipal.configurarGrid builds it, with one verified row.
        /// </summary>
        private static DataTable criarTabela(string pstrArquivo, DateTime pdtmData, PalestraInfo pudtInfo)
        {
            DataTable tbPalestra = new DataTable("Palestras");
            // Column names come from the Colunas names, and Rows.Add fills them by position in
            // this order, with Envio set to true.
            foreach (Colunas enuColuna in new[] { Colunas.Envio, Colunas.Arquivo, Colunas.Data, Colunas.Expositor, Colunas.Tema })
                tbPalestra.Columns.Add(enuColuna.ToString());
            // Typed as DateTime so the Data cell holds a DateTime rather than text.
            tbPalestra.Columns[Colunas.Data.ToString()].DataType = typeof(DateTime);
            tbPalestra.Rows.Add(true, pstrArquivo, pdtmData, pudtInfo.Expositor, pudtInfo.Tema);
            return tbPalestra;
        }

        [Fact]
        public void EnviarGravaAsTagsEColocaAPalestraNoSite()
        {
            clsConfig objConfig = Site.entrar();
            DateTime dtmPalestra = new DateTime(2011, 3, 5);
            PalestraInfo udtInfo = new clsRemoto().verificarPalestra(dtmPalestra);
            string strOrigem = Site.criarMp3(Site.criarPasta(), "gravacao.mp3");
            // Counts Envio rows first, since the shared database already holds earlier uploads;
            // the send must add exactly one.
            int intEnvios = new clsBD().executarQuery("SELECT envDataPalestra FROM Envio").Tables[0].Rows.Count;

            clsPalestra objPal = new clsPalestra(objConfig);
            objPal.Palestra = criarTabela(strOrigem, dtmPalestra, udtInfo);
            List<SituacaoTransmissao> lstSituacoes = new List<SituacaoTransmissao>();
            objPal.ProcessoEnvio += (l, s) => lstSituacoes.Add(s);

            // The list holds row indexes into Palestra; 0 is the single row.
            Assert.True(objPal.enviarPalestra(new List<int> { 0 }));
            Assert.Equal(new List<SituacaoTransmissao> { SituacaoTransmissao.EmProcesso, SituacaoTransmissao.Sucesso }, lstSituacoes);

            // The upload is stored under its date as yyyyMMdd.mp3, not under the source name
            // gravacao.mp3.
            string strRecebido = Path.Combine(Site.criarPasta(), "20110305.mp3");
            File.WriteAllBytes(strRecebido, Site.baixar(objConfig, objConfig.Rota + "20110305.mp3"));
            TagLib.File objArquivo = TagLib.File.Create(strRecebido);
            TagLib.Tag objV1 = objArquivo.GetTag(TagLib.TagTypes.Id3v1);
            TagLib.Id3v2.Tag objV2 = (TagLib.Id3v2.Tag)objArquivo.GetTag(TagLib.TagTypes.Id3v2);
            // ID3v1 and ID3v2 must both carry the same title, performer, album and year.
            foreach (TagLib.Tag objTag in new[] { objV1, objV2 })
            {
                Assert.Equal("A Fé", objTag.Title);
                Assert.Equal("João Pereira", objTag.FirstPerformer);
                Assert.Equal("EVBELIO", objTag.Album);
                Assert.Equal(2011u, objTag.Year);
            }
            // The ID3v2 tag must be version 2.3 and hold exactly one picture, a front cover;
            // Single throws if there are none or several.
            Assert.Equal(3, objV2.Version);
            Assert.Equal(TagLib.PictureType.FrontCover, objV2.Pictures.Single().Type);

            Assert.Equal(intEnvios + 1, new clsBD().executarQuery("SELECT envDataPalestra FROM Envio").Tables[0].Rows.Count);
            string strHistorico = new clsHistorico().listar(DateTime.Today, DateTime.Today).Rows[0]["Arquivo"].ToString();
            Assert.Contains("Arquivo: 20110305.mp3 -> situação: sucesso", File.ReadAllText(strHistorico));
            // Deletes the uploaded file through clsPalestra so later tests find the route without
            // it.
            objPal.excluirPalestra(new List<DateTime> { dtmPalestra });
        }

        [Fact]
        public void ArquivoQueNaoExisteFalha()
        {
            clsPalestra objPal = new clsPalestra(Site.entrar());
            objPal.Palestra = criarTabela("/nao/existe.mp3", new DateTime(2011, 3, 26), new PalestraInfo());
            List<SituacaoTransmissao> lstSituacoes = new List<SituacaoTransmissao>();
            objPal.ProcessoEnvio += (l, s) => lstSituacoes.Add(s);

            // A missing source makes enviarPalestra return false; only the last status, Falhou, is
            // checked.
            Assert.False(objPal.enviarPalestra(new List<int> { 0 }));
            Assert.Equal(SituacaoTransmissao.Falhou, lstSituacoes.Last());
        }
    }
}
