/*
 * Uploads three dated MP3s to the shared FTP route. It then checks that clsPalestra lists only
 * those within a date range, raises Excluindo for each date it deletes, and returns false for a
 * date with no file on the site.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace PalestraFTP.Tests
{
    public class ExcluirTests
    {
        [Fact]
        public void ListaOPeriodoEExcluiAPalestraMarcada()
        {
            clsConfig objConfig = Site.entrar();
            clsFTP objFTP = new clsFTP(objConfig.FTPServidor, objConfig.FTPUsuario, objConfig.FTPSenha);
            string strPasta = Site.criarPasta();
            foreach (string strNome in new[] { "20120505.mp3", "20120519.mp3", "20120602.mp3" })
                Assert.True(objFTP.colocar(objConfig.Rota, Site.criarMp3(strPasta, strNome)));

            clsPalestra objPal = new clsPalestra(objConfig);
            DateTime dtmInicial = new DateTime(2012, 5, 1), dtmFinal = new DateTime(2012, 6, 1);
            // The third file's date falls the day after the range's end, so only the first two are
            // listed.
            Assert.Equal(new[] { new DateTime(2012, 5, 5), new DateTime(2012, 5, 19) }, objPal.listarPalestra(dtmInicial, dtmFinal));

            List<DateTime> lstExcluidas = new List<DateTime>();
            // Collects each date passed to Excluindo, to check that only the marked date is
            // reported.
            objPal.Excluindo += d => lstExcluidas.Add(d);
            Assert.True(objPal.excluirPalestra(new List<DateTime> { new DateTime(2012, 5, 5) }));

            Assert.Equal(new[] { new DateTime(2012, 5, 5) }, lstExcluidas);
            Assert.Equal(new[] { new DateTime(2012, 5, 19) }, objPal.listarPalestra(dtmInicial, dtmFinal));
            // Removes the two remaining uploads; the result is not checked.
            objPal.excluirPalestra(new List<DateTime> { new DateTime(2012, 5, 19), new DateTime(2012, 6, 2) });
        }

        [Fact]
        public void ExcluirPalestraQueNaoEstaNoSiteFalha()
        {
            clsPalestra objPal = new clsPalestra(Site.entrar());

            Assert.False(objPal.excluirPalestra(new List<DateTime> { new DateTime(2012, 7, 7) }));
        }
    }
}
