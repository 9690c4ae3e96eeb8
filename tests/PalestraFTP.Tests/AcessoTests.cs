/*
 * Logs in against the shared site with Site.entrar and checks what clsRemoto.inicializar reports
 * for good, wrong, empty, blocked and first-time credentials. It also checks that a config value
 * holding a colon comes back whole, and that clsBD raises ApplicationException when palestra.cfg
 * holds a wrong database password.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Xunit;

namespace PalestraFTP.Tests
{
    public class AcessoTests
    {
        [Fact]
        public void UsuarioDeExemploEntraComNomeEAcessoAoPrograma()
        {
            clsConfig objConfig = Site.entrar();

            Assert.Equal(SituacaoAcesso.Valido, (SituacaoAcesso)objConfig.UserSitu);
            Assert.Equal("Usuário de Exemplo", objConfig.UserNome);
            Assert.True(objConfig.AppAcesso);
        }

        [Fact]
        public void SenhaErradaBloqueadoENovoTemSuasSituacoes()
        {
            Site.entrar();
            clsRemoto objRemoto = new clsRemoto();

            // inicializar returns a config whose UserSitu is an int, so each result is cast to
            // SituacaoAcesso to compare with one enum value.
            Assert.Equal(SituacaoAcesso.Invalido, (SituacaoAcesso)objRemoto.inicializar("usuario@evbelio.org.br", "errada").UserSitu);
            Assert.Equal(SituacaoAcesso.Invalido, (SituacaoAcesso)objRemoto.inicializar("", "palestra").UserSitu);
            Assert.Equal(SituacaoAcesso.Bloqueado, (SituacaoAcesso)objRemoto.inicializar("bloqueado@evbelio.org.br", "palestra").UserSitu);
            Assert.Equal(SituacaoAcesso.Inicial, (SituacaoAcesso)objRemoto.inicializar("novo@evbelio.org.br", "trocar").UserSitu);
        }

        [Fact]
        public void ValorDaConfiguracaoComDoisPontosVemInteiro()
        {
            string strServidor = Site.entrar().FTPServidor + ":21";
            // The ServidorFTP line now reads host:21, so a second colon follows the key's own; the
            // assertion expects the whole value, port included.
            Site.mudarConfig("ServidorFTP", strServidor);

            Assert.Equal(strServidor, new clsRemoto().inicializar("usuario@evbelio.org.br", "palestra").FTPServidor);
        }

        [Fact]
        public void ProcedimentoSemConexaoComOBancoFalha()
        {
            Site.entrar();
            // The value is written Base64-encoded, so it is well formed and only the password it
            // holds is wrong.
            Site.mudarConfig("SenhaBD", Convert.ToBase64String(Encoding.UTF8.GetBytes("errada")));
            Dictionary<string, object> dicParam = new Dictionary<string, object> { { "p_email", "usuario@evbelio.org.br" } };

            Assert.Throws<ApplicationException>(() => new clsBD().executarSP("SP_Admin_UsuarioInfo", dicParam));
        }
    }
}
