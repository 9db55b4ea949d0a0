/*
 * Holds one recorded input as six string properties that store and return values without checks,
 * parsing or change notices. It declares no constructor, so field initializers alone set the
 * starting state, and unlike the two step classes it implements no interface.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace App
{
	public sealed class RecordedInput
	{
		/// <summary>
		/// The initializers make every property read as empty rather than null until a setter
		/// stores another value, and a setter may still store null.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _recordXLocation = string.Empty;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _recordYLocation = string.Empty;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _recordKeyboardPress = string.Empty;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _recordKeyboardUp = string.Empty;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _recordKeyboardPressd = string.Empty;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _clickState = string.Empty;

		public string RecordXLocation
		{
			get => this._recordXLocation;
			set => this._recordXLocation = value;
		}

		public string RecordYLocation
		{
			get => this._recordYLocation;
			set => this._recordYLocation = value;
		}

		public string RecordKeyboardPress
		{
			get => this._recordKeyboardPress;
			set => this._recordKeyboardPress = value;
		}

		public string RecordKeyboardUp
		{
			get => this._recordKeyboardUp;
			set => this._recordKeyboardUp = value;
		}

		public string RecordKeyboardPressd
		{
			get => this._recordKeyboardPressd;
			set => this._recordKeyboardPressd = value;
		}

		public string ClickState
		{
			get => this._clickState;
			set => this._clickState = value;
		}
	}
}
