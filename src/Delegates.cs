/// <summary>
/// Callback signatures: a variadic handler returning an object, and a read-success callback.
/// </summary>
public delegate object MyEventHandler(params object[] objs);

public delegate void OnReadSuccess(object dic);
