/*
 * Holds the state of a partial view model: observable collections of macro and key steps, several
 * single-step references, cached command objects, and text and flag values such as a delay setting
 * and an export path.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace App
{
    public sealed partial class MainViewModel : IClipboardHost, IPageViewModel
    {
        /// <summary>
        /// ObservableCollection raises change events on add, remove and replace, so bound lists can
        /// follow edits to the step collections.
        /// </summary>
        private ObservableCollection<MacroStep> keyItems;
        private string keyPress;
        private MacroStep selectedKey;
        private ObservableCollection<KeyStep> itemGroups;
        private ObservableCollection<MacroStep> keyList;
        private string mecroName;
        private string keyname;
        private MacroStep currentKey;
        private MacroStep pendingKey;
        private int onepressCode;
        private int keypressdCode;
        private string onepress;
        private string iconPath;
        private MacroStep defaultKey;
        private MacroStep lastKey;
        /// <summary>
        /// Typed as the same interface this class implements.
        /// </summary>
        private IPageViewModel currentPageViewModel;
        private ICommand _WindowCloseCommand;
        private ICommand _ItemRemove;
        private bool isBusy;
        private ICommand _KeyListAdd;
        private ICommand _WindowCloseCommandsub;
        private ICommand _WindowMinimizeCommand;
        private ICommand _MecSetingCompletedCommand;
        private ICommand _VisibleOptionPanelCommand;
        private ICommand _SelectedItemDel;
        private bool isEnabled;
        private string delayTimeSet;
        private string exportPath;
    }
}
