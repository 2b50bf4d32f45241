namespace BELRADOR.FreedomBridge.UI.Common.Enums
{
    /// <summary>
    /// The mode in which a view opens its edit form. The callers spell each mode several ways, so
    /// the names of one mode are aliases with the same value.
    /// </summary>
    public enum ShowEditFormMode
    {
        Add = 0,
        AddNew = Add,
        AddMode = Add,
        New = Add,
        Create = Add,
        Edit = 1,
        EditMode = Edit,
        Update = Edit,
        Copy = 2,
        CopyCurrent = Copy
    }
}
