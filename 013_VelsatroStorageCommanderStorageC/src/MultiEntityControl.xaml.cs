/*
 * Lets the user add, edit and delete a bound array of entity records. The host supplies the array,
 * entity type, contract, location and access flag through dependency properties. New, Edit and
 * double-click all go through EditEntity, which opens a modal EditEntityWindow. Adding or deleting
 * assigns a new array to EntityList. An edit changes the entity in place and refreshes the
 * EntityListCVS view. Any accepted change sets IsDirty so the host can tell there is something to
 * save.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for MultiEntityControl.xaml
    /// </summary>
    public partial class MultiEntityControl : UserControl
    {
        /// <summary>
        /// IsAuthorizedAccess and IsDirty default to false. The other properties have no default,
        /// so EntityList stays null until the host sets it.
        /// </summary>
        public static DependencyProperty ContractProperty = DependencyProperty.Register("Contract", typeof(_Contract), typeof(MultiEntityControl));
        public static DependencyProperty EntityListProperty = DependencyProperty.Register("EntityList", typeof(_Entity[]), typeof(MultiEntityControl));
        public static DependencyProperty EntityTypeProperty = DependencyProperty.Register("EntityType", typeof(EnumEntityTypes), typeof(MultiEntityControl));
        public static DependencyProperty IsAuthorizedAccessProperty = DependencyProperty.Register("IsAuthorizedAccess", typeof(Boolean), typeof(MultiEntityControl), new PropertyMetadata(false));
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(Boolean), typeof(MultiEntityControl), new PropertyMetadata(false));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(MultiEntityControl));


        public _Contract Contract
        {
            get { return (_Contract)GetValue(ContractProperty); }
            set { SetValue(ContractProperty, value); }
        }
        public _Entity[] EntityList
        {
            get { return (_Entity[])GetValue(EntityListProperty); }
            set { SetValue(EntityListProperty, value); }
        }
        public EnumEntityTypes EntityType
        {
            get { return (EnumEntityTypes)GetValue(EntityTypeProperty); }
            set { SetValue(EntityTypeProperty, value); }
        }
        public Boolean IsAuthorizedAccess
        {
            get { return (Boolean)GetValue(IsAuthorizedAccessProperty); }
            set { SetValue(IsAuthorizedAccessProperty, value); }
        }
        public Boolean IsDirty
        {
            get { return (Boolean)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }
        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }
        
        public MultiEntityControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The clicked button's Tag carries the entity for that row. Nothing happens unless the
        /// user confirms with OK, and Cancel is the default button.
        /// </summary>
        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            _Entity entity = ((Button)sender).Tag as _Entity;

            if (entity != null)
            { 
                if ((App.MessageBoxShow(String.Format("Delete the contact {0} {1}?", entity.FirstName, entity.LastName), this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel)) == MessageBoxResult.OK)
                { 
                    // Assigning a new array instead of changing the old one makes EntityList
                    // report a changed value, so bindings on it update.
                    List<_Entity> entityList = new List<_Entity>(EntityList);

                    entityList.Remove(entity);

                    EntityList = entityList.ToArray();

                    IsDirty = true;
                }
            }
        }

        private void buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            _Entity entity = ((Button)sender).Tag as _Entity;

            // An edit changes the entity object in place, so the array reference stays the same.
            // Refreshing the collection view makes it re-read the edited item.
            if (entity != null && EditEntity(entity))
            {
                CollectionViewSource listSource = this.FindResource("EntityListCVS") as CollectionViewSource;
                if (listSource.View != null)
                    listSource.View.Refresh();
            }
        }

        private void buttonNew_Click(object sender, RoutedEventArgs e)
        {
            _Entity entity = new _Entity();
            // A new entity starts with its birthday and license expiration at 1 January 1900,
            // local time.
            entity.Birthday = entity.DriversLicenseExpiration = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Local);

            // The entity joins the list only when the dialog is accepted. If the dialog is
            // cancelled, the new object is dropped.
            if (EditEntity(entity))
            {
                List<_Entity> entityList = new List<_Entity>();

                // A null or empty EntityList is treated as empty, so the first entity starts a new
                // one-item array.
                if (EntityList != null && EntityList.Length > 0)
                    entityList.AddRange(EntityList);

                entityList.Add(entity);

                EntityList = entityList.ToArray();

                IsDirty = true;
            }
        }

        /// <summary>
        /// The entity's Type is set to this control's EntityType before the dialog opens, so that
        /// change stays even if the user cancels. The method returns true, and marks the control
        /// dirty, only when ShowDialog returns true.
        /// </summary>
        private Boolean EditEntity(_Entity entity)
        {
            entity.Type = EntityType;

            EditEntityWindow editEntityWindow = new EditEntityWindow();
            editEntityWindow.Owner = App.GetTopParent(this);
            editEntityWindow.Entity = entity;
            editEntityWindow.IsAuthorizedAccess = IsAuthorizedAccess;
            editEntityWindow.Location = Location;

            if ((bool)editEntityWindow.ShowDialog())
            {
                IsDirty = true;
                return true;
            }
            return false;
        }

        private void listboxEntity_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (listboxEntity.SelectedIndex >= 0)
            { 
                // Only a double-click on an element inside the selected item's container opens the
                // editor. Clicks on empty list space or the scrollbar are ignored even while an
                // item is selected.
                UIElement source = e.MouseDevice.DirectlyOver as UIElement;

                ListBoxItem srcItem = listboxEntity.ItemContainerGenerator.ContainerFromIndex(listboxEntity.SelectedIndex) as ListBoxItem;
                if (srcItem != null && source != null && source.IsDescendantOf(srcItem))
                {
                    if (EditEntity(listboxEntity.SelectedItem as _Entity))
                    { 
                        CollectionViewSource listSource = this.FindResource("EntityListCVS") as CollectionViewSource;
                        if (listSource.View != null)
                            listSource.View.Refresh();
                    }
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The tooltip uses the enum member name, for example "Create a new X item." when
            // EntityType is X.
            buttonNew.ToolTip = String.Format("Create a new {0} item.", EntityType.ToString());
        }
    }

}
