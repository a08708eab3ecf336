using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Configurator;
using Item = ConfiguratorProfileLib.Item;

namespace BuilderControls.Example
{
    /// <summary>
    /// Hosts an ItemForm editing a new item with the three status categories; when the window
    /// closes, the edited item is printed as XML.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            ItemForm itemForm = new ItemForm { Dock = DockStyle.Fill };
            itemForm.Categories = new Dictionary<string, TestCategory>
                                      {
                                          { "required", new TestCategory("Required", "required") },
                                          { "knownIssue", new TestCategory("Known Issue", "knownIssue") },
                                          { "recommended", new TestCategory("Recommended", "recommended") }
                                      };
            itemForm.ItemData = new Item();

            Form form = new Form { Text = "Item", ClientSize = itemForm.Size };
            form.Controls.Add(itemForm);
            form.FormClosing += (sender, e) => Console.WriteLine(itemForm.ItemData.ToXml());
            Application.Run(form);
        }
    }
}
