using System.ComponentModel;
using Xunit;

namespace App.Tests
{
    public class CheckMarkTests
    {
        [Fact]
        public void SettingCheckedRaisesPropertyChanged()
        {
            INotifyPropertyChanged[] items = { new MacroGroup(), new KeyStep(), new ClickStep() };
            foreach (INotifyPropertyChanged item in items)
            {
                int raised = 0;
                item.PropertyChanged += (sender, e) => raised++;
                ((dynamic)item).Checked = true;
                Assert.Equal(1, raised);
            }
        }
    }
}
