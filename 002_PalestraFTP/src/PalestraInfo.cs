/// <summary>
/// Plain value holding a lecture's speaker, theme and availability status, copied on assignment.
/// </summary>
public struct PalestraInfo
{
    public string Expositor;
    public string Tema;
    public SituacaoPalestra Situacao;
}
