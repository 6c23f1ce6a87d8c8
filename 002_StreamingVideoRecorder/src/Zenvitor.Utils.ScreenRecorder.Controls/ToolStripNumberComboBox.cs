using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenvitor.Utils.ScreenRecorder.Controls
{
    /// <summary>
    /// 数值下拉框（字号）
    /// </summary>
    public class ToolStripNumberComboBox : ToolStripComboBox, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged = (sender, e) => { };

        public int SelectedNum
        {
            get
            {
                int num;
                return int.TryParse(Text, out num) ? num : 0;
            }
            set
            {
                int index = Items.IndexOf(value);
                if (index != -1)
                    SelectedIndex = index;
                else if (DropDownStyle != ComboBoxStyle.DropDownList)
                    Text = value.ToString();
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            PropertyChanged(this, new PropertyChangedEventArgs("SelectedNum"));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (DropDownStyle != ComboBoxStyle.DropDownList)
                PropertyChanged(this, new PropertyChangedEventArgs("SelectedNum"));
        }
    }
}
