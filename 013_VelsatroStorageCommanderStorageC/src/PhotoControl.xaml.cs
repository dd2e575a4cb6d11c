/*
 * Lets a user add and remove photos, held as a _BinaryObject array in a bindable Photos property.
 * Adding appends the image from a NewPhoto dialog, and deleting removes the selected photo. Both
 * replace the whole array so bindings see a change, and set IsDirty. Hovering a row selects it, so
 * delete and double-click act on the photo under the pointer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    /// <summary>
    /// Interaction logic for PhotoControl.xaml
    /// </summary>
    public partial class PhotoControl : UserControl {
        public static DependencyProperty PhotosProperty = DependencyProperty.Register("Photos", typeof(_BinaryObject[]), typeof(PhotoControl));
        public bool IsDirty = false;

        public _BinaryObject[] Photos {
            get { return (_BinaryObject[])GetValue(PhotosProperty); }
            set { SetValue(PhotosProperty, value); }
        }

        public PhotoControl() {
            InitializeComponent();
            IsDirty = false;
        }

        private void buttonAdd_Click(object sender, RoutedEventArgs e) {
            NewPhoto photo = new NewPhoto();
            photo.Owner = App.GetTopParent(this);
            if (photo.ShowDialog() == true) {
                // Starts from an empty list and copies existing photos only when there are any, so
                // a null Photos is handled. The new photo goes at the end.
                List<_BinaryObject> photos = new List<_BinaryObject>();
                if (Photos != null && Photos.Length > 0) {
                    photos.AddRange(Photos);
                }

                photos.Add(photo.imageObject);
                Photos = photos.ToArray();

                IsDirty = true;
            }
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e) {
            // Without this guard the list constructor would throw on a null array.
            if (Photos == null) {
                return;
            }
            List<_BinaryObject> photos = new List<_BinaryObject>(Photos);
            // Removing a null selection leaves the list unchanged, but a new array is still
            // assigned and IsDirty set.
            photos.Remove(listPhotos.SelectedItem as _BinaryObject);
            Photos = photos.ToArray();

            IsDirty = true;
        }

        private void Grid_MouseEnter(object sender, MouseEventArgs e) {
            // The hovered row's DataContext is its _BinaryObject, which becomes the list
            // selection.
            Grid panel = sender as Grid;
            listPhotos.SelectedItem = panel.DataContext;

            if (!listPhotos.IsFocused) {
                listPhotos.Focus();
            }
        }

        private void Image_MouseDown(object sender, MouseButtonEventArgs e) {
            // Double-click shows the selected photo's content in a modal ImageWindow.
            if (e.ClickCount > 1) {
                ImageWindow window = new ImageWindow();
                window.Owner = App.GetTopParent(this);
                window.ImageContent = (listPhotos.SelectedItem as _BinaryObject).Content;
                window.BinaryObject = listPhotos.SelectedItem as _BinaryObject;
                window.ShowDialog();
            }
        }
    }
}
