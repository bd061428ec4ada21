/// <summary>
/// The level and the character that the menus leave for gameplay.
/// </summary>
public static class UserPrefs
{
    public static int currentLevel;
    public static int playerID;
}
