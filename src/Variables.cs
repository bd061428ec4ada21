public static class Variables
{
    public static bool canPlayerBecomeChild = true;
}
