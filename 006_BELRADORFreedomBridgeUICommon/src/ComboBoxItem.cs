namespace BELRADOR.FreedomBridge.UI.Common
{
    /// <summary>
    /// An entry of a combo box bound with ValueMember "Value" and DisplayMember "Description". A
    /// null Value stands for an entry such as "All" that sets no filter.
    /// </summary>
    public class ComboBoxItem<T> where T : struct
    {
        public T? Value { get; set; }

        public string Description { get; set; }
    }
}
