using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace App
{
    /// <summary>
    /// ClipboardMonitor's command handlers, hotkeys, recording and the playback of one group.
    /// </summary>
    public sealed partial class ClipboardMonitor
    {
        /// <summary>
        /// The type of a text action; the key, mouse and recorded types are hidden strings.
        /// </summary>
        private const string TextType = "Text";
        private const int WM_HOTKEY = 0x0312;
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYUP = 0x0105;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WH_KEYBOARD_LL = 13;
        private const int WH_MOUSE_LL = 14;
        private const uint KEYEVENTF_KEYUP = 0x0002;
        private const byte VK_CONTROL = 0x11;
        private const byte VK_V = 0x56;
        private const int ActionPause = 100;
        private const int InputPause = 30;

        /// <summary>
        /// The mouse button messages that recording keeps, each with the mouse_event flag that
        /// replays it.
        /// </summary>
        private static readonly Dictionary<int, uint> MouseFlags = new Dictionary<int, uint>
        {
            { WM_LBUTTONDOWN, 0x0002 }, { WM_LBUTTONUP, 0x0004 },
            { 0x0204, 0x0008 }, { 0x0205, 0x0010 },
            { 0x0207, 0x0020 }, { 0x0208, 0x0040 },
        };

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_HOTKEY)
            {
                int id = wParam.ToInt32();
                if (id == NumericLiterals.GetInt32(2740))
                {
                    AutoHide = !AutoHide;
                    if (AutoHide)
                    {
                        Application.Current.MainWindow.Hide();
                    }
                    else
                    {
                        Application.Current.MainWindow.Show();
                    }
                }
                else if (id == NumericLiterals.GetInt32(2748))
                {
                    if (DialogService.IsRunning)
                    {
                        WorkingStop = true;
                    }
                    else
                    {
                        StartBackgroundThread();
                    }
                }
                else if (id == NumericLiterals.GetInt32(2756))
                {
                    WorkingStop = true;
                }
                else if (id == NumericLiterals.GetInt32(2764))
                {
                    ResetState();
                }
                handled = true;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Registers the hotkey whose id stands in idSlot again with the given key code; its
        /// modifiers stand in the next slot, as in OnLoaded.
        /// </summary>
        private bool BindHotKey(int idSlot, string code)
        {
            int id = NumericLiterals.GetInt32(idSlot);
            UnregisterHotKey(_helper, id);
            return RegisterHotKey(_helper, id, (uint)NumericLiterals.GetInt32(idSlot + 4), uint.Parse(code));
        }

        private void RegisterHotKeys()
        {
            DialogService.Accepted = BindHotKey(2740, Hotkey_AutoHideCode)
                & BindHotKey(2748, Hotkey_PlaynstopCode)
                & BindHotKey(2756, Hotkey_PlaystopCode)
                & BindHotKey(2764, Hotkey_DataResetCode);
        }

        /// <summary>
        /// The virtual-key code of a WPF key name; for an empty or unknown name it shows a message
        /// and returns 0.
        /// </summary>
        private static int KeyCodeOf(string name)
        {
            int code = 0;
            try
            {
                code = KeyInterop.VirtualKeyFromKey((Key)new KeyConverter().ConvertFromInvariantString(name));
            }
            catch (Exception)
            {
            }
            if (code == 0)
            {
                DialogService.Show("", "Type a key name, such as F5 or A.", null, DialogOptions.OK);
            }
            return code;
        }

        private void ChangeHotKey(string name, Action<string> setCode, int idSlot)
        {
            int code = KeyCodeOf(name);
            if (code != 0)
            {
                setCode(code.ToString());
                BindHotKey(idSlot, code.ToString());
            }
        }

        private void SetAutoHideHotKey() => ChangeHotKey(Hotkey_AutoHide, c => Hotkey_AutoHideCode = c, 2740);

        private void SetPlaynstopHotKey() => ChangeHotKey(Hotkey_Playnstop, c => Hotkey_PlaynstopCode = c, 2748);

        private void SetPlaystopHotKey() => ChangeHotKey(Hotkey_Playstop, c => Hotkey_PlaystopCode = c, 2756);

        private void SetDataResetHotKey() => ChangeHotKey(Hotkey_DataReset, c => Hotkey_DataResetCode = c, 2764);

        /// <summary>
        /// Adds an action to the end of the list and keeps ListCount in step.
        /// </summary>
        private MacroGroup AddGroup(string type, string name)
        {
            MacroGroup group = new MacroGroup { Index = ListCount + 1, MacPropoty = type, MacName = name };
            Groups.Add(group);
            ListCount = ListCount + 1;
            return group;
        }

        private void IncreaseRepeatCount() => RestoreCount = RestoreCount + 1;

        private void DecreaseRepeatCount()
        {
            if (RestoreCount > 0)
            {
                RestoreCount = RestoreCount - 1;
            }
        }

        private void ToggleAllChecked() => IsCheckedAllTargetkeyword = !IsCheckedAllTargetkeyword;

        private void AddKeyAction()
        {
            int code = KeyCodeOf(Hotkey);
            if (code != 0)
            {
                AddGroup(ResourceStrings.Get(6494), Hotkey).KeySteps.Add(new KeyStep { Keysetname = Hotkey, KeyCode = code.ToString() });
            }
        }

        /// <summary>
        /// The next left-button press anywhere on screen becomes a click action.
        /// </summary>
        private void CaptureNextClick()
        {
            _clickProc = CaptureClick;
            _clickHook = SetWindowsHookEx(WH_MOUSE_LL, _clickProc, GetModuleHandle(null), 0);
        }

        private IntPtr CaptureClick(int nCode, IntPtr wParam, IntPtr lParam)
        {
            IntPtr next = CallNextHookEx(_clickHook, nCode, wParam, lParam);
            if (nCode >= 0 && wParam.ToInt32() == WM_LBUTTONDOWN)
            {
                UnhookWindowsHookEx(_clickHook);
                string x = Marshal.ReadInt32(lParam).ToString();
                string y = Marshal.ReadInt32(lParam, 4).ToString();
                AddGroup(ResourceStrings.Get(4806), x + ", " + y).ClickSteps.Add(new ClickStep { InputXtox = x, InputYtoy = y });
            }
            return next;
        }

        private void AddTextAction()
        {
            if (!string.IsNullOrEmpty(CopyAndPasteCommand))
            {
                AddGroup(TextType, CopyAndPasteCommand);
            }
        }

        /// <summary>
        /// Starts recording keys and mouse buttons; does nothing while recording.
        /// </summary>
        private void OnRecordClicked(object e)
        {
            if (_recorded == null)
            {
                _recorded = new List<RecordedInput>();
                _keyboardProc = RecordKey;
                _mouseProc = RecordMouse;
                _keyboardHook = SetWindowsHookEx(WH_KEYBOARD_LL, _keyboardProc, GetModuleHandle(null), 0);
                _mouseHook = SetWindowsHookEx(WH_MOUSE_LL, _mouseProc, GetModuleHandle(null), 0);
            }
        }

        private IntPtr RecordKey(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0)
            {
                _recorded.Add(new RecordedInput { ClickState = wParam.ToInt32().ToString(), RecordKeyboardPress = Marshal.ReadInt32(lParam).ToString() });
            }
            return CallNextHookEx(_keyboardHook, nCode, wParam, lParam);
        }

        private IntPtr RecordMouse(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0 && MouseFlags.ContainsKey(wParam.ToInt32()))
            {
                _recorded.Add(new RecordedInput
                {
                    ClickState = wParam.ToInt32().ToString(),
                    RecordXLocation = Marshal.ReadInt32(lParam).ToString(),
                    RecordYLocation = Marshal.ReadInt32(lParam, 4).ToString()
                });
            }
            return CallNextHookEx(_mouseHook, nCode, wParam, lParam);
        }

        /// <summary>
        /// Stops recording and adds what was recorded as one action.
        /// </summary>
        private void OnStopRecordingClicked(object e)
        {
            if (_recorded != null)
            {
                UnhookWindowsHookEx(_keyboardHook);
                UnhookWindowsHookEx(_mouseHook);
                if (_recorded.Count > 0)
                {
                    AddGroup(ResourceStrings.Get(9353), _recorded.Count.ToString()).RecordedInputs = _recorded;
                }
                _recorded = null;
            }
        }

        /// <summary>
        /// Undoes the last added action.
        /// </summary>
        private void OnUndoClicked(object e)
        {
            if (Groups.Count > 0)
            {
                Groups.RemoveAt(Groups.Count - 1);
                ListCount = ListCount - 1;
            }
        }

        private void OnItemUpClicked(object e) => MoveChecked(-1);

        private void OnItemDownClicked(object e) => MoveChecked(1);

        /// <summary>
        /// Moves each checked group one place up (-1) or down (1), then numbers the list from 1.
        /// The walk starts at the edge the groups move towards, so a group there, or one behind
        /// another checked group there, stays.
        /// </summary>
        private void MoveChecked(int step)
        {
            for (int n = 0; n < Groups.Count; n++)
            {
                int i = step < 0 ? n : Groups.Count - 1 - n;
                int j = i + step;
                if (j >= 0 && j < Groups.Count && Groups[i].Checked && !Groups[j].Checked)
                {
                    Groups.Move(i, j);
                }
            }
            for (int i = 0; i < Groups.Count; i++)
            {
                Groups[i].Index = i + 1;
            }
        }

        private void OnHideOptionsClicked(object e) => OptionBorder = Visibility.Collapsed;

        private void ShowOptions() => OptionBorder = Visibility.Visible;

        private bool IsChecked(MacroGroup group) => group.Checked;

        private void LS_Click() => new Thread(LaunchClient) { IsBackground = true }.Start();

        private void MinimizeWindow() => ClipboardDelegates.Instance.Minimize(null);

        private void ExportKeys() => ScriptStore.Save();

        private void RestoreWindowState()
        {
            Window window = Application.Current.MainWindow;
            window.Show();
            window.WindowState = WindowState.Normal;
            window.Activate();
        }

        /// <summary>
        /// Waits while paused; false once playback is to stop.
        /// </summary>
        private bool Proceed()
        {
            while (M_Pause && !WorkingStop)
            {
                Thread.Sleep(InputPause);
            }
            return !WorkingStop;
        }

        private static void PressKey(byte code)
        {
            keybd_event(code, 0, 0, UIntPtr.Zero);
            keybd_event(code, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
        }

        private static void ClickAt(int x, int y, uint flags)
        {
            SetCursorPos(x, y);
            mouse_event(flags, 0, 0, 0, UIntPtr.Zero);
        }

        /// <summary>
        /// Plays one group on the playback thread, by its type.
        /// </summary>
        private void PlayGroup(MacroGroup group)
        {
            if (group.MacPropoty == ResourceStrings.Get(6494))
            {
                foreach (KeyStep step in group.KeySteps)
                {
                    if (!Proceed())
                    {
                        return;
                    }
                    if (byte.TryParse(step.KeyCode, out byte code))
                    {
                        PressKey(code);
                    }
                    if (int.TryParse(step.DelayTimeSet, out int delay))
                    {
                        Thread.Sleep(delay);
                    }
                }
            }
            else if (group.MacPropoty == ResourceStrings.Get(4806))
            {
                foreach (ClickStep step in group.ClickSteps)
                {
                    if (!Proceed())
                    {
                        return;
                    }
                    if (int.TryParse(step.InputXtox, out int x) && int.TryParse(step.InputYtoy, out int y))
                    {
                        ClickAt(x, y, MouseFlags[WM_LBUTTONDOWN]);
                        ClickAt(x, y, MouseFlags[WM_LBUTTONUP]);
                    }
                }
            }
            else if (group.MacPropoty == ResourceStrings.Get(9353))
            {
                foreach (RecordedInput input in group.RecordedInputs)
                {
                    if (!Proceed())
                    {
                        return;
                    }
                    int msg = int.Parse(input.ClickState);
                    if (MouseFlags.TryGetValue(msg, out uint flags))
                    {
                        ClickAt(int.Parse(input.RecordXLocation), int.Parse(input.RecordYLocation), flags);
                    }
                    else
                    {
                        bool up = msg == WM_KEYUP || msg == WM_SYSKEYUP;
                        keybd_event(byte.Parse(input.RecordKeyboardPress), 0, up ? KEYEVENTF_KEYUP : 0, UIntPtr.Zero);
                    }
                    Thread.Sleep(InputPause);
                }
            }
            else if (group.MacPropoty == TextType)
            {
                Clipboard.SetText(group.MacName);
                keybd_event(VK_CONTROL, 0, 0, UIntPtr.Zero);
                PressKey(VK_V);
                keybd_event(VK_CONTROL, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
            }
        }
    }
}
