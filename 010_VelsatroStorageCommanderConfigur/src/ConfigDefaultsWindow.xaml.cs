/*
 * Lets the user pick a XAML resource dictionary from the "Resource Dictionaries" folder beside the
 * executable and swap it into the application's merged resources. Window_Loaded fills the combo
 * with the folder's .xaml files and preselects one. Apply loads the selection at once. OK loads it
 * only after a selection change, then saves the settings and closes with DialogResult true.
 */
using Velsatro.StorageCommander.ConfigurationManager.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Velsatro.StorageCommander.ConfigurationManager
{
  /// <summary>
  /// Interaction logic for FacilityDefaultsWindow.xaml
  /// </summary>
  public partial class ConfigDefaultsWindow : Window
  {
    /// <summary>
    /// Full path of the dictionary most recently loaded by SetResourceDictionary; null until that
    /// method runs with a selection.
    /// </summary>
    public string SelectedFileName;
    /// <summary>
    /// Set by a combo selection change and never reset here, so after one change every OK reloads
    /// the chosen file.
    /// </summary>
    private bool bIsDirty;
    #region Constructors
    public ConfigDefaultsWindow()
    {
      InitializeComponent();
      bIsDirty = false;
    }
    #endregion Constructors
    #region Methods
    /// <summary>
    /// Reloads and merges the selection whether or not bIsDirty is set, so the file is read again
    /// on each press.
    /// </summary>
    private void buttonApply_Click(object sender, RoutedEventArgs e)
    {
      SetResourceDictionary();
    }
    private void buttonClose_Click(object sender, RoutedEventArgs e)
    {
      Close();
    }
    private void buttonOK_Click(object sender, RoutedEventArgs e)
    {
      if (bIsDirty)
      {
        SetResourceDictionary();
      }
      Settings.Default.Save();
      DialogResult = true;
      Close();
    }
    private void comboSchemas_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      bIsDirty = true;
    }
    /// <summary>
    /// Any failure to read or parse the file is not caught here and reaches the calling click
    /// handler. The cast throws when the file's root element is not a ResourceDictionary.
    /// </summary>
    private void SetResourceDictionary()
    {
      if (this.comboSchemas.SelectedIndex >= 0)
      {
        ResourceDictionary newTheme = null;
        SelectedFileName = ((FileInfo)this.comboSchemas.SelectedItem).FullName;
        // The stream is closed once parsing ends, before the merged dictionaries are touched.
        using (FileStream reader = new FileStream(SelectedFileName, FileMode.Open, FileAccess.Read))
        {
          newTheme = (ResourceDictionary)System.Windows.Markup.XamlReader.Load(reader);
        }
        // With no merged dictionaries there is nothing to replace, so the new theme is simply
        // added.
        if (Application.Current.Resources.MergedDictionaries.Count > 0)
        {
          ResourceDictionary currentTheme = new ResourceDictionary();
          foreach (ResourceDictionary mergedDictionary in Application.Current.Resources.MergedDictionaries)
          {
            // The current theme is taken to be the last merged dictionary with more than 15 keys.
            // If none qualifies, currentTheme stays a new empty dictionary, nothing is removed, and
            // the new theme is added alongside the others.
            if (mergedDictionary.Keys.Count > 15)
            {
              currentTheme = mergedDictionary;
            }
          }
          // currentTheme is either a real merged dictionary or the fresh empty one, which the
          // collection never contains. For example, with merged [A (5 keys), B (40), C (20)], C is
          // removed and the new theme takes its place at the end.
          if (Application.Current.Resources.MergedDictionaries.Contains(currentTheme))
          {
            Application.Current.Resources.MergedDictionaries.Remove(currentTheme);
          }
        }
        // Added last, so for keys defined in more than one merged dictionary its values win.
        Application.Current.Resources.MergedDictionaries.Add(newTheme);
      }
    }
    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      Application.Current.MainWindow.Focus();
    }
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      try
      {
        if (!DesignerProperties.GetIsInDesignMode(this))
        {
          DirectoryInfo directoryInfo = new DirectoryInfo(System.Windows.Forms.Application.StartupPath + @"\Resource Dictionaries");
          if (directoryInfo.Exists)
          {
            FileInfo[] fileInfo = directoryInfo.GetFiles("*.xaml");
            if (fileInfo != null)
            {
              foreach (FileInfo info in fileInfo)
              {
                //filter out OEM and default themes
                if (!info.Name.Contains("OEM") && !info.Name.Contains("Default"))
                {
                  this.comboSchemas.Items.Add(info);
                  // Compares the entry's string form with only the file-name part of the
                  // Preferences setting. If several entries matched, the last one would stay
                  // selected.
                  if (!string.IsNullOrEmpty(global::Velsatro.StorageCommander.ConfigurationManager.Properties.Settings.Default.Preferences)
                  && (info.ToString() == System.IO.Path.GetFileName(global::Velsatro.StorageCommander.ConfigurationManager.Properties.Settings.Default.Preferences)))
                  {
                    this.comboSchemas.SelectedItem = info;
                  }
                }
              }
            }
          }
          else
          {
            App.LogError("Unable to locate 'Resource Dictionaries' folder.", true);
          }
          // Falls back to the first listed file when nothing matched the saved preference.
          if ((this.comboSchemas.Items.Count > 0) && (this.comboSchemas.SelectedItem == null))
          {
            this.comboSchemas.SelectedIndex = 0;
          }
        }
      }
      catch (Exception ex)
      {
        // Errors are logged, and the window stays open with whatever entries were added before the
        // failure.
        App.LogError(ex);
      }

    }
    #endregion Methods
  }
}
