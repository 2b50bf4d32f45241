namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Shows a value in an edit form's control and writes only the user's later changes back, so
	/// an untouched object stays equal to its snapshot and a multi-edit keeps each object's own
	/// values. (Mono's data bindings write every shown value back when the form loads.)
	/// </summary>
	internal static class ControlBinding
	{
		internal static void Bind(TextBox box, string value, Action<string> set)
		{
			box.Text = value ?? string.Empty;
			box.TextChanged += (s, e) => set(box.Text);
		}

		internal static void Bind(CheckBox box, bool value, Action<bool> set)
		{
			box.Checked = value;
			box.CheckedChanged += (s, e) => set(box.Checked);
		}

		internal static void Bind(NumericUpDown box, double value, Action<double> set)
		{
			box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, (decimal)value));
			box.ValueChanged += (s, e) => set((double)box.Value);
		}

		/// <summary>
		/// The items are ComboBoxItem&lt;T&gt;; the one holding the value is selected.
		/// </summary>
		internal static void Bind<T>(ComboBox box, T? value, Action<T?> set) where T : struct
		{
			box.DisplayMember = "Description";
			foreach (ComboBoxItem<T> item in box.Items)
			{
				if (Equals(item.Value, value))
				{
					box.SelectedItem = item;
				}
			}

			box.SelectedIndexChanged += (s, e) =>
			{
				var item = box.SelectedItem as ComboBoxItem<T>;
				if (item != null)
				{
					set(item.Value);
				}
			};
		}
	}
}
