/// <summary>
/// Holds one shared string constant, a row of dashes used as a divider.
/// </summary>
public class Constants
{
    public const string ComboDivider = "-------------"; 
}
