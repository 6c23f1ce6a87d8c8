using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 显示行选中状态的列
    /// </summary>
    public class DataGridViewSelectStatusColumn : DataGridViewColumn
    {
        public DataGridViewSelectStatusColumn()
            : base(new DataGridViewSelectStatusCell())
        {
        }
    }
}
