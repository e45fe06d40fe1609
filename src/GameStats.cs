/// <summary>
/// Saved progress. Values are the strings "True" and "False", which MenuButtons and MapScreen compare
/// exactly. Level 1 is never locked, so it has no flag.
/// </summary>
[System.Serializable]
public class GameStats
{
    public string IsSoundOn = "True";
    public string IsLevel2locked = "True";
    public string IsLevel3locked = "True";
    public string IsLevel4locked = "True";
    public string IsLevel5locked = "True";
    public string IsLevel6locked = "True";
}
