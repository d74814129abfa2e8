/// <summary>
/// How an attribute bonus adds: flat points or a percentage (the code's spelling, PRECENT).
/// </summary>
public enum AdditionType
{
    POINT,
    PRECENT
}
