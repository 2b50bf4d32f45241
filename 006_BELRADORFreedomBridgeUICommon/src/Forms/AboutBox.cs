/*
 * Fills three labels from the running program's assembly attributes when the form is built, then
 * titles the window after the product. With no entry assembly it falls back to the executing
 * assembly. With no product attribute the label shows the assembly name.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BELRADOR.FreedomBridge.UI.Common.Forms
{
    /// <summary>
    /// Shows the product name, version and copyright of the program that is running (the entry
    /// assembly).
    /// </summary>
    public class AboutBox : Form
    {
        private Label _lbProduct;
        private Label _lbVersion;
        private Label _lbCopyright;
        private Button _btnOK;

        public AboutBox()
        {
            InitializeComponent();

            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            var product = GetAttribute<AssemblyProductAttribute>(assembly);
            var copyright = GetAttribute<AssemblyCopyrightAttribute>(assembly);

            _lbProduct.Text = product != null ? product.Product : assembly.GetName().Name;
            _lbVersion.Text = "Version " + assembly.GetName().Version;
            _lbCopyright.Text = copyright != null ? copyright.Copyright : string.Empty;
            Text = "About " + _lbProduct.Text;
        }

        private static T GetAttribute<T>(Assembly assembly) where T : Attribute
        {
            // Returns null when the assembly has no attribute of type T; both callers check for
            // that.
            return (T)Attribute.GetCustomAttribute(assembly, typeof(T));
        }

        private void InitializeComponent()
        {
            _lbProduct = new Label();
            _lbVersion = new Label();
            _lbCopyright = new Label();
            _btnOK = new Button();
            SuspendLayout();

            _lbProduct.AutoSize = true;
            _lbProduct.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            _lbProduct.Location = new Point(12, 12);
            _lbProduct.Name = "_lbProduct";

            _lbVersion.AutoSize = true;
            _lbVersion.Location = new Point(12, 44);
            _lbVersion.Name = "_lbVersion";

            _lbCopyright.AutoSize = true;
            _lbCopyright.Location = new Point(12, 66);
            _lbCopyright.Name = "_lbCopyright";

            _btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnOK.DialogResult = DialogResult.OK;
            _btnOK.Location = new Point(237, 95);
            _btnOK.Name = "_btnOK";
            _btnOK.Size = new Size(75, 23);
            _btnOK.TabIndex = 0;
            _btnOK.Text = "OK";

            AcceptButton = _btnOK;
            CancelButton = _btnOK;
            ClientSize = new Size(324, 130);
            Controls.Add(_lbProduct);
            Controls.Add(_lbVersion);
            Controls.Add(_lbCopyright);
            Controls.Add(_btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
