/*
 * Runs PalestraAtualizar under mono in a fresh folder for each test, next to placeholder text
 * files for the old PalestraFTP.exe and .pdb. Each test then polls the folder until the expected
 * end state appears. One test uploads new versions to the FTP folder named by AppAtualizada and
 * expects both files replaced, with no "(copia)" file left behind. The other points at a missing
 * folder and expects the old files kept and an error file written under PalestraFTP/erro.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace PalestraFTP.Tests
{
    /// <summary>
    /// PalestraAtualizar started as frmAcesso starts it, in a folder that holds an old PalestraFTP
    /// and whose path has a parenthesis, as "Program Files (x86)" has.
    /// </summary>
    public class AtualizarTests
    {
        /// <summary>
        /// Field initializers run before the constructor, so Site.entrar has already downloaded the
        /// config and logged in when the folder below is made; xUnit builds a new instance, and so
        /// a new folder, for each test.
        /// </summary>
        private readonly clsConfig _objConfig = Site.entrar();
        private readonly string _strPasta = Directory.CreateDirectory(Path.Combine(Site.criarPasta(), "Programas (x86)")).FullName;

        public AtualizarTests()
        {
            // Copies every .dll and each file whose name starts with PalestraAtualizar.exe, so the
            // updater and its side files run from this folder.
            foreach (string strArquivo in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                if (strArquivo.EndsWith(".dll") || Path.GetFileName(strArquivo).StartsWith("PalestraAtualizar.exe"))
                    File.Copy(strArquivo, Path.Combine(_strPasta, Path.GetFileName(strArquivo)));
            File.WriteAllText(Path.Combine(_strPasta, "PalestraFTP.exe"), "exe antigo");
            File.WriteAllText(Path.Combine(_strPasta, "PalestraFTP.pdb"), "pdb antigo");
        }

        private Process iniciar(string pstrEndereco)
        {
            ProcessStartInfo objInfo = new ProcessStartInfo("mono", String.Format("PalestraAtualizar.exe \"{0}\" \"{1}\" \"{2}\"", pstrEndereco, _objConfig.FTPUsuario, _objConfig.FTPSenha));
            objInfo.UseShellExecute = false;
            objInfo.WorkingDirectory = _strPasta;
            // USERPROFILE points at the same folder, which is where the second test looks for
            // PalestraFTP/erro.
            objInfo.EnvironmentVariables["USERPROFILE"] = _strPasta;
            return Process.Start(objInfo);
        }

        private static bool esperar(Func<bool> pfncCondicao)
        {
            // Checks up to 240 times, sleeping 250 ms after each miss, so it gives up after about
            // 60 seconds; an IOException, as from a file still being replaced, counts as a miss.
            for (int i = 0; i < 240; i++, Thread.Sleep(250))
                try
                {
                    if (pfncCondicao())
                        return true;
                }
                catch (IOException) { }
            return false;
        }

        private string ler(string pstrNome)
        {
            return File.ReadAllText(Path.Combine(_strPasta, pstrNome));
        }

        [Fact]
        public void SubstituiOProgramaPeloDoSite()
        {
            clsFTP objFTP = new clsFTP(_objConfig.FTPServidor, _objConfig.FTPUsuario, _objConfig.FTPSenha);
            // Keeps AppAtualizada up to and including its last slash, so a path such as
            // /x/PalestraFTP gives the folder /x/ where the new files are put.
            string strRota = _objConfig.AppAtualizada.Substring(0, _objConfig.AppAtualizada.LastIndexOf('/') + 1);
            string strNovos = Site.criarPasta();
            File.WriteAllText(Path.Combine(strNovos, "PalestraFTP.exe"), "exe novo");
            File.WriteAllText(Path.Combine(strNovos, "PalestraFTP.pdb"), "pdb novo");
            Assert.True(objFTP.colocar(strRota, Path.Combine(strNovos, "PalestraFTP.exe")));
            Assert.True(objFTP.colocar(strRota, Path.Combine(strNovos, "PalestraFTP.pdb")));

            Process objProcesso = iniciar("ftp://" + _objConfig.FTPServidor + _objConfig.AppAtualizada);
            try
            {
                Assert.True(esperar(() => ler("PalestraFTP.exe") == "exe novo" && ler("PalestraFTP.pdb") == "pdb novo"
                                          && Directory.GetFiles(_strPasta, "*(copia)*").Length == 0));
            }
            finally
            {
                // Ends the updater whether or not the assertion passed, then removes the uploaded
                // files from the shared FTP folder.
                objProcesso.Kill();
                objFTP.excluir(strRota + "PalestraFTP.exe");
                objFTP.excluir(strRota + "PalestraFTP.pdb");
            }
        }

        [Fact]
        public void EnderecoErradoMantemOProgramaAntigo()
        {
            Process objProcesso = iniciar("ftp://" + _objConfig.FTPServidor + "/nao-existe/PalestraFTP");
            try
            {
                string strErro = Path.Combine(_strPasta, "PalestraFTP", "erro");
                Assert.True(esperar(() => Directory.Exists(strErro) && Directory.GetFiles(strErro).Length > 0));
                Assert.Equal("exe antigo", ler("PalestraFTP.exe"));
                Assert.Equal("pdb antigo", ler("PalestraFTP.pdb"));
                Assert.Empty(Directory.GetFiles(_strPasta, "*(copia)*"));
            }
            finally
            {
                objProcesso.Kill();
            }
        }
    }
}
