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

            Assert.Equal(SituacaoAcesso.Invalido, (SituacaoAcesso)objRemoto.inicializar("usuario@evbelio.org.br", "errada").UserSitu);
            Assert.Equal(SituacaoAcesso.Invalido, (SituacaoAcesso)objRemoto.inicializar("", "palestra").UserSitu);
            Assert.Equal(SituacaoAcesso.Bloqueado, (SituacaoAcesso)objRemoto.inicializar("bloqueado@evbelio.org.br", "palestra").UserSitu);
            Assert.Equal(SituacaoAcesso.Inicial, (SituacaoAcesso)objRemoto.inicializar("novo@evbelio.org.br", "trocar").UserSitu);
        }
    }
}
