/// <summary>
/// Compile-time string constants name achievement and leaderboard identifiers; const values are
/// copied into each assembly that uses them, so changing one means recompiling the callers.
/// </summary>
public static class GPGSIds
{
    public const string achievement_4 = "ACHIEVEMENT_4_ID";
    public const string achievement_5 = "ACHIEVEMENT_5_ID";
    public const string leaderboard_niceleaderboard = "LEADERBOARD_NICELEADERBOARD_ID";
    public const string achievement_test_achivement = "ACHIEVEMENT_TEST_ID";
    public const string achievement_incremental_achivement = "ACHIEVEMENT_INCREMENTAL_ID";
    public const string achievement_3 = "ACHIEVEMENT_3_ID";
}
