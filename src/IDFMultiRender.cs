using UnityEngine;

/// <summary>
/// Interface for plugin components that can render multiple RenderData items 
/// </summary>
public interface IDFMultiRender
{
	/// <summary>
	/// Called when the plugin component should generate RenderData
	/// items for rendering
	/// </summary>
	/// <returns>A list of RenderData objects containing vertex information</returns>
    dfList<dfRenderData> RenderMultiple();

}
