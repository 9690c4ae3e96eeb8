using System;
using System.IO;
using System.Linq;
using System.Net;
using PalestraFTP;
using Xunit;

// The tests share the site's FTP folder and database, and each one starts a history of its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PalestraFTP.Tests
{
    /// <summary>
    /// The site made by configurar-site.sh, reached as the program reaches it.
    /// </summary>
    static class Site
    {
        /// <summary>
        /// Gives the test a USERPROFILE of its own, downloads palestra.cfg and capa.jpg as frmAcesso
        /// does and logs in as the sample user.
        /// </summary>
        public static clsConfig entrar()
        {
            Environment.SetEnvironmentVariable("USERPROFILE", criarPasta());
            Directory.SetCurrentDirectory(clsUtil.CaminhoAplicacao);
            clsRemoto objRemoto = new clsRemoto();
            objRemoto.carregarConfig();
            return objRemoto.inicializar("usuario@evbelio.org.br", "palestra");
        }

        /// <summary>
        /// Gives pstrChave another value in the palestra.cfg that entrar downloaded.
        /// </summary>
        public static void mudarConfig(string pstrChave, string pstrValor)
        {
            string strCfg = clsUtil.CaminhoAplicacao + "palestra.cfg";
            File.WriteAllLines(strCfg, File.ReadAllLines(strCfg).Select(l => l.StartsWith(pstrChave + ":") ? pstrChave + ": " + pstrValor : l));
        }

        public static string criarPasta()
        {
            string strPasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strPasta);
            return strPasta;
        }

        /// <summary>
        /// An MP3 of twenty silent MPEG-1 Layer III frames (128 kbps, 44.1 kHz).
        /// </summary>
        public static string criarMp3(string pstrPasta, string pstrNome)
        {
            string strArquivo = Path.Combine(pstrPasta, pstrNome);
            using (FileStream fs = new FileStream(strArquivo, FileMode.Create))
                for (int i = 0; i < 20; i++)
                {
                    byte[] arrQuadro = new byte[417];
                    arrQuadro[0] = 0xFF; arrQuadro[1] = 0xFB; arrQuadro[2] = 0x90; arrQuadro[3] = 0x64;
                    fs.Write(arrQuadro, 0, arrQuadro.Length);
                }
            return strArquivo;
        }

        public static byte[] baixar(clsConfig pobjConfig, string pstrCaminho)
        {
            using (WebClient objCliente = new WebClient())
            {
                objCliente.Credentials = new NetworkCredential(pobjConfig.FTPUsuario, pobjConfig.FTPSenha);
                return objCliente.DownloadData("ftp://" + pobjConfig.FTPServidor + pstrCaminho);
            }
        }
    }
}
