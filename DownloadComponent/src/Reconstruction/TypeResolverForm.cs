using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Subtype = MelriVel.CommunicationObjectController.Subtype;

namespace DownloadComponent.Reconstruction
{
	/// <summary>
	/// Asks the user for the subtype of a communication object whose type the read image leaves
	/// ambiguous. OK resolves this object and asks for the next; "use defaults" leaves this and all
	/// further objects at their default. With a timeout the dialog closes by itself after
	/// s_timeoutSeconds and the defaults are used.
	/// </summary>
	public class TypeResolverForm : System.Windows.Forms.Form
	{
		private static ResourceManager s_resources = new ResourceManager(typeof(TypeResolverForm));
		private const int s_timeoutSeconds = 15;
		private const int s_margin = 12;
		private const int s_labelWidth = 110;
		private const int s_controlWidth = 200;
		private const int s_rowHeight = 28;

		private Label _objectLabel = new Label();
		private Label _typeInfo = new Label();
		private ComboBox _subtypeCombo = new ComboBox();
		private Label _timeoutLabel = new Label();
		private Button btnOK = new Button();
		private Button btnDefaults = new Button();
		private Timer _timer = new Timer();

		private UnresolvedTypeInfo _resolveThis;
		private ResolveResults _returnResult = ResolveResults.UseDefaults;
		private int _secondsLeft = s_timeoutSeconds;

		public TypeResolverForm()
		{
			SuspendLayout();
			Text = s_resources.GetString("$this.Text");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;

			int width = 2 * s_margin + s_labelWidth + s_controlWidth;
			int y = s_margin;
			_objectLabel.Location = new Point(s_margin, y);
			_objectLabel.Size = new Size(width - 2 * s_margin, 20);
			y += s_rowHeight;
			AddRow("_typeLabel.Text", _typeInfo, ref y);
			AddRow("_subtypeLabel.Text", _subtypeCombo, ref y);
			_subtypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			_timeoutLabel.Location = new Point(s_margin, y);
			_timeoutLabel.Size = new Size(width - 2 * s_margin, 20);
			y += s_rowHeight;

			btnOK.Text = s_resources.GetString("btnOK.Text");
			btnOK.DialogResult = DialogResult.OK;
			btnDefaults.Text = s_resources.GetString("btnDefaults.Text");
			btnDefaults.DialogResult = DialogResult.Cancel;
			btnDefaults.Width = 120;
			btnDefaults.Location = new Point(width - s_margin - btnDefaults.Width, y);
			btnOK.Location = new Point(btnDefaults.Left - 8 - btnOK.Width, y);
			Controls.AddRange(new Control[] { _objectLabel, _timeoutLabel, btnOK, btnDefaults });
			AcceptButton = btnOK;
			CancelButton = btnDefaults;
			ClientSize = new Size(width, y + btnOK.Height + s_margin);
			ResumeLayout(false);

			btnOK.Click += new EventHandler(OnBtnOK);
			btnDefaults.Click += new EventHandler(OnBtnDefaults);
			_timer.Interval = 1000;
			_timer.Tick += new EventHandler(OnTimerTick);
		}

		/// <summary>The object to ask about: its number, type and the subtypes it may have.</summary>
		public UnresolvedTypeInfo ResolveThis
		{
			set
			{
				_resolveThis = value;
				_objectLabel.Text = string.Format(s_resources.GetString("_objectLabel.Text"), value.ObjectIndex);
				_typeInfo.Text = UnresolvedTypeInfo.GetRepresentationalName(value.CurrentType);
				_subtypeCombo.Items.Clear();
				Subtype[] subtypes = value.ValidSubtypes;
				if (subtypes == null)
				{
					subtypes = new Subtype[] { value.Default };
				}
				foreach (Subtype subtype in subtypes)
				{
					_subtypeCombo.Items.Add(new SubtypeItem(subtype));
					if (subtype == value.Default)
					{
						_subtypeCombo.SelectedIndex = _subtypeCombo.Items.Count - 1;
					}
				}
				if (_subtypeCombo.SelectedIndex < 0 && _subtypeCombo.Items.Count > 0)
				{
					_subtypeCombo.SelectedIndex = 0;
				}
			}
		}

		/// <summary>With a timeout the dialog counts down and then uses the defaults.</summary>
		public bool UseTimeout
		{
			set
			{
				_timeoutLabel.Visible = value;
				if (value)
				{
					_secondsLeft = s_timeoutSeconds;
					UpdateTimeoutText();
					_timer.Start();
				}
				else
				{
					_timer.Stop();
				}
			}
		}

		/// <summary>GiveNext after OK, UseDefaults after "use defaults", a timeout or closing the dialog.</summary>
		public ResolveResults ReturnResult
		{
			get { return _returnResult; }
		}

		private void UpdateTimeoutText()
		{
			_timeoutLabel.Text = string.Format(s_resources.GetString("_timeoutLabel.Text"), _secondsLeft);
		}

		private void OnTimerTick(object sender, EventArgs e)
		{
			_secondsLeft--;
			UpdateTimeoutText();
			if (_secondsLeft <= 0)
			{
				_timer.Stop();
				_returnResult = ResolveResults.UseDefaults;
				DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>Any click stops the countdown: the user is there to answer.</summary>
		private void OnBtnOK(object sender, EventArgs e)
		{
			_timer.Stop();
			SubtypeItem item = _subtypeCombo.SelectedItem as SubtypeItem;
			if (item != null)
			{
				_resolveThis.Resolve(item.Subtype);
			}
			_returnResult = ResolveResults.GiveNext;
		}

		private void OnBtnDefaults(object sender, EventArgs e)
		{
			_timer.Stop();
			_returnResult = ResolveResults.UseDefaults;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_timer.Dispose();
			}
			base.Dispose(disposing);
		}

		private void AddRow(string labelKey, Control control, ref int y)
		{
			Label label = new Label();
			label.Text = s_resources.GetString(labelKey);
			label.Location = new Point(s_margin, y + 3);
			label.Size = new Size(s_labelWidth, 20);
			control.Location = new Point(s_margin + s_labelWidth, y);
			control.Width = s_controlWidth;
			Controls.Add(label);
			Controls.Add(control);
			y += s_rowHeight;
		}

		/// <summary>A subtype shown under its representational name.</summary>
		private class SubtypeItem
		{
			public readonly Subtype Subtype;

			public SubtypeItem(Subtype subtype)
			{
				Subtype = subtype;
			}

			public override string ToString()
			{
				return UnresolvedTypeInfo.GetRepresentationalName(Subtype);
			}
		}
	}
}
