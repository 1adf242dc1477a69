/*
 * Binds a list of leads to the grid; assigning Datas replaces the list and rebinds it at once.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>Shows the leads of Datas.</summary>
    public class LeadGrid : DataGridView
    {
        private List<Lead> datas = new List<Lead>();

        public List<Lead> Datas
        {
            get => datas;
            set
            {
                datas = value;
                ShowDatas();
            }
        }

        public void ShowDatas()
        {
            // Setting DataSource to null first forces a rebind even when the same list comes back.
            DataSource = null;
            DataSource = datas;
        }
    }
}
