/// <summary>
/// AdMobのバナーサイズ
/// </summary>
public enum GADBannerSize {
    /// <summary>
    /// Numbering starts at 1, so zero names no banner size.
    /// </summary>
    BANNER                = 1,            // 320x50 Standard Banner
    SMART_BANNER        = 2,            // Screen width x 32|50|90 Smart Banner
    FULL_BANNER            = 3,            // 468x60 Full-Size Banner
    LEADERBOARD            = 4,            // 728x90 Leaderboard
    MEDIUM_RECTANGLE    = 5,            // 300x250 Medium Rectangle
};
