/*
 * Holds the settings of one key step: four strings that start empty and a checked flag whose start
 * comes from a NumericLiterals lookup. As with the click step, only the Checked setter calls
 * OnPropertyChanged, and the string setters store what they are given without checks.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;

namespace App
{
	public sealed class KeyStep : IClipboardHost
	{
		private bool _checked;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _keysetname;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _keyPress;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _delayTimeSet;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _keyCode;

		public KeyStep()
		{
			// Any nonzero lookup result makes the step start checked.
			this._checked = NumericLiterals.GetInt32(3704) != 0;
			this._keysetname = string.Empty;
			this._keyPress = string.Empty;
			this._delayTimeSet = string.Empty;
			this._keyCode = string.Empty;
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
				// Writing the field first lets any handler read the new value.
				this.OnPropertyChanged(ResourceStrings.GetString(9866));
			}
		}

		public string Keysetname
		{
			get => this._keysetname;
			set => this._keysetname = value;
		}

		public string KeyPress
		{
			get => this._keyPress;
			set => this._keyPress = value;
		}

		public string DelayTimeSet
		{
			get => this._delayTimeSet;
			set => this._delayTimeSet = value;
		}

		public string KeyCode
		{
			get => this._keyCode;
			set => this._keyCode = value;
		}
	}
}
