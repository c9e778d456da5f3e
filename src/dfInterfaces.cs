using UnityEngine;

/// <summary>
/// Can be implemented by classes that adapt third-party input
/// libraries to the dfInputManager class
/// </summary>
public interface IInputAdapter
{
    /// <summary>
    /// Signatures mirror UnityEngine.Input, so an adapter can forward each call to its own library.
    /// </summary>
    bool GetKeyDown( KeyCode key );
    bool GetKeyUp( KeyCode key );

    float GetAxis( string axisName );

    Vector2 GetMousePosition();
    bool GetMouseButton( int button );
    bool GetMouseButtonDown( int button );
    bool GetMouseButtonUp( int button );
}

/// <summary>
/// Implemented by components that can be bound to data
/// </summary>
public interface IDataBindingComponent
{
    /// <summary>
    /// Reports whether Bind has run without a later Unbind.
    /// </summary>
    bool IsBound { get; }

    void Bind();
    void Unbind();
}

/// <summary>
/// Implemented by objects that can be returned to a pool
/// </summary>
public interface IPoolable
{
    /// <summary>
    /// Hands the object back to its pool.
    /// </summary>
    void Release();
}

/// <summary>
/// Implemented by controls that render text
/// </summary>
public interface IRendersText
{
    void UpdateFontInfo();
}
