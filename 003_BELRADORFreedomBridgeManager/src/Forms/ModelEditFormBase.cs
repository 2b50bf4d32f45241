/*
 * Base dialog for editing a model, with registered required controls and an optional unique one.
 * Each text edit, or each selection change in a combo box, re-runs validation, which sets or
 * clears that control's ErrorProvider message. Validation also runs once on load, so empty
 * required fields are flagged before the user types. OK closes only when no registered control
 * holds an error. On a Cancel close, the model is compared with a clone taken when it was
 * assigned, and the user is asked before changes are discarded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Objects;
using System.ServiceModel;
using BELRADOR.FreedomBridge.Common;
using BELRADOR.FreedomBridge.Manager.Models;

namespace BELRADOR.FreedomBridge.Manager.Forms
{
    public class ModelEditFormBase : FormBase
    {
        private List<Control> _requiredControls = new List<Control>();
        /// <summary>
        /// Only this control receives the uniqueness check; a later RegisterUniqueControl call
        /// replaces it.
        /// </summary>
        private Control _uniqueControl;
        private ErrorProvider _errorProvider;
        private ModelBase _model;
        /// <summary>
        /// Clone of the model made when Model is assigned, used as the baseline for the
        /// unsaved-changes question.
        /// </summary>
        private ModelBase _originalModel;

        public ModelEditFormBase()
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
        /// Looks only at error text already set, so the answer is as current as the last validation
        /// of each control.
        /// </summary>
        public virtual bool IsValid { get { foreach (var ctrl in _requiredControls) { if (!String.IsNullOrEmpty(GetError(ctrl))) return false; } return true; } }

        /// <summary>
        /// Receives the unique control's text and returns false for a name already taken; left
        /// null, the check is skipped.
        /// </summary>
        public Func<string, bool> UniqueNameValidationFunc { get; set; }

        protected ModelBase Model
        {
            get { return _model; }
            set
            {
                _model = value;
                _originalModel = _model.Clone();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            // Runs after the base load, so controls must be registered before the form loads, for
            // example in a subclass constructor, to be flagged at startup.
            this.ValidateAll();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // The question appears only when the dialog is dismissed with Cancel and the model no
            // longer equals its snapshot; an OK close never asks.
            if ((DialogResult == DialogResult.Cancel) && (Model != null) && (_originalModel != null) && (!Model.Equals(_originalModel)))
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
            // The duplicate check prevents hooking the handlers twice, which would validate twice
            // per edit.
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
                // Removing the control from the list takes it out of IsValid, and clearing its
                // error hides the icon.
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
                // Empty text wins over the uniqueness test: for the unique control, "" shows the
                // required message, a taken name shows the unique message, and any other text
                // clears the error.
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
            // Because validation ran at load, an untouched empty required field already holds an
            // error and blocks closing here.
            if (!IsValid)
            {
                BELRADOR.FreedomBridge.UI.Common.Forms.MessageBoxEx.Show(this, BELRADOR.FreedomBridge.UI.Common.Strings.ThereAreSomeErrors, BELRADOR.FreedomBridge.UI.Common.Strings.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        protected void HandleException(Exception ex, String caption)
        {
            // FaultException<T> is a CommunicationException, so this test must come first or
            // service faults would be reported as server unavailable.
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
    }
}
