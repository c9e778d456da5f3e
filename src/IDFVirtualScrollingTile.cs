using UnityEngine;

/// <summary>
/// Interface used for MonoBehaviours that serve as virtualized scroll list items
/// </summary>
public interface IDFVirtualScrollingTile
{

	/// <summary>
	/// Gets or sets the index of the scroll list item that this tile is
	/// represending at the moment.
	/// </summary>
	int VirtualScrollItemIndex { get; set; }

	/// <summary>
	/// This method is invoked on the MonoBehaviours that implement this interface
	/// when the backing item data is attached to them. It should be used to set
	/// the values of controls and/or other components based on the data of the
	/// backing item.
	/// </summary>
	/// <param name="backingListItem">The data that this tile represents</param>
	void OnScrollPanelItemVirtualize( object backingListItem );

	/// <summary>
	/// Gets a reference to the dfPanel instance used by this tile
	/// </summary>
	dfPanel GetDfPanel();

}
