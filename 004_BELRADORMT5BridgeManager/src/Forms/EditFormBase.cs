/*
 * Base dialog for edit forms: it tracks required controls, marks empty or non-unique text with
 * error icons, and keeps a working object plus a cloned snapshot. Validation runs once on load and
 * again on each text or selection change of a registered control. OK closes with DialogResult.OK
 * only when no required control shows an error. Cancelling after the object differs from its
 * snapshot asks for confirmation first. Derived forms register controls, assign Object, and wrap
 * service calls in CallWithExceptinsHandling so failures appear as message boxes.
 */
namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.ServiceModel;

	using Properties;
	
	using BELRADOR.FixGateway.FixBridge.Common;
	using BELRADOR.FixGateway.FixBridge.Common.Objects;

	public class EditFormBase : FormBase
	{
		/// <summary>
		/// Only this control is also checked with UniqueNameValidationFunc; the other required
		/// controls are only checked for non-empty text.
		/// </summary>
		private Control							_uniqueControl;
		private ErrorProvider					_errorProvider;
		/// <summary>
		/// A second provider with the info icon and no blinking, so hints show apart from
		/// validation errors.
		/// </summary>
		private ErrorProvider					_informationProvider;
		private readonly List<Control>			_requiredControls = new List<Control>();
		private ObjectBase						_object;
		private ObjectBase						_originalObject;

		public EditFormBase()
		{
			_errorProvider							= new ErrorProvider();
			((ISupportInitialize)_errorProvider).BeginInit();
			_errorProvider.ContainerControl			= this;
			
			_informationProvider					= new ErrorProvider();
			((ISupportInitialize)_informationProvider).BeginInit();
			_informationProvider.ContainerControl	= this;
			_informationProvider.Icon				= Resources.info;
			_informationProvider.BlinkStyle			= ErrorBlinkStyle.NeverBlink;
			
			StartPosition							= FormStartPosition.CenterParent;
			FormBorderStyle							= FormBorderStyle.FixedDialog;

			ShowInTaskbar							= false;
			MinimizeBox								= false;
			MaximizeBox								= false;
		}

		/// <summary>
		/// Reads the error strings already set and does not revalidate, so it relies on ValidateAll
		/// or the change handlers having run; unregistered controls are ignored.
		/// </summary>
		public virtual bool IsValid
		{
			get
			{
				foreach (Control ctrl in _requiredControls)
					if (!string.IsNullOrEmpty(GetError(ctrl))) return false;
				return true;
			}
		}

		/// <summary>
		/// Gets the candidate text and returns false when the name is taken; when null, uniqueness
		/// is not checked.
		/// </summary>
		public Func<string, bool>	UniqueNameValidationFunc	{ get; set; }

		protected ObjectBase		Object
		{
			get { return _object; }
			set
			{
				_object = value;
				// The snapshot is taken at assignment, so any edit made to Object afterwards
				// counts as a change on cancel.
				_originalObject = _object.Clone();
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			ValidateAll();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);

			// Answering No cancels the close and keeps the dialog open with its edits.
			if (DialogResult == DialogResult.Cancel && Object != null && _originalObject != null && !Object.Equals(_originalObject))
			{
				if (MessageBoxEx.Show(this, Strings.ClosingQuestion, Strings.ClosingTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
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
				foreach (Control ctrl in controls)
				{
					RegisterRequiredControl(ctrl);
				}
			}
		}

		protected void RegisterRequiredControl(Control control)
		{
			// The Contains check keeps a control from being subscribed twice, which would validate
			// it twice per event.
			if (!_requiredControls.Contains(control))
			{
				if (control is ComboBox)
				{
					((ComboBox) control).SelectedIndexChanged += control_SelectedIndexChanged;
				}
				control.TextChanged += control_TextChanged;

				_requiredControls.Add(control);
			}
		}

		protected void UnregisterRequiredControl(Control control)
		{
			if (_requiredControls.Contains(control))
			{
				if (control is ComboBox)
				{
					((ComboBox) control).SelectedIndexChanged -= control_SelectedIndexChanged;
				}
				control.TextChanged -= control_TextChanged;

				_requiredControls.Remove(control);
				// Clears the icon so a control no longer required does not keep a stale error.
				SetError(control, string.Empty);
			}
		}

		protected virtual void ValidateAll()
		{
			_requiredControls.ForEach(ctrl => ValidateControl(ctrl));
		}

		protected void ValidateControl(Control control)
		{
			if (control != null)
			{
				// Empty text wins: an empty unique control shows the required message, and the
				// uniqueness delegate is only called on non-empty text.
				if (string.IsNullOrEmpty(control.Text))
				{
					SetError(control, Strings.RequiredValidationMessage);
				}
				else if (control == _uniqueControl && UniqueNameValidationFunc != null && !UniqueNameValidationFunc(control.Text))
				{
					SetError(control, Strings.UniqueValidationMessage);
				}
				else
				{
					SetError(control, string.Empty);
				}
			}
		}

		protected void SetError(Control control, string error)
		{
			_errorProvider.SetError(control, error);
		}

		protected string GetError(Control control)
		{
			return _errorProvider.GetError(control);
		}

		protected string GetInformation(Control control)
		{
			return _informationProvider.GetError(control);
		}

		protected void SetInformation(Control control, string info)
		{
			// The left alignment keeps this icon apart from an error icon, which defaults to the
			// right side.
			_informationProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
			_informationProvider.SetError(control, info);
		}

		protected void OnOKClicked()
		{
			if (!IsValid)
			{
				// The form stays open so the user can correct the marked controls.
				MessageBoxEx.Show(this, Strings.ThereAreSomeErrors, Strings.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				DialogResult		= DialogResult.OK;
				Close();
			}
		}

		private void HandleException(Exception ex, string caption)
		{
			// The fault check must come first because FaultException derives from
			// CommunicationException, whose branch would otherwise hide the server's detail
			// message.
			if (ex is FaultException<ServiceFaultInfo>)
			{
				var serviceFault = (FaultException<ServiceFaultInfo>) ex;
				MessageBoxEx.Show(this, serviceFault.Detail.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (ex is CommunicationException)
			{
				MessageBoxEx.Show(this, Strings.ServerNotAvailable, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				MessageBoxEx.Show(this, ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Every exception is caught and shown, so the caller cannot tell a failed action from a
		/// completed one.
		/// </summary>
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

		private void control_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A sender that is not a Control becomes null, which ValidateControl ignores.
			ValidateControl(sender as Control);
		}

		private void control_TextChanged(object sender, EventArgs e)
		{
			ValidateControl(sender as Control);
		}

		private void InitializeComponent()
		{
            this.SuspendLayout();
            // EditFormBase
            this.ClientSize = new System.Drawing.Size(470, 265);
            this.Name = "EditFormBase";
            this.ResumeLayout(false);

		}
	}
}
