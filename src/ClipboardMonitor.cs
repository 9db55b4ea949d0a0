/*
 * Manages a list of macro groups: it deletes the checked ones, renumbers the rest and rewrites the
 * script store as JSON keyed by each group's 1-based index. It also exposes bindable properties
 * that raise change notifications, and it starts an external executable with formatted arguments
 * after a check and a hotkey registration on the UI dispatcher. Groups and ListCount are shared
 * state and change together. A set of thin command handlers forward to other methods of the class.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;

namespace App
{
    public sealed partial class ClipboardMonitor : IClipboardHost, IPageViewModel
    {
        /// <summary>
        /// Removes the checked groups and then rebuilds the whole script store from the groups that
        /// remain. If an exception is thrown during removal or serialization, one message is shown,
        /// but any groups already removed stay removed.
        /// </summary>
        public void DeleteCheckedAndSave()
        {
            // Each check shows its own message and stops, so nothing is removed or saved unless
            // the user is signed in, enough groups pass IsChecked and the user confirms.
            if ((DialogService.IsLogin ? 1 : 0) == NumericLiterals.Get(3336))
            {
                DialogService.Show("", ResourceStrings.Get(8604), null, DialogOptions.OK);
            }
            else if (Groups.Count(IsChecked) < NumericLiterals.Get(3340))
            {
                DialogService.Show("", ResourceStrings.Get(10757), null, DialogOptions.OK);
            }
            else
            {
                // The branch below reads DialogService.Confirmed after Ask returns, not a return
                // value, so the user's answer has to be stored there by the time the next line
                // runs.
                DialogService.Ask("", ResourceStrings.Get(6457), null, DialogOptions.OK);
                if (DialogService.Confirmed)
                {
                    try
                    {
                        // The loop runs from the last index down so that RemoveAt never shifts a
                        // group that has not been visited yet. For example, with three groups
                        // where positions 0 and 2 are checked, it removes 2 and then 0, and the
                        // old group 1 ends at position 0.
                        int n = Groups.Count - 1;
                        while (n >= 0)
                        {
                            // Checked groups are dropped from the live collection, not just
                            // skipped, so after a save only the unchecked groups remain in the
                            // view, and they are what is saved.
                            if ((Groups[n].Checked ? 1 : 0) != NumericLiterals.Get(3348))
                            {
                                // ListCount is lowered once per removed group to stay in step
                                // with Groups.
                                ListCount = ListCount - 1;
                                Groups.RemoveAt(n);
                            }
                            n--;
                        }

                        // Replacing Data with a new object means deleted groups disappear from the
                        // store instead of staying under their old keys.
                        ScriptStore.Data = new JObject();
                        for (int r = 0; r < Groups.Count; r++)
                        {
                            MacroGroup group = Groups[r];
                            // The Index is rewritten on the group object itself, in its current
                            // order. If groups 1, 2 and 3 existed and group 1 was deleted, the old
                            // group 2 becomes Index 1 and is stored under property "1".
                            group.Index = r + 1;
                            JObject groupData = new JObject();
                            groupData.Add(ResourceStrings.Get(4821), group.Index);
                            groupData.Add(ResourceStrings.Get(4832), group.MacPropoty);
                            groupData.Add(ResourceStrings.Get(4851), group.MacName);
                            JArray steps = new JArray();
                            // Only one step list is written per group, chosen by MacPropoty; a group
                            // whose MacPropoty matches none of the three branches is saved with an
                            // empty step array.
                            if (group.MacPropoty == ResourceStrings.Get(6494))
                            {
                                foreach (KeyStep keyStep in group.KeySteps)
                                {
                                    JObject keyData = new JObject();
                                    keyData.Add(ResourceStrings.Get(6509), keyStep.Keysetname);
                                    keyData.Add(ResourceStrings.Get(6530), keyStep.KeyPress);
                                    keyData.Add(ResourceStrings.Get(6547), keyStep.DelayTimeSet);
                                    keyData.Add(ResourceStrings.Get(6572), keyStep.KeyCode);
                                    steps.Add(keyData);
                                }
                            }
                            else if (group.MacPropoty == ResourceStrings.Get(4806))
                            {
                                foreach (ClickStep clickStep in group.ClickSteps)
                                {
                                    JObject clickData = new JObject();
                                    clickData.Add(ResourceStrings.Get(4866), clickStep.ClickCode);
                                    clickData.Add(ResourceStrings.Get(4885), clickStep.Keyname);
                                    clickData.Add(ResourceStrings.Get(4904), clickStep.InputXtox);
                                    clickData.Add(ResourceStrings.Get(4923), clickStep.InputYtoy);
                                    clickData.Add(ResourceStrings.Get(4942), clickStep.OrderIdxs);
                                    steps.Add(clickData);
                                }
                            }
                            else if (group.MacPropoty == ResourceStrings.Get(9353))
                            {
                                foreach (RecordedInput input in group.RecordedInputs)
                                {
                                    JObject inputData = new JObject();
                                    inputData.Add(ResourceStrings.Get(9368), input.ClickState);
                                    inputData.Add(ResourceStrings.Get(9399), input.RecordKeyboardPress);
                                    inputData.Add(ResourceStrings.Get(9430), input.RecordXLocation);
                                    inputData.Add(ResourceStrings.Get(9451), input.RecordYLocation);
                                    steps.Add(inputData);
                                }
                            }
                            groupData.Add(ResourceStrings.Get(4957), steps);
                            // Each property name comes from r + 1, so names never repeat within
                            // this pass and Add never meets a duplicate name.
                            ScriptStore.Data.Add(new JProperty(group.Index.ToString(), groupData));
                        }
                        // Save runs only after every remaining group has been serialized. An
                        // exception before this point leaves Data partly rebuilt and unsaved.
                        ScriptStore.Save();
                    }
                    catch (Exception)
                    {
                        // Removals made before the failure are not rolled back, so the view can
                        // differ from the saved store.
                        DialogService.Show("", ResourceStrings.Get(10792), null, DialogOptions.OK);
                    }
                }
            }
        }

        /// <summary>
        /// Like the other bindable properties here, this one stores into its backing field and
        /// raises a change with a literal name. The literal must match the property name or bound
        /// views will not refresh.
        /// </summary>
        public string userId
        {
            get { return userIdValue; }
            set
            {
                userIdValue = value;
                OnPropertyChanged("userId");
            }
        }
        public string userPwd
        {
            get { return userPwdValue; }
            set
            {
                userPwdValue = value;
                OnPropertyChanged("userPwd");
            }
        }
        public string userName
        {
            get { return userNameValue; }
            set
            {
                userNameValue = value;
                OnPropertyChanged("userName");
            }
        }
        /// <summary>
        /// This property has no field of its own and reads and writes DialogService.IsLogin. That
        /// makes it the same state the sign-in check in DeleteCheckedAndSave tests.
        /// </summary>
        public bool isLogin
        {
            get { return DialogService.IsLogin; }
            set
            {
                DialogService.IsLogin = value;
                OnPropertyChanged("isLogin");
            }
        }

      
        /// <summary>
        /// The method continues only when UserData.Check on the selected item compares equal to the
        /// literal. Dispatcher.Invoke blocks until RegisterHotKeys has run on the UI thread, so
        /// DialogService.Accepted is read after that method has finished.
        /// </summary>
        private void LaunchClient()
        {
            if ((UserData.Check(_SelectedSaveItem) ? 1 : 0) == NumericLiterals.Get(3396))
            {
                Application.Current.Dispatcher.Invoke(new Action(RegisterHotKeys));
                if (DialogService.Accepted)
                {
                    try
                    {
                        // The four arguments fill positions {0} to {3} of the template in array
                        // order: key, ID, session id, token id. Reordering the array changes the
                        // command line.
                        string template = ResourceStrings.Get(4041);
                        object[] args = new object[4];
                        args[0] = UserData.Key;
                        args[1] = UserData.ID;
                        args[2] = DialogService.SessionId;
                        args[3] = UserData.TokenID;
                        string argText = string.Format(template, args);

                        // The path is built from the current working directory, not the
                        // executable's folder. Process.Start can return null when no new process
                        // is started, which the null-conditional Dispose handles. Dispose only
                        // releases the handle and leaves the child running.
                        Process wnd = Process.Start(Path.Combine(Directory.GetCurrentDirectory(), ResourceStrings.Get(4072)), argText);
                        wnd?.Dispose();
                        // The window is minimized only after Process.Start returns without throwing,
                        // because a failed start jumps to the catch.
                        Application.Current.Dispatcher.Invoke(new Action(MinimizeWindow));
                    }
                    catch (Exception ex)
                    {
                        // A failure to start is shown as the exception's own message, not a
                        // resource string.
                        DialogService.Show("", ex.Message, null, DialogOptions.OK);
                    }
                }
            }
        }



        public string ver
        {
            get { return verValue; }
            set
            {
                verValue = value;
                OnPropertyChanged("ver");
            }
        }




        /// <summary>
        /// Clears Groups and sets ListCount to zero together, keeping them in step as the delete
        /// loop does. ScriptStore is not touched, so the saved data stays as it was.
        /// </summary>
        public void ResetState()
        {
            Groups.Clear();
            ListCount = 0;
        }






        /// <summary>
        /// Each of these four flags writes its own field and raises a change named by its literal
        /// string.
        /// </summary>
        public bool AutoHide
        {
            get { return autoHideFlag; }
            set
            {
                autoHideFlag = value;
                OnPropertyChanged("AutoHide");
            }
        }
        public bool M_Play
        {
            get { return mPlayFlag; }
            set
            {
                mPlayFlag = value;
                OnPropertyChanged("M_Play");
            }
        }
        public bool M_Pause
        {
            get { return mPauseFlag; }
            set
            {
                mPauseFlag = value;
                OnPropertyChanged("M_Pause");
            }
        }
        public bool TextInput
        {
            get { return textInputFlag; }
            set
            {
                textInputFlag = value;
                OnPropertyChanged("TextInput");
            }
        }

        /// <summary>
        /// This method and RetryStart do the same thing: they run LS_Click and replace any
        /// exception it throws with one fixed message.
        /// </summary>
        private void StartSafely()
        {
            try { 
                LS_Click(); 
            } catch (Exception) { DialogService.Show("", ResourceStrings.Get(10903), null, DialogOptions.OK); }
        }
		private void RetryStart()
		{
			try { 
				LS_Click(); 
			} catch (Exception) { DialogService.Show("", ResourceStrings.Get(10903), null, DialogOptions.OK); }
		}
		/// <summary>
		/// These handlers ignore their command parameter and forward to another method.
		/// OnReloadClicked is the exception, passing its parameter on to OnLoaded.
		/// </summary>
		private void OnExportClicked(object e) => ExportKeys();
        private void OnRestoreWindowClicked(object e) => RestoreWindowState();
        private void OnReloadClicked(object e) => OnLoaded(e);
        /// <summary>
        /// This calls PlayAll directly on the calling thread, whereas OnPlayClicked goes through
        /// StartBackgroundThread.
        /// </summary>
        private void RunPlayback()
        {
            PlayAll();
        }
        private void OnToggleWindowClicked(object e) => ToggleWindowState();
        private void OnAddTextClicked(object e) => AddTextAction();
        private void OnAddClickClicked(object e) => CaptureNextClick();
        private void OnShowOptionsClicked(object e) => ShowOptions();
        private void OnPlayClicked(object e) => StartBackgroundThread();
        private void OnPlusClicked(object e) => IncreaseRepeatCount();
        private void OnMinusClicked(object e) => DecreaseRepeatCount();
        private void OnSetAutoHideClicked(object e) => SetAutoHideHotKey();
        private void OnSetPlaynstopClicked(object e) => SetPlaynstopHotKey();
        private void OnSetPlaystopClicked(object e) => SetPlaystopHotKey();
        private void OnSetDataResetClicked(object e) => SetDataResetHotKey();
        /// <summary>
        /// The command takes the same path as any other caller, so the sign-in check, the
        /// checked-count check and the confirmation all still apply.
        /// </summary>
        private void OnDeleteCheckedClicked(object e) => DeleteCheckedAndSave();
        private void OnCheckAllClicked(object e) => ToggleAllChecked();
        private void OnAddKeyClicked(object e) => AddKeyAction();
    }
}
