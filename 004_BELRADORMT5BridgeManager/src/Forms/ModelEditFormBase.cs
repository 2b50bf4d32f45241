using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common;
using BELRADOR.MT5Bridge.Manager.Models;
using BELRADOR.MT5Bridge.Manager.Properties;

namespace BELRADOR.MT5Bridge.Manager.Forms
{
	public class ModelEditFormBase : FormBase
	{
		private Control _uniqueControl;
		private ErrorProvider _errorProvider;
		private ErrorProvider _informationProvider;
		private List<Control> _requiredControls = new List<Control>();

		private ModelBase _model;
		private ModelBase _originalModel;

		public ModelEditFormBase()
		{
			// create the validation error providers
			_errorProvider = new ErrorProvider();
			((System.ComponentModel.ISupportInitialize)_errorProvider).BeginInit();
			_errorProvider.ContainerControl = this;

			_informationProvider = new ErrorProvider();
			((System.ComponentModel.ISupportInitialize)_informationProvider).BeginInit();
			_informationProvider.ContainerControl = this;
			// A second ErrorProvider is used for information so its icons and messages are kept
			// apart from the validation errors read by IsValid.
			_informationProvider.Icon = Resources.info; // we have to set the icon manually to show the info icon
			_informationProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;

			// set default properties
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
		}

		/// <summary>
		/// Gets a value indicating whether this form is valid.
		/// </summary>
		public virtual bool IsValid
		{
			get
			{
				foreach (Control control in _requiredControls)
				{
					// Validity is read from the error provider rather than recomputed, so it
					// reflects the last ValidateControl or SetError call; an error set by a
					// derived form on a registered control also blocks OK.
					if (!string.IsNullOrEmpty(GetError(control))) return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Gets or sets the function to check whether the unique name is valid.
		/// </summary>
		public Func<string, bool> UniqueNameValidationFunc { get; set; }

		/// <summary>
		/// The model on which can be perform the editing.
		/// </summary>
		protected ModelBase Model
		{
			get
			{
				return _model;
			}
			set
			{
				_model = value;
				// The snapshot is taken on every assignment, so changes are measured from the last
				// model set, not the first; a null value throws here because Clone is called on
				// it.
				_originalModel = _model.Clone();
			}
		}

		#region Override

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Validate on load so required fields that start empty show their icons before the
			// user types anything.
			ValidateAll();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);

			// Only a Cancel result is checked, so closing through OnOKClicked (result OK) never
			// asks; any other close path that leaves the result at Cancel asks whenever the model
			// differs from its snapshot, using the model's own Equals.
			if (DialogResult == System.Windows.Forms.DialogResult.Cancel &&
				Model != null && _originalModel != null && !Model.Equals(_originalModel))
			{
				if (MessageBoxEx.Show(this, Strings.ClosingQuestion, Strings.ClosingTitle, System.Windows.Forms.MessageBoxButtons.YesNo,
					System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
				{
					e.Cancel = true;
				}
			}
		}

		#endregion

		#region Protected

		protected void RegisterUniqueControl(Control uniqueControl)
		{
			_uniqueControl = uniqueControl;
		}

		/// <summary>
		/// Register the required controls to be validated.
		/// </summary>
		/// <param name="controls">A list of controls.</param>
		protected void RegisterRequiredControls(params Control[] controls)
		{
			if (controls != null)
			{
				foreach (Control control in controls)
				{
					RegisterRequiredControl(control);
				}
			}
		}

		/// <summary>
		/// Register a control to be validated.
		/// </summary>
		/// <param name="control">The control to be registered.</param>
		protected void RegisterRequiredControl(Control control)
		{
			// Duplicates are skipped so the handlers are attached once and each change validates
			// once.
			if (!_requiredControls.Contains(control))
			{
				if (control is ComboBox)
				{
					(control as ComboBox).SelectedIndexChanged += new EventHandler(control_SelectedIndexChanged);
				}

				control.TextChanged += new EventHandler(control_TextChanged);

				_requiredControls.Add(control);
			}
		}

		/// <summary>
		/// Unregister a validated control.
		/// </summary>
		/// <param name="control">The control to be removed.</param>
		protected void UnregisterRequiredControl(Control control)
		{
			if (_requiredControls.Contains(control))
			{
				if (control is ComboBox)
				{
					(control as ComboBox).SelectedIndexChanged -= new EventHandler(control_SelectedIndexChanged);
				}

				control.TextChanged -= new EventHandler(control_TextChanged);

				_requiredControls.Remove(control);
				// Clear the icon, otherwise a stale error would stay visible on a control that is
				// no longer checked.
				SetError(control, string.Empty);
			}
		}

		/// <summary>
		/// Validate all required controls.
		/// </summary>
		protected virtual void ValidateAll()
		{
			_requiredControls.ForEach((ctrl) =>
			{
				ValidateControl(ctrl);
			});
		}

		/// <summary>
		/// Validate a control.
		/// </summary>
		/// <param name="control">The control to be validated.</param>
		protected void ValidateControl(Control control)
		{
			if (control != null)
			{
				// A combo box can change selection without a text change event in every case,
				// which is why it is also hooked on SelectedIndexChanged; an empty Text counts as
				// missing, and the uniqueness check runs only once text is present.
				if (string.IsNullOrEmpty(control.Text))
				{
					SetError(control, Strings.RequiredValidationMessage);
					return;
				}

				// Only one control can be the unique one; registering another replaces it, and
				// with no validation function set any non-empty name passes.
				if (control == _uniqueControl && UniqueNameValidationFunc != null && !UniqueNameValidationFunc(control.Text))
				{
					SetError(control, Strings.UniqueValidationMessage);
					return;
				}

				SetError(control, string.Empty);
			}
		}

		/// <summary>
		/// Set an error message in the error provider.
		/// </summary>
		/// <param name="control">The control to which will be shown the error.</param>
		/// <param name="error">The error message.</param>
		protected void SetError(Control control, string error)
		{
			_errorProvider.SetError(control, error);
		}

		/// <summary>
		/// Get the error for the specified control in the error provider.
		/// </summary>
		/// <param name="control">The validated control.</param>
		/// <returns>The error for the control.</returns>
		protected string GetError(Control control)
		{
			return _errorProvider.GetError(control);
		}

		/// <summary>
		/// Gets the custom information for the specified control.
		/// </summary>
		/// <param name="control">The control for which to get the information.</param>
		/// <returns>The set information message.</returns>
		protected string GetInformation(Control control)
		{
			return _informationProvider.GetError(control);
		}

		/// <summary>
		/// Sets a custom information for the specified control.
		/// </summary>
		/// <param name="control">The control to which will be shown the information.</param>
		/// <param name="info">The information message.</param>
		protected void SetInformation(Control control, string info)
		{
			// Info icons sit on the left so they do not overlap error icons, which use the
			// provider's default placement.
			_informationProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
			_informationProvider.SetError(control, info);
		}

		/// <summary>
		/// Called when OK is clicked and form is valid.
		/// </summary>
		protected void OnOKClicked()
		{
			// The dialog stays open on errors; only a valid form sets OK and closes.
			if (!IsValid)
			{
				MessageBoxEx.Show(this, Strings.ThereAreSomeErrors, Strings.ErrorTitle, MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return;
			}

			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void HandleException(Exception ex, string caption)
		{
			// Service faults carry a readable message in the detail; other communication failures
			// mean the server could not be reached.
			if (ex is System.ServiceModel.FaultException<ServiceFaultInfo>)
			{
				var fault = (System.ServiceModel.FaultException<ServiceFaultInfo>)ex;
				MessageBoxEx.Show(this, fault.Detail.Message, caption, MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			else if (ex is System.ServiceModel.CommunicationException)
			{
				MessageBoxEx.Show(this, Strings.ServerNotAvailable, caption,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				MessageBoxEx.Show(this, ex.Message, caption,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Call an action with exceptions handling.
		/// </summary>
		/// <param name="action">The action.</param>
		/// <param name="caption">The caption for the displayed message box.</param>
		protected void CallWithExceptinsHandling(Action action, string caption)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				HandleException(ex, caption);
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Handle the event sent from the controls.
		/// </summary>
		/// <param name="sender">The control that sent the event.</param>
		/// <param name="e">The event arguments.</param>
		private void control_SelectedIndexChanged(object sender, EventArgs e)
		{
			ValidateControl(sender as Control);
		}

		/// <summary>
		/// Handle the even sent from the controls.
		/// </summary>
		/// <param name="sender">The control that sent the event.</param>
		/// <param name="e">The event arguments.</param>
		private void control_TextChanged(object sender, EventArgs e)
		{
			ValidateControl(sender as Control);
		}

		#endregion
	}
}
