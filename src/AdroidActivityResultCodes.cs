/// <summary>
/// 標準アクティビティなどのエラーコード
/// </summary>
public enum AdroidActivityResultCodes {
    /// <summary>
    /// Success is -1, cancel is 0, and custom codes begin at 1.
    /// </summary>
    RESULT_OK                    = -1,
    RESULT_CANCELED                =  0,
    RESULT_FIRST_USER            =  1,
};
