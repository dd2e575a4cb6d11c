/*
 * A WPF dialog for choosing a group in a combo box and assigning features to it through a picklist
 * control, backed by the service client App.estClient. On load, a BackgroundWorker fetches all
 * features and all groups off the UI thread. Its completion handler publishes the groups, selects
 * one, and fills the picklist's source list. Choosing a group loads that group's features into the
 * selection list. The Select and Clear buttons edit that list and set the picklist's IsDirty flag.
 * SaveGroupFeatures writes the pending list back when the group changes, on OK, or on closing.
 */
namespace Velsatro.StorageCommander.ConfigurationManager
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Data;
  using System.Windows.Input;

  using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

  /// <summary>
  /// Interaction logic for GroupSetupWindow.xaml
  /// </summary>
  public partial class GroupSetupWindow : Window
  {
    // some notes on variables names -
    // for some reason, fields that are manipulated from the worker thread start with an underscore
    // while fields manipulated only from UI thread start with lowercase or are dependency properties
    // ... the current code does not always follow this pattern

    #region "dependency properties"

    public static DependencyProperty CurrentEmployeeProperty = DependencyProperty.Register("CurrentEmployee", typeof(_Employee), typeof(GroupSetupWindow));

    /// <summary>
    /// Groups is always replaced with a new array, never edited in place; both the reload and the
    /// delete path assign a fresh array.
    /// </summary>
    public static DependencyProperty GroupsProperty = DependencyProperty.Register("Groups", typeof(_Group[]), typeof(GroupSetupWindow));

    public _Employee CurrentEmployee
    {
      get
      {
        return (_Employee)this.GetValue(CurrentEmployeeProperty);
      }

      set
      {
        this.SetValue(CurrentEmployeeProperty, value);
      }
    }

    public _Group[] Groups
    {
      get
      {
        return (_Group[])this.GetValue(GroupsProperty);
      }

      set
      {
        this.SetValue(GroupsProperty, value);
      }
    }

    #endregion "dependency properties"

    #region "private members"

    /// <summary>
    /// Description of a group to select after the next reload; empty means select the first group
    /// instead.
    /// </summary>
    private string _desc;
    /// <summary>
    /// Every feature from the service, written by the worker; it fills the picklist source list and
    /// is what Select All copies.
    /// </summary>
    private _Feature[] _features;
    /// <summary>
    /// Features assigned to the current group; every edit assigns this same array to the selection
    /// list's ItemsSource, and it is what SaveGroupFeatures sends.
    /// </summary>
    private _Feature[] _featuresGroup;
    /// <summary>
    /// Handoff slot from the worker thread to the completion handler, cleared once consumed.
    /// </summary>
    private _Group[] _groups;
    /// <summary>
    /// Created and started in Window_Loaded, detached and disposed in Window_Closing.
    /// </summary>
    private BackgroundWorker _worker;

    #endregion "private members"

    /// <summary>
    /// Initializes a new instance of the GroupSetupWindow class.
    /// </summary>
    public GroupSetupWindow()
    {
      this.InitializeComponent();

      // Starting empty makes the first load select the group at index 0.
      this._desc = string.Empty;
    }

    #region "event methods"

    private void _worker_DoWork(object sender, DoWorkEventArgs e)
    {
      try
      {
        // Runs on the worker thread and only writes fields; if a call throws, the exception is
        // logged and the fields it did not reach keep their earlier values.
        this._features = App.estClient.GetFeatures(Guid.Empty, App.RegistrationAuthorization);
        this._groups = App.estClient.GetGroups(Guid.Empty, App.RegistrationAuthorization);
      }
      catch (Exception ex)
      {
        App.LogError(ex);
      }
    }

    private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      try
      {
        this.Focus();

        // Falls back to the groups already shown, then to an empty array, so a failed fetch keeps
        // the current list instead of clearing it.
        this.Groups = this._groups ?? this.Groups ?? new _Group[0];
        // Cleared so a later failed fetch cannot reuse this result.
        this._groups = null;

        if (string.IsNullOrEmpty(this._desc))
        {
          if (this.Groups != null)
          {
            if (this.Groups.Length > 0)
            {
              this.comboGroups.SelectedIndex = 0;
            }
          }
        }
        else
        {
          // Matches by exact Description equality; e.g. after adding "Sales", the group whose
          // Description is "Sales" is selected, and with no match the selection stays as it was.
          foreach (_Group grp in this.Groups)
          {
            if (grp.Description == this._desc)
            {
              this.comboGroups.SelectedItem = grp;
              break;
            }
          }

          // Reset so later reloads fall back to selecting the first group.
          this._desc = string.Empty;
        }

        this.picklistFeatures.listSource.ItemsSource = this._features;

        this.SetPicklistSort();

        App.WaitCursorChange(true);
      }
      catch (Exception ex)
      {
        App.LogError(ex);
      }
    }

    private void buttonAddGroup_Click(object sender, RoutedEventArgs e)
    {
      // The saved cursor is restored in finally on every exit, including the early return for a
      // duplicate name.
      Cursor saveCursor = this.Cursor;

      try
      {
        this.Cursor = Cursors.AppStarting;

        GroupDetailWindow groupDetailWindow = new GroupDetailWindow()
        {
          Owner = this,
          Group = new _Group()
        };

        if (groupDetailWindow.ShowDialog() == true)
        {
          // The duplicate check runs before any service call; on a clash, the existing group is
          // selected instead of creating a new one.
          foreach (_Group grp in this.Groups)
          {
            if (grp.Description == groupDetailWindow.Group.Description)
            {
              MessageBox.Show(
                "The group name you entered already exists.",
                this.FindResource("ApplicationTitle").ToString(),
                MessageBoxButton.OK,
                MessageBoxImage.Warning);

              this.comboGroups.SelectedItem = grp;

              return;
            }
          }

          var rsp = App.estClient.UpdateGroup(groupDetailWindow.Group, App.RegistrationAuthorization);

          if (rsp.Success)
          {
            // Set before the reload so the completion handler can select the new group by its
            // description.
            this._desc = groupDetailWindow.Group.Description;
            System.Threading.Thread.Sleep(1000);
            // RunWorkerAsync throws if the worker is still busy; that exception lands in the catch
            // below and is logged.
            this._worker.RunWorkerAsync();
          }
        }
      }
      catch (Exception ex)
      {
        App.LogError(ex);
      }
      finally
      {
        this.Cursor = saveCursor;
      }
    }

    private void buttonClear_Click(object sender, RoutedEventArgs e)
    {
      // A null group list is treated as empty; selected items are removed from a copy, and the
      // copy becomes the new array.
      var list = new List<_Feature>(this._featuresGroup ?? new _Feature[0]);

      foreach (_Feature feature in this.picklistFeatures.listSelection.SelectedItems)
      {
        list.Remove(feature);
      }

      this._featuresGroup = list.ToArray();
      this.picklistFeatures.listSelection.ItemsSource = this._featuresGroup;

      this.picklistFeatures.IsDirty = true;

      this.SetPicklistSort();
    }

    private void buttonClearAll_Click(object sender, RoutedEventArgs e)
    {
      // A null list empties the selection view; a later save then sends null as the feature list.
      this._featuresGroup = null;
      this.picklistFeatures.listSelection.ItemsSource = this._featuresGroup;

      this.picklistFeatures.IsDirty = true;

      this.SetPicklistSort();
    }

    private void buttonDeleteGroup_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        // The dialog defaults to No, so only an explicit Yes deletes.
        if (MessageBox.Show("Delete this group: " + (this.comboGroups.SelectedItem as _Group).Description.Trim() + "?", string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
        {
          if (App.estClient.DeleteGroup((this.comboGroups.SelectedItem as _Group).GroupId, App.RegistrationAuthorization).Success)
          {
            // After a successful delete, the group is removed locally rather than by reloading
            // from the service.
            var list = new List<_Group>(this.Groups);

            list.Remove(this.comboGroups.SelectedItem as _Group);

            this.Groups = list.ToArray();

            if (this.comboGroups.Items.Count > 0)
            {
              this.comboGroups.SelectedIndex = 0;
            }
          }
        }
      }
      catch (Exception ex)
      {
        App.LogError(ex);
      }
    }

    private void buttonEditGroup_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        GroupDetailWindow groupDetailWindow = new GroupDetailWindow()
        {
          Owner = this,
          Group = this.comboGroups.SelectedItem as _Group
        };

        if (groupDetailWindow.ShowDialog() == true)
        {
          App.estClient.UpdateGroup(groupDetailWindow.Group, App.RegistrationAuthorization);
        }
      }
      catch (Exception ex)
      {
        App.LogError(ex);
      }
    }

    private void buttonOK_Click(object sender, RoutedEventArgs e)
    {
      if (this.picklistFeatures.IsDirty)
      {
        // If the save fails, IsDirty stays true and the window stays open while a group is
        // selected; with no selection, the window closes anyway.
        this.SaveGroupFeatures(this.comboGroups.SelectedItem as _Group);

        if (this.picklistFeatures.IsDirty && this.comboGroups.SelectedItem != null)
        {
          return;
        }
      }

      this.DialogResult = true;
      this.Close();
    }

    private void buttonSelect_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        var list = new List<_Feature>();

        if (this._featuresGroup != null)
        {
          list.AddRange(this._featuresGroup);
        }

        // Features already present are skipped by FeatureId; e.g. choosing feature 5 when it is
        // already assigned adds nothing.
        foreach (_Feature feature in this.picklistFeatures.listSource.SelectedItems)
        {
          if (!list.Exists(feat => feat.FeatureId == feature.FeatureId))
          {
            list.Add(feature);
          }
        }

        this._featuresGroup = list.ToArray();
        this.picklistFeatures.listSelection.ItemsSource = this._featuresGroup;

        this.SetPicklistSort();

        this.picklistFeatures.IsDirty = true;
      }
      catch (Exception ex)
      {
        App.LogError(ex);
      }
    }

    private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        var list = new List<_Feature>();

        // Select All assigns a copy of every loaded feature; if none were loaded, the result is an
        // empty array.
        if (this._features != null)
        {
          list.AddRange(this._features);
        }

        this._featuresGroup = list.ToArray();
        this.picklistFeatures.listSelection.ItemsSource = this._featuresGroup;

        this.picklistFeatures.IsDirty = true;

        this.SetPicklistSort();
      }
      catch (Exception ex)
      {
        App.LogError(ex);
      }
    }

    private void comboGroups_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      try
      {
        if (this.picklistFeatures.IsDirty)
        {
          // Pending edits are saved against the group being left, taken from RemovedItems, before
          // the new group's features replace them.
          this.SaveGroupFeatures(e.RemovedItems[0] as _Group);
        }

        if (this.comboGroups.SelectedItem != null)
        {
          // This service call runs on the UI thread on each selection change.
          this._featuresGroup = App.estClient.GetFeaturesFor((this.comboGroups.SelectedItem as _Group).GroupId, App.RegistrationAuthorization);
          this.picklistFeatures.listSelection.ItemsSource = this._featuresGroup;

          this.SetPicklistSort();
        }
      }
      catch (Exception ex)
      {
        App.LogError(ex);
      }
    }

    #endregion "event methods"

    #region "methods"

    /// <summary>
    /// Sets grp.Features from the selection list and sends _featuresGroup to the service; each edit
    /// assigns both the same array. On failure, the first error description is shown and IsDirty
    /// stays true, which buttonOK_Click checks to keep the window open.
    /// </summary>
    private void SaveGroupFeatures(_Group grp)
    {
      try
      {
        grp.Features = this.picklistFeatures.listSelection.ItemsSource as _Feature[];

        Response_CrossRef rsp = App.estClient.UpdateFeaturesFor(grp.GroupId, this._featuresGroup, App.RegistrationAuthorization);

        if (!rsp.Success)
        {
          App.MessageBoxShow(rsp.ErrorDescription[0]);
        }
        else
        {
          this.picklistFeatures.IsDirty = false;
        }
      }
      catch (Exception ex)
      {
        App.LogError(ex);
      }
    }

    /// <summary>
    /// Applies the same grouping (ProgramType, then Category) and three-level sort to the default
    /// views of the source list, the combo box, and the selection list. The default view belongs to
    /// the collection, so this must be rerun after each new ItemsSource array. A null ItemsSource
    /// yields no ListCollectionView and is skipped.
    /// </summary>
    private void SetPicklistSort()
    {
      ListCollectionView listView = CollectionViewSource.GetDefaultView(this.picklistFeatures.listSource.ItemsSource) as ListCollectionView;

      if (listView != null)
      {
        // Clearing first keeps repeated calls from stacking duplicate group and sort descriptions.
        listView.GroupDescriptions.Clear();
        listView.SortDescriptions.Clear();

        listView.GroupDescriptions.Add(new PropertyGroupDescription("ProgramType"));
        listView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));

        listView.SortDescriptions.Add(new SortDescription("ProgramType", ListSortDirection.Ascending));
        listView.SortDescriptions.Add(new SortDescription("Category", ListSortDirection.Ascending));
        listView.SortDescriptions.Add(new SortDescription("FeatureName", ListSortDirection.Ascending));

        listView.Refresh();
      }

      listView = CollectionViewSource.GetDefaultView(this.comboGroups.ItemsSource) as ListCollectionView;

      if (listView != null)
      {
        listView.GroupDescriptions.Clear();
        listView.SortDescriptions.Clear();

        listView.GroupDescriptions.Add(new PropertyGroupDescription("ProgramType"));
        listView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));

        listView.SortDescriptions.Add(new SortDescription("ProgramType", ListSortDirection.Ascending));
        listView.SortDescriptions.Add(new SortDescription("Category", ListSortDirection.Ascending));
        listView.SortDescriptions.Add(new SortDescription("FeatureName", ListSortDirection.Ascending));

        listView.Refresh();
      }

      listView = CollectionViewSource.GetDefaultView(this.picklistFeatures.listSelection.ItemsSource) as ListCollectionView;

      if (listView != null)
      {
        listView.GroupDescriptions.Clear();
        listView.SortDescriptions.Clear();

        listView.GroupDescriptions.Add(new PropertyGroupDescription("ProgramType"));
        listView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));

        listView.SortDescriptions.Add(new SortDescription("ProgramType", ListSortDirection.Ascending));
        listView.SortDescriptions.Add(new SortDescription("Category", ListSortDirection.Ascending));
        listView.SortDescriptions.Add(new SortDescription("FeatureName", ListSortDirection.Ascending));

        listView.Refresh();
      }
    }

    #endregion "methods"

    #region "hook-ups"

    private void Window_Closing(object sender, CancelEventArgs e)
    {
      try
      {
        // Pending feature edits are saved before the window goes away.
        if (this.picklistFeatures.IsDirty)
        {
          this.SaveGroupFeatures(this.comboGroups.SelectedItem as _Group);
        }

        if (this._worker != null)
        {
          // Closing is refused while the initial load is still running; the user has to close
          // again after it finishes.
          if (this._worker.IsBusy)
          {
            // they must have closed before the first thread has completed...
            e.Cancel = true;
            return;
          }

          this._worker.DoWork -= this._worker_DoWork;
          this._worker.RunWorkerCompleted -= this._worker_RunWorkerCompleted;

          this._worker.Dispose();
          this._worker = null;
        }

        // These remove the handlers added in Window_Loaded; a new delegate over the same target
        // and method compares equal, so -= finds them.
        this.picklistFeatures.buttonClear.Click -= new RoutedEventHandler(this.buttonClear_Click);
        this.picklistFeatures.buttonSelect.Click -= new RoutedEventHandler(this.buttonSelect_Click);
        this.picklistFeatures.buttonSelectAll.Click -= new RoutedEventHandler(this.buttonSelectAll_Click);
        this.picklistFeatures.buttonClearAll.Click -= new RoutedEventHandler(this.buttonClearAll_Click);
      }
      catch (Exception ex)
      {
        App.LogError(ex);
      }
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      // Reads Owner.Icon, so the window must have an Owner set before it loads.
      this.Icon = this.Owner.Icon;

      App.WaitCursorChange();

      this.picklistFeatures.buttonClear.Click += new RoutedEventHandler(this.buttonClear_Click);
      this.picklistFeatures.buttonClearAll.Click += new RoutedEventHandler(this.buttonClearAll_Click);
      this.picklistFeatures.buttonSelect.Click += new RoutedEventHandler(this.buttonSelect_Click);
      this.picklistFeatures.buttonSelectAll.Click += new RoutedEventHandler(this.buttonSelectAll_Click);

      // The worker is started only after both of its handlers are attached, so its completion is
      // always handled.
      this._worker = new BackgroundWorker();
      this._worker.DoWork += this._worker_DoWork;
      this._worker.RunWorkerCompleted += this._worker_RunWorkerCompleted;
      this._worker.RunWorkerAsync();
    }

    #endregion "hook-ups"
  }
}
