using UnityEngine;

/// <summary>
/// Indicates the supported clipping methods for dfControls
/// </summary>
public enum dfClippingMethod : int
{
	/// <summary>
	/// Clipping is performed by changing the geometry data on a control
	/// when the control does not fit within the defined boundaries
	/// </summary>
	Software,

	/// <summary>
	/// Clipping is performed automatically by the shader, removing a burden
	/// from the CPU but also adding a texture sample to the fragment calculation
	/// </summary>
	Shader
}
