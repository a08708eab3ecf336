/*
 * Runs the Links tab: each row of lv_ItemLinks is tagged with a URLType, and linkForm1 edits the
 * selected one. Selecting a row loads its link into linkForm1; the form's save event writes the
 * edited link into _item.Links at the selected index and redraws. Add and delete change the rows
 * first, then Rollup_ItemLinks rebuilds _item.Links from the rows and PopulateItemLinks redraws.
 */
using System;
using System.Windows.Forms;
using ConfiguratorProfileLib;

namespace BuilderControls
{
    //LINKS

    public partial class ItemForm : UserControl
    {
        /// <summary>
        /// Row index of the selected link, also used as the index into _item.Links.URLCol; the two
        /// match because rows are drawn in collection order.
        /// </summary>
        private int _selectedLinkIdx;
        private ListViewItem _selectedLink;

        #region event handlers
        private void HandleLinkSave(object sender, EventArgs e)
        {
            // Indexes outside 0 to Count-1 are ignored, for example -1 after Clear or a delete, or
            // 3 when there are three links; so is any save while the item has no links.
            if (_item.Links == null || _selectedLinkIdx > _item.Links.URLCol.Count - 1 || _selectedLinkIdx < 0)
                return;
            _item.Links.URLCol[_selectedLinkIdx] = linkForm1.LinkData;
            PopulateItemLinks();
        }

        /// <summary>
        /// Takes the first selected row; MultiSelect is off, so there is at most one. Any exception
        /// is written to the console and swallowed.
        /// </summary>
        private void lv_Link_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in lv_ItemLinks.Items)
                {
                    if (item.Selected)
                    {
                        _selectedLinkIdx = item.Index;
                        linkForm1.LinkData = (URLType)item.Tag;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Message {0}  STACK {1}",ex.Message,ex.StackTrace);
            }
        }
        #endregion


        /// <summary>
        /// Replaces Links with a fresh empty object rather than clearing the old one.
        /// </summary>
        private void ClearLinks()
        {
            _item.Links = new Links();
            _item.Links.URLCol.Clear();
        }
        
        /// <summary>
        /// The new link gets placeholder text and the HTTP type, becomes a row, and is then rolled
        /// up so _item.Links includes it.
        /// </summary>
        private void mi_AddLink_Click(object sender, EventArgs e)
        {
            URLType link = new URLType();
            link.Description = "New Link Description";
            link.Type = Enumerations.URLType_Type.HTTP;
            link.PrimitiveValue = "Enter Resource Location";
            AddLink(link);
            Rollup_ItemLinks();
            PopulateItemLinks();
        }

        private void mi_DeleteLink_Click(object sender, EventArgs e)
        {
            // Removes the row recorded at the last mouse-up, which is the selected link, so the
            // selection and the editor are emptied as Clear does; then rebuilds the link
            // collection from the rows that remain.
            lv_ItemLinks.Items.Remove(_selectedLink);
            _selectedLinkIdx = -1;
            linkForm1.Clear();
            Rollup_ItemLinks();
            PopulateItemLinks();
        }

        /// <summary>
        /// Records the first selected row for Delete Link on any button; the menu only opens on the
        /// right button.
        /// </summary>
        private void cmenu_Links_MouseUp(object sender, MouseEventArgs e)
        {
            lv_ItemLinks.FullRowSelect = true;
            if (lv_ItemLinks.SelectedItems.Count > 0)
                _selectedLink = lv_ItemLinks.SelectedItems[0];

            if (e.Button == MouseButtons.Right)
            {
                cmenu_Links.Show(lv_ItemLinks, e.Location);
            }
        }

        private void Rollup_ItemLinks()
        {
            // No rows leaves Links null rather than an empty collection.
            if (lv_ItemLinks.Items.Count == 0)
            {
                _item.Links = null;
                return;
            }
            ClearLinks();
            foreach (ListViewItem li in lv_ItemLinks.Items)
            {
                URLType ltype = li.Tag as URLType;
                _item.Links.URLCol.Add(ltype);
            }
        }

        private void PopulateItemLinks()
        {
            lv_ItemLinks.Items.Clear();

            if (_item == null)
                return;
            if (_item.Links == null)
                return;

            // Details view is needed for the two columns; SetupLinksColumns adds them only once,
            // so an empty collection leaves the list without columns.
            lv_ItemLinks.View = View.Details;

            foreach (URLType olink in _item.Links.URLCol)
            {
                SetupLinksColumns();
                AddLink(olink);
            }
        }

        private void AddLink(URLType link)
        {
            ListViewItem ln= new ListViewItem(new string[] { Enumerations.URLType_TypeToString(link.Type), link.Description }) {Tag = link};
            lv_ItemLinks.Items.Add(ln);
        }

        private void SetupLinksColumns()
        {
            if (lv_ItemLinks.Columns.Count < 2)
            {
                lv_ItemLinks.Columns.Add("type", -2, HorizontalAlignment.Left);
                lv_ItemLinks.Columns.Add("Description", -2, HorizontalAlignment.Left);
                // Splits the list width 25/75; for a width of 503 that is 126 and 377 pixels.
                lv_ItemLinks.Columns[0].Width = Convert.ToInt32(Math.Round(0.25 * lv_ItemLinks.Width));
                lv_ItemLinks.Columns[1].Width = Convert.ToInt32(Math.Round(0.75 * lv_ItemLinks.Width));

            }
        }
    }
}
