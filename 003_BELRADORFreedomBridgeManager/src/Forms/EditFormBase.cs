/*
 * Base dialog for editing an object that tracks required input controls, shows their errors
 * through an ErrorProvider, and asks before discarding changes. Subclasses register required
 * controls and optionally one unique control. Each text edit, or each selection change in a combo
 * box, re-runs ValidateControl for that control, which sets or clears its error text. IsValid
 * reads that text back, and OnOKClicked closes with OK only when no error remains. Assigning
 * Object stores a clone, which OnFormClosing compares against on a Cancel close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Objects;
using System.ServiceModel;
using BELRADOR.FreedomBridge.Common;

namespace BELRADOR.FreedomBridge.Manager.Forms
{
    public class EditFormBase : FormBase
    {
        /// <summary>
        /// Controls checked by IsValid and ValidateAll, in registration order; each appears once
        /// because RegisterRequiredControl skips duplicates.
        /// </summary>
        private List<Control> _requiredControls = new List<Control>();
        /// <summary>
        /// At most one control gets the uniqueness check; registering another replaces it.
        /// </summary>
        private Control _uniqueControl;
        private ErrorProvider _errorProvider;
        private ObjectBase _object;
        /// <summary>
        /// Clone taken whenever Object is assigned; later edits to Object leave it untouched, so
        /// OnFormClosing can detect changes.
        /// </summary>
        private ObjectBase _originalObject;

        public EditFormBase()
        {
            _errorProvider = new ErrorProvider();
            ((System.ComponentModel.ISupportInitialize)_errorProvider).BeginInit();
            _errorProvider.ContainerControl = this;

            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        /// <summary>
        /// Reads back the error text left by each control's last validation instead of validating
        /// again; a control never validated has no error text and so counts as valid.
        /// </summary>
        public virtual bool IsValid { get { foreach(var ctrl in _requiredControls) { if(!String.IsNullOrEmpty(GetError(ctrl))) return false; } return true; } }

        /// <summary>
        /// Given the unique control's text, returns false when the name is taken; when null,
        /// uniqueness is not checked.
        /// </summary>
        public Func<string, bool> UniqueNameValidationFunc { get; set; }

        protected ObjectBase Object { 
            get { return _object; } 
            set 
            { 
                _object = value;
                _originalObject = _object.Clone();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            
            // Only a Cancel result triggers the question, so a close after OnOKClicked has set OK
            // passes straight through.
            if ((DialogResult == DialogResult.Cancel) && (Object != null) && (_originalObject != null) && (!Object.Equals(_originalObject)))
            {
                if (BELRADOR.FreedomBridge.UI.Common.Forms.MessageBoxEx.Show(this, BELRADOR.FreedomBridge.UI.Common.Strings.ClosingQuestion, BELRADOR.FreedomBridge.UI.Common.Strings.ClosingTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        protected void RegisterUniqueControl(Control uniqueControl)
        {
            _uniqueControl = uniqueControl;
        }

        protected void RegisterRequiredControls(params Control[] controls)
        {
            if (controls != null)
            {
                foreach (var ctrl in controls)
                {
                    RegisterRequiredControl(ctrl);
                }
            }
        }

        protected void RegisterRequiredControl(Control control)
        {
            // The duplicate check keeps each handler hooked once; a second hookup would validate
            // twice per change.
            if (!_requiredControls.Contains(control))
            {
                if (control is ComboBox)
                {
                    ((ComboBox)control).SelectedIndexChanged += control_SelectedIndexChanged;
                }
                control.TextChanged += control_TextChanged;
                _requiredControls.Add(control);
            }
        }

        protected void UnregisterRequiredControl(Control control)
        {
            if (_requiredControls.Contains(control))
            {
                control.TextChanged -= control_TextChanged;
                _requiredControls.Remove(control);
                // Clearing the error hides the icon, and the control no longer affects IsValid
                // because it has left the list.
                SetError(control, String.Empty);
            }
        }

        protected virtual void ValidateAll()
        {
            _requiredControls.ForEach(ctrl => { ValidateControl(ctrl); });
        }

        protected void ValidateControl(Control control)
        {
            if (control != null)
            {
                // Checks run in order and the first match wins: empty text always gets the
                // required message; the unique control holding "Main" with the function returning
                // false gets the unique message; any other text clears the error.
                if (String.IsNullOrEmpty(control.Text))
                {
                    SetError(control, BELRADOR.FreedomBridge.UI.Common.Strings.RequiredValidationMessage);
                }
                else if ((control == _uniqueControl) && (UniqueNameValidationFunc != null) && !UniqueNameValidationFunc(control.Text))
                {
                    SetError(control, BELRADOR.FreedomBridge.UI.Common.Strings.UniqueValidationMessage);
                }
                else
                {
                    SetError(control, String.Empty);
                }
            }
        }

        protected void SetError(Control control, String error)
        {
            _errorProvider.SetError(control, error);
        }

        protected String GetError(Control control)
        {
            return _errorProvider.GetError(control);
        }

        protected void OnOKClicked()
        {
            if (!IsValid)
            {
                // IsValid sees only stored errors, so fields that were never validated do not
                // block closing here unless ValidateAll ran first.
                BELRADOR.FreedomBridge.UI.Common.Forms.MessageBoxEx.Show(this, BELRADOR.FreedomBridge.UI.Common.Strings.ThereAreSomeErrors, BELRADOR.FreedomBridge.UI.Common.Strings.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        protected void HandleException(Exception ex, String caption)
        {
            // The typed fault test must come before the CommunicationException test, because
            // FaultException<T> derives from it and would otherwise be reported as server
            // unavailable.
            if (ex is FaultException<ServiceFaultInfo>)
            {
                FaultException<ServiceFaultInfo> fault = (FaultException<ServiceFaultInfo>)ex;
                BELRADOR.FreedomBridge.UI.Common.Forms.MessageBoxEx.Show(this, fault.Detail.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (ex is CommunicationException)
            {
                BELRADOR.FreedomBridge.UI.Common.Forms.MessageBoxEx.Show(this, BELRADOR.FreedomBridge.UI.Common.Strings.ServerNotAvailable, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                BELRADOR.FreedomBridge.UI.Common.Forms.MessageBoxEx.Show(this, ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void control_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateControl(sender as Control);
        }

        void control_TextChanged(object sender, EventArgs e)
        {
            ValidateControl(sender as Control);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EditFormBase
            // 
            this.ClientSize = new System.Drawing.Size(470, 265);
            this.Name = "EditFormBase";
            this.ResumeLayout(false);
        }
    }
}
