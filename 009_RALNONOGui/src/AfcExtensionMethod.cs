/*
 * Extension methods for Windows Forms controls. One lists a control and all of its descendants.
 * The others apply localized resources from a ComponentResourceManager to a control tree. Every
 * localize overload ends in the ControlCollection overload, which applies resources to each
 * control by its Name and recurses into child controls. For some childless control types it also
 * walks their pages, tool strip items or list columns, and GetMenuItems recurses through drop-down
 * menus.
 */
namespace RALNONO.Gui
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Resources;
  using System.Text;
  using System.Windows.Forms;
  using RALNONO.Gui.Interfaces;

  /// <summary>
  /// ACS擴充方法
  /// </summary>
  public static class AfcExtensionMethod
  {
    #region 獲取畫面中所有Controls
    /// <summary>
    /// 返回此控件及其包含的所有控件。
    /// </summary>
    /// <returns>A Generic IEnumerable<Control> containing the control and all nested controls.</returns>
    public static IEnumerable<Control> FindAllControls(this Control control)
    {
      // The control itself comes before its descendants, so the sequence is depth-first pre-order,
      // and each nesting level adds another iterator layer.
      yield return control;
      foreach (Control c in control.Controls)
      {
        foreach (Control nested in c.FindAllControls())
          yield return nested;
      }
    }
    #endregion

    #region 自動化多國語系
    /// <summary>
    /// Only the form's child controls are localized; no resources are applied to the form object
    /// itself.
    /// </summary>
    public static void localize(this Form form, ComponentResourceManager resource)
    {
      localize(form.Controls, resource);
    }

    public static void localize(this Control control)
    {
      // Looks up resources keyed to the control's own type.
      localize(control, new ComponentResourceManager(control.GetType()));
    }

    public static void localize(this Control control, ComponentResourceManager resource)
    {
      localize(control.Controls, resource);
    }

    /// <summary>
    /// Any exception stops the rest of the walk, including the remaining siblings, and is shown in
    /// a message box instead of being thrown to the caller.
    /// </summary>
    public static void localize(this Control.ControlCollection controls, ComponentResourceManager resources)
    {
      try
      {
        foreach (Control item in controls)
        {
          // Controls implementing ILocalizable handle their own language change; neither
          // ApplyResources nor recursion runs for them or their children.
          if (item is ILocalizable)
          {
            ((ILocalizable)item).changeLanguage();
          }
          else
          {
            // The control's Name is the resource key prefix, so a button named btnOk picks up
            // entries such as btnOk.Text.
            resources.ApplyResources(item, item.Name);

            // The type switch below is reached only by controls that have no child controls.
            if (item.HasChildren)
            {
              localize(item.Controls, resources);
            }
            else
            {
              // This matches the exact runtime type name, so subclasses of these control types
              // fall through with no extra handling.
              switch (item.GetType().Name)
              {
                case "TabControl":
                  foreach (TabPage tabpage in ((TabControl)item).TabPages)
                  {
                    resources.ApplyResources(tabpage, tabpage.Name);
                    localize(tabpage.Controls, resources);
                  }
                  break;
                case "MenuStrip":
                  foreach (ToolStripMenuItem toolStripItem in ((ToolStrip)item).Items)
                  {
                    resources.ApplyResources(toolStripItem, toolStripItem.Name);
                    GetMenuItems(toolStripItem.DropDownItems, resources);
                  }
                  break;
                case "StatusStrip":
                case "ToolStrip":
                  // Each item is matched by its exact type name, and item types not listed here,
                  // such as separators, are left unlocalized.
                  for (int i = 0; i < ((ToolStrip)item).Items.Count; i++)
                  {
                    switch (((ToolStrip)item).Items[i].GetType().Name)
                    {
                      case "ToolStripButton":
                      case "ToolStripComboBox":
                      case "ToolStripLabel":
                      case "ToolStripMenuItem":
                      case "ToolStripProgressBar":
                      case "ToolStripStatusLabel":
                      case "ToolStripTextBox":
                        var tsb = ((ToolStrip)item).Items[i];
                        resources.ApplyResources((object)tsb, tsb.Name);
                        break;

                      // Split and drop-down buttons also have their drop-down menus localized
                      // recursively.
                      case "ToolStripSplitButton":
                        var tssb = (ToolStripSplitButton)(((ToolStrip)item).Items[i]);
                        resources.ApplyResources(tssb, tssb.Name);
                        GetMenuItems(tssb.DropDownItems, resources);
                        break;

                      case "ToolStripDropDownButton":
                        var tsddb = (ToolStripDropDownButton)(((ToolStrip)item).Items[i]);
                        resources.ApplyResources(tsddb, tsddb.Name);
                        GetMenuItems(tsddb.DropDownItems, resources);
                        break;
                    }
                  }
                  break;
                case "ListView":
                  // Column text is keyed by the column's Tag, not its name; a column with a null
                  // Tag, or whose key has no resource or an empty one, keeps its current text.
                  string ligStr = "";
                  var listView = (ListView)item;
                  for (int i = 0; i < listView.Columns.Count; i++)
                  {
                    if (listView.Columns[i].Tag == null)
                    {
                      continue;
                    }

                    ligStr = resources.GetString(listView.Columns[i].Tag.ToString());
                    if (ligStr == null || ligStr == "")
                    {
                      continue;
                    }

                    listView.Columns[i].Text = ligStr;
                  }
                  break;
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Applies resources to every item by Name and recurses depth-first only into the submenus of
    /// menu items; other item types get only their own resources.
    /// </summary>
    private static void GetMenuItems(ToolStripItemCollection a_oToolStripItemCollection, ComponentResourceManager resources)
    {
      foreach (ToolStripItem toolStripItem in a_oToolStripItemCollection)
      {
        resources.ApplyResources(toolStripItem, toolStripItem.Name);

        switch (toolStripItem.GetType().Name)
        {
          case "ToolStripMenuItem":
            GetMenuItems(((ToolStripMenuItem)toolStripItem).DropDownItems, resources);
            break;
        }
      }
    }
    #endregion//Localization
  }
}
