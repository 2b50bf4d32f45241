using System;
using System.Windows.Forms;

namespace BELRADOR.FreedomBridge.UI.Common.Controls
{
    /// <summary>
    /// A NumericUpDown whose Value is rounded to the shown DecimalPlaces, so a bound property gets
    /// the number the user sees.
    /// </summary>
    public class RoundedNumericUpDown : NumericUpDown
    {
        protected override void OnValueChanged(EventArgs e)
        {
            var rounded = Math.Round(Value, DecimalPlaces);
            if (rounded != Value)
            {
                // Setting the rounded value raises this event again, with nothing left to round.
                Value = rounded;
                return;
            }

            base.OnValueChanged(e);
        }
    }
}
