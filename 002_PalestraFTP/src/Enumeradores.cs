/// <summary>
/// Status codes for access, history records, lecture availability, transmission and users; most are
/// stored as short, while SituacaoTransmissao uses int and runs from Pendente 0 to Sucesso 3.
/// </summary>
public enum SituacaoAcesso : short
{
    Inicial = 1,
    Valido = 2,
    Bloqueado = 3,
    Invalido = 4
}

public enum SituacaoHistorico : short
{
    EmProcesso = 0,
    Sucesso = 1,
    Falhou = 2
}

public enum SituacaoPalestra : short
{
    DataInferior = 1,
    NaoExiste = 2,
    JaExsite = 3,
    Disponivel = 4
}

public enum SituacaoTransmissao
{
    Pendente = 0,
    EmProcesso = 1,
    Falhou = 2,
    Sucesso = 3
}

public enum SituacaoUsuario : short
{
    AlterarSenha = 1,
    Ativo = 2,
    Inativo = 3
}
