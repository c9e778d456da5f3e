/// <summary>
/// クエストのソートオーダー
/// </summary>
public enum GP_QuestSortOrder {
	/// <summary>
	/// Zero is recently-updated-first, the order an unset value gets.
	/// </summary>
	SORT_ORDER_RECENTLY_UPDATED_FIRST			= 0,
	SORT_ORDER_ENDING_SOON_FIRST				= 1,
}
