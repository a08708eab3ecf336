/*
 * Moves the General tab between its controls and _item. PopulateItemGeneral fills the ID, name,
 * description and installed-by boxes and the status combo from the item. RollUp_ItemGeneralInfo
 * writes them back, creating any missing Description, Name or InstalledBy element before setting
 * its text.
 */
using System;
using System.Windows.Forms;
using ConfiguratorProfileLib;
using Configurator;
using Item = ConfiguratorProfileLib.Item;

namespace BuilderControls
{
    //GENERAL INFO

    public partial class ItemForm : UserControl
    {
        #region event handlers

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, upper-cased here.
        /// </summary>
        private void btn_ItemNewId_Click(object sender, EventArgs e)
        {
            this.tb_ItemId.Text = Guid.NewGuid().ToString("N").ToUpper();
        }
        #endregion 

        /// <summary>
        /// The element is created when absent so its Text can be set; Item_SetInstall and
        /// Item_SetName follow the same pattern.
        /// </summary>
        private void Item_SetDescription(ref Item item)
        {
            if (item.Description == null)
                item.Description = new LiquidTechnologies.Runtime.Net40.Element("Description");
            item.Description.Text = tb_ItemDescription.Text;
        }

        private void Item_SetInstall(ref Item item)
        {
            if (item.InstalledBy == null)
                item.InstalledBy = new LiquidTechnologies.Runtime.Net40.Element("InstalledBy");
            item.InstalledBy.Text = tb_ItemInstalledBy.Text;
        }

        private void Item_SetName(ref Item item)
        {
            if (item.Name == null)
                item.Name = new LiquidTechnologies.Runtime.Net40.Element("Name");
            item.Name.Text = tb_ItemName.Text;
        }

        //********** Item Display, Fill, Clear ********//
        private void PopulateItemGeneral()
        {
            if (_item == null)
                return;

            // A null Id leaves whatever text the box already had.
            if(_item.Id!=null)
                tb_ItemId.Text = _item.Id;

            //LiquidXMLSchema really doesnt do this.
            if (_item.Description != null)
                tb_ItemDescription.Text = _item.Description.Text;
            else
                tb_ItemDescription.Text = string.Empty;

            //LiquidXMLSchema really doesnt do this.
            if (_item.Name != null)
                tb_ItemName.Text = _item.Name.Text;
            else
                tb_ItemName.Text = string.Empty;

            //LiquidXMLSchema really doesnt do this.
            if (_item.InstalledBy != null)
                tb_ItemInstalledBy.Text = _item.InstalledBy.Text;
            else
                tb_ItemInstalledBy.Text = string.Empty;

            // An empty status leaves the combo unchanged; any other value must be a key of
            // _categories, or the lookup throws.
            if (_item.Status != string.Empty)
            {
                cb_ItemStatus.Text = _categories[_item.Status].DisplayName;
            }
        }

        private void RollUp_ItemGeneralInfo(ref Item item)
        {
            // The ID is always written, even when the box is empty.
            item.Id = tb_ItemId.Text;
            ComboBoxItem selectedStatus = cb_ItemStatus.SelectedItem as ComboBoxItem;
            // Status is only overwritten when the selected entry is a ComboBoxItem; with nothing
            // selected, or with one of the plain strings the designer seeds, the existing status
            // stays.
            if (selectedStatus?.Value != null)
            {
                item.Status = selectedStatus.Value.ToString();
            }
            Item_SetDescription(ref item);
            Item_SetName(ref item);
            Item_SetInstall(ref item);
        }

        /// <summary>
        /// The status combo is not reset here.
        /// </summary>
        private void ClearItemGeneral()
        {
            tb_ItemId.Text = string.Empty;
            tb_ItemDescription.Text = string.Empty;
            tb_ItemName.Text = string.Empty;
            tb_ItemInstalledBy.Text = string.Empty;
        }
    }
}
