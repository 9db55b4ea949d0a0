/*
 * Holds the settings of one click step as read-write properties: three integers, three strings and
 * a checked flag. The constructor sets the string fields to empty and takes the integer fields and
 * the flag from NumericLiterals lookups. Only the Checked setter does more than store its value,
 * since it also calls OnPropertyChanged, so changes to any other property raise no notice.
 */
using System;
using System.Diagnostics;

namespace App
{
	public sealed class ClickStep : IClipboardHost
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _index;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _orderIdxs;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _clickCode;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _inputXtox;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _inputYtoy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _keyname;

		private bool _checked;

		public ClickStep()
		{
			this._index = NumericLiterals.GetInt32(3708);
			this._orderIdxs = NumericLiterals.GetInt32(3712);
			this._clickCode = NumericLiterals.GetInt32(3716);
			this._inputXtox = string.Empty;
			this._inputYtoy = string.Empty;
			this._keyname = string.Empty;
			// The flag starts true exactly when the looked-up integer is nonzero.
			this._checked = NumericLiterals.GetInt32(3720) != 0;
		}

		public int Index
		{
			get => this._index;
			set => this._index = value;
		}

		public int OrderIdxs
		{
			get => this._orderIdxs;
			set => this._orderIdxs = value;
		}

		public int ClickCode
		{
			get => this._clickCode;
			set => this._clickCode = value;
		}

		public string InputXtox
		{
			get => this._inputXtox;
			set => this._inputXtox = value;
		}

		public string InputYtoy
		{
			get => this._inputYtoy;
			set => this._inputYtoy = value;
		}

		public string Keyname
		{
			get => this._keyname;
			set => this._keyname = value;
		}

		public bool Checked
		{
			get
			{
				return this._checked;
			}
			set
			{
				this._checked = value;
				// The field is written before the notification, so a handler that reads Checked
				// during it sees the new value.
				this.OnPropertyChanged(ResourceStrings.GetString(9866));
			}
		}
	}
}
