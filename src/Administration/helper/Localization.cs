/*
 * Loads a language XML file from the Localization folder under the application's startup path into
 * static string tables, then applies those tables to Windows Forms controls, menus and toolbars.
 * Load clears the tables and passes the path to readLanguage, which moves one forward-only
 * XmlReader through the Language element and then the Menu, Toolbar, FormLang and Dialog sections,
 * each handed to ParseXml. The Refresh and Set methods build keys from form names, control names
 * or Tag values joined by ItemSeparator. They replace text only where a key is found, so
 * untranslated controls keep their text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Administration.helper
{
    public class Localization
    {
        /// <summary>
        /// After a successful read this holds the Type attribute of the Language element, which can
        /// differ from the name passed to Load.
        /// </summary>
        public static string Lang { get; private set; }
        public static bool HasLang { get; set; }

        /// <summary>
        /// Joins a group and a name into a key, for example "MainForm" and "btnOk" give
        /// "MainForm.btnOk".
        /// </summary>
        public const string ItemSeparator = ".";
        private static Dictionary<string, string> menu = new Dictionary<string, string>();
        private static Dictionary<string, string> toolbar = new Dictionary<string, string>();
        private static Dictionary<string, string> dialog = new Dictionary<string, string>();
        private static Dictionary<string, string> formlang = new Dictionary<string, string>();
        private static Dictionary<string, string> global = new Dictionary<string, string>();

        /// <summary>
        /// Returns true without reading when lang equals the loaded language; otherwise returns
        /// readLanguage's result, and any exception escaping it is logged and rethrown.
        /// </summary>
        public static bool Load(string lang)
        {
            // 切换语言时才进行重新加载
            if (Lang != null && Lang.Equals(lang))
                return true;

            bool ret = false;

            // For lang "en" this gives "<StartupPath>\Localization\lang.en.xml".
            string path = string.Format("{0}\\{1}\\lang.{2}.xml",  Application.StartupPath.ToString(), "Localization", lang);
            // Lang is set before reading and cleared again if the read fails, so that a later
            // Load with the same language reads the file again.
            Lang = lang;
            // Every table is cleared first so keys from the previous language never remain; only
            // Menu, Toolbar, FormLang and Dialog are filled afterwards, so Global stays empty.
            menu.Clear();
            toolbar.Clear();
            dialog.Clear();
            formlang.Clear();
            global.Clear();

            try
            {
                ret = readLanguage(path);
                if (!ret)
                    Lang = null;
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
                throw;
            }

            return ret;
        }

        private static bool readLanguage(string path)
        {
            XmlReader xmlFile;
            try
            {
                // A file that cannot be opened is logged and reported as false instead of thrown.
                xmlFile = XmlReader.Create(path);
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
                return false;
            }
           
            try
            {
                // The sections are read in this order by one forward-only reader, so in the file
                // they must follow one another in the same order.
                xmlFile.ReadToFollowing("Language");
                Lang = xmlFile.GetAttribute("Type");
                ParseXml(xmlFile, "Menu", menu);
                ParseXml(xmlFile, "Toolbar", toolbar);
                ParseXml(xmlFile, "FormLang", formlang);
                ParseXml(xmlFile, "Dialog", dialog);
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
                return false;
            }
            finally
            {
                // Runs on success and on failure, so the file is closed either way.
                xmlFile.Close();
            }

            return true;

        }

        /// <summary>
        /// Finds the next element named item and walks its subtree, keeping entries added before
        /// any exception; a duplicate key makes Dictionary.Add throw, which ends this section
        /// silently.
        /// </summary>
        private static void ParseXml(XmlReader reader, string item, Dictionary<string, string> dict)
        {
            try
            {
                reader.ReadToFollowing(item);
                XmlReader subTree = reader.ReadSubtree();
                string lastItem = "";
                while (subTree.Read())
                {
                    // Any element other than item becomes the group, including the section element
                    // itself, so <Menu><File><item Key="mnuOpen" Title="Open"/></File></Menu>
                    // gives "File.mnuOpen" mapped to "Open", and an item directly under Menu gives
                    // "Menu.Key".
                    if (subTree.NodeType == XmlNodeType.Element)
                        if (subTree.Name == "item")
                            dict.Add(lastItem + ItemSeparator + subTree.GetAttribute("Key"), subTree.GetAttribute("Title"));
                        else
                            lastItem = subTree.Name;
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// TreeView and ComboBox contents are looked up in FormLang whatever dict is passed, and
        /// their own Text is left alone; every other control uses formName plus its Name in dict.
        /// </summary>
        public static void SetControlsLanguage(System.Windows.Forms.Control control, string formName, Dictionary<string, string> dict)
        {           
            foreach (System.Windows.Forms.Control ctl in control.Controls)
            {
                //比TreeNode先判断否则入下分支
                if (ctl is TreeView)
                {
                    SetTreeViewLanguage(((TreeView)ctl).Nodes, formName);
                }
                else if (ctl is ComboBox)
                {
                    SetComBoBoxItemsLanguage((ComboBox)ctl, formName);
                }
                else
                {                   
                    string value = "";
                    if (dict.TryGetValue(formName + ItemSeparator + ctl.Name, out value))
                    {
                        // For a tab control the value is a comma-separated list of page titles,
                        // for example "General,Advanced" renames pages 0 and 1; titles beyond the
                        // last page are left out.
                        if (ctl.Name.Contains("TabControl"))
                        {
                            string[] titles = value.Split(',');
                            for (int i = 0; i < titles.Length && i < ((TabControl)ctl).TabPages.Count; i++)
                            {                             
                                ((TabControl)ctl).TabPages[i].Text = titles[i];
                            }                          
                        }
                        // A tab control's own Text also receives the whole comma-separated string.
                        ctl.Text = value;
                    }
                }

                // Nested controls keep the top-level formName, so keys are not prefixed by their
                // parent container.
                if (ctl.HasChildren) //递归查询所有子控件  
                    SetControlsLanguage(ctl, formName, dict);
            }
        }

        /// <summary>
        /// Nodes are matched by their Tag, not their Name; a null Tag yields the key "formName."
        /// with nothing after the separator.
        /// </summary>
        public static void SetTreeViewLanguage(TreeNodeCollection tns, string formName)
        {
            foreach (TreeNode node in tns)
            {
                string value = "";
                if (FormLang.TryGetValue(formName + ItemSeparator + node.Tag?.ToString(), out value))
                    node.Text = value;

                if (node.Nodes.Count > 0)
                {                                                   
                    SetTreeViewLanguage(node.Nodes, formName);                   
                }               
            }
        }

        public static void SetComBoBoxItemsLanguage(System.Windows.Forms.ComboBox cbx, string formName)
        {
            for (int i = 0; i < cbx.Items.Count; i++)
            {
                string value;
                // The item index is appended to the combo box name with no separator, for example
                // "MainForm.cbxMode0" for the first item; each matched item is replaced by the
                // string.
                if (FormLang.TryGetValue(formName + ItemSeparator + cbx.Name + i, out value))
                    cbx.Items[i]=(value);
            }
        }

        public static void RefreshFormLanguage(Form form)
        {
            // 首先刷新abel等所属的form.name
            string value = "";
            // The title key repeats the form name, for example "MainForm.MainForm".
            if (FormLang.TryGetValue(form.Name + ItemSeparator + form.Name, out value))
            {
                form.Text = value;
            }

            // 重新刷新form控件的中英文显示
            SetControlsLanguage(form, form.Name, FormLang);
        }

        /// <summary>
        /// Same as RefreshFormLanguage but reads the Dialog table for the title and ordinary
        /// controls; tree views and combo boxes still use FormLang.
        /// </summary>
        public static void RefreshDialogLanguage(Form form)
        {
            // 首先刷新abel等所属的form.name
            string value = "";
            if (dialog.TryGetValue(form.Name + ItemSeparator + form.Name, out value))
            {
                form.Text = value;
            }

            // 重新刷新form控件的中英文显示
            SetControlsLanguage(form, form.Name, dialog);
        }

        /// <summary>
        /// Keys at every depth use the top-level item's Tag as group, for example Tag "File" and
        /// submenu item "mnuSave" give "File.mnuSave"; separators and other non-menu items are
        /// skipped, and only two levels under the top are translated.
        /// </summary>
        public static void RefreshMenuLanguage(MenuStrip formmenu)
        {
            foreach (ToolStripMenuItem tool  in formmenu.Items)
            {    
                string value = "";
                if (Menu.TryGetValue(tool.Tag?.ToString() +ItemSeparator+ tool.Name, out value))
                    tool.Text = value;

                foreach (ToolStripItem ctl in tool.DropDownItems)
                {
                    // 是菜单选项才处理
                    if (ctl is ToolStripMenuItem)
                    {
                        string value2 = "";
                        if (Menu.TryGetValue(tool.Tag?.ToString() + ItemSeparator + ctl.Name, out value2))
                            ctl.Text = value2;

                        // 处理二级菜单
                        foreach (ToolStripItem ctl2 in ((ToolStripMenuItem)ctl).DropDownItems)
                        {
                            if (ctl2 is ToolStripMenuItem)
                            {
                                string value3 = "";
                                if (Menu.TryGetValue(tool.Tag?.ToString() + ItemSeparator + ctl2.Name, out value3))
                                    ctl2.Text = value3;
                            }
                        }
                        // 处理三级菜单，新结构约定了没有三级菜单，不存在
                    }
                }
            }
        }

        /// <summary>
        /// The group comes from the strip's Tag, not each item's, and the value is used for both
        /// Text and ToolTipText.
        /// </summary>
        public static void RefreshToolbarLanguage(ToolStrip toolbar )
        {
            foreach (ToolStripItem item in toolbar.Items)
            {
                string value = "";
                if (Toolbar.TryGetValue(toolbar.Tag?.ToString() + ItemSeparator + item.Name, out value))
                {
                    item.Text = value;
                    item.ToolTipText = value;
                }
            }
        }

        /// <summary>
        /// Context menus read the same Toolbar table, and only their top-level items are
        /// translated.
        /// </summary>
        public static void RefreshToolbarLanguage(ContextMenuStrip contextMenuStrip)
        {
            foreach (ToolStripItem item in contextMenuStrip.Items)
            {
                string value = "";
                if (Toolbar.TryGetValue(contextMenuStrip.Tag?.ToString() + ItemSeparator + item.Name, out value))
                {
                    item.Text = value;
                    item.ToolTipText = value;
                }               
            }
        }


        /// <summary>
        /// Returns the stored value for key, or an empty string when the key is absent.
        /// </summary>
        private static string GetText(string key, Dictionary<string, string> dict)
        {
            string ret = "";
            string val = "";
            if (dict.TryGetValue(key, out val))
                ret = val;

            return ret;

        }

        /// <summary>
        /// These return the same static dictionaries that Load clears and fills, so callers see the
        /// current language's entries.
        /// </summary>
        public static Dictionary<string, string> Menu { get { return menu; } private set { } }
        public static Dictionary<string, string> Toolbar { get { return toolbar; } private set { } }
        public static Dictionary<string, string> FormLang { get { return formlang; } private set { } }
        public static Dictionary<string, string> Dialog { get { return dialog; } private set { } }
        public static Dictionary<string, string> Global { get { return global; } private set { } }
    }
}
