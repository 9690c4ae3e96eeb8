/// <summary>
/// Column identifiers for lecture rows; each member's value is its zero-based position, from Envio
/// at 0 to Transmissao at 7.
/// </summary>
public enum Colunas
{
    Envio,
    Arquivo,
    Data,
    Expositor,
    Tema,
    SituPalestraTxt,
    SituPalestraNum,
    Transmissao
}
