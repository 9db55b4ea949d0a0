/*
 * An empty sealed class with no members or state.
 */
using System.Windows.Interop;

namespace App
{
	public sealed class MacroSession
	{
	}
}
