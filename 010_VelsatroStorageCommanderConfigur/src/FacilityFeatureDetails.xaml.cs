/*
 * Edits one unit feature in a dialog, with its icon chosen either from the company's icon images,
 * which load when the window opens, or from an imported image file. An import decodes the file and
 * keeps it as a pending binary object until OK is pressed. OK requires a description, uploads any
 * pending image first and links its ObjectId to the feature, then saves the feature and closes
 * only if that save succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
	public partial class FacilityFeatureDetails : Window
	{
		#region Public Properties
		/// <summary>
		/// The feature being edited; handlers change its fields directly, so the caller's object
		/// carries the edits.
		/// </summary>
		public static DependencyProperty FeatureProperty = DependencyProperty.Register("Feature", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._UnitFeature), typeof(FacilityFeatureDetails));
		public Velsatro.StorageCommander.ConfigurationManager.ESTServices._UnitFeature Feature
		{
			get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._UnitFeature)GetValue(FeatureProperty); }
			set { SetValue(FeatureProperty, value); }
		}

		public static DependencyProperty ImagesProperty = DependencyProperty.Register("Images", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._BinaryObject[]), typeof(FacilityFeatureDetails));
		public Velsatro.StorageCommander.ConfigurationManager.ESTServices._BinaryObject[] Images
		{
			get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._BinaryObject[])GetValue(ImagesProperty); }
			set { SetValue(ImagesProperty, value); }
		}
		#endregion

		#region Private Properties
		/// <summary>
		/// Image imported in this session and not yet uploaded; stays null when an existing image
		/// is picked from the combo box.
		/// </summary>
		private Velsatro.StorageCommander.ConfigurationManager.ESTServices._BinaryObject imageObject;
		#endregion

		#region Constructor
		public FacilityFeatureDetails()
		{
			this.InitializeComponent();
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Decodes the chosen file at a height of 32 pixels, converts it with the feature's
		/// description as its name and shows it at once through Feature.Icon. The upload waits
		/// until OK.
		/// </summary>
		private void buttonImport_Click(object sender, RoutedEventArgs e)
		{
			Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
			dialog.Title = "Import Image File";
			dialog.Filter = "Image Files(*.jpg,*.bmp,*.tif,*.gif)|*.jpg;*.bmp;*.tiff;*.gif|All Files(*.*)|*.*";

			if (dialog.ShowDialog().GetValueOrDefault())
			{
				BitmapImage image = new BitmapImage();
				image.BeginInit();
				image.DecodePixelHeight = 32;
				image.UriSource = new System.Uri(dialog.FileName);
				image.EndInit();

				imageObject = App.CreateObjectFromImage(image, this.Feature.Description);
				imageObject.OwnerId = Guid.Empty;
				imageObject.ImageCategory = Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumImageCategoryType.Icon;
				image = null;

				this.Feature.Icon = imageObject.Content;
			}
		}

		private void buttonOK_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (string.IsNullOrEmpty(this.Feature.Description))
				{
					MessageBox.Show("The description cannot be empty.");
					this.textboxDesc.Focus();
					return;
				}

				// The pending image is uploaded before the feature so that ImageId can point at
				// it; a failed upload returns without saving the feature and leaves the dialog
				// open.
				if (this.imageObject != null)
				{
					// An image that has no id gets a new one here, so the feature can reference
					// it.
					if (this.imageObject.ObjectId == Guid.Empty)
					{
						this.imageObject.ObjectId = Guid.NewGuid();
					}

					this.imageObject.DocumentType = EnumDocumentTypes.None;
					this.imageObject.ImageType = EnumImageFormatTypes.jpeg;
					this.imageObject.ImageCategory = EnumImageCategoryType.Icon;
					this.imageObject.OwnerId = Guid.Empty;
					Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_BinaryObject imageResponse = App.estClient.UpdateBinaryObject(this.imageObject, App.RegistrationAuthorization);
					if (!imageResponse.Success)
					{
						App.MessageBoxShow(imageResponse.ErrorDescription[0]);
						return;
					}
					this.Feature.ImageId = this.imageObject.ObjectId;
				}

				// The dialog closes with a true result only when this save succeeds; otherwise the
				// first error is shown and the dialog stays open.
				Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response respFeature = App.estClient.UpdateUnitFeature(this.Feature, App.RegistrationAuthorization);
				if (respFeature.Success)
				{
					this.DialogResult = true;
					this.Close();
				}
				else
				{
					App.MessageBoxShow(respFeature.ErrorDescription[0]);
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Copies only the selected image's content into Feature.Icon.
		/// </summary>
		private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this.comboImages.SelectedItem != null)
			{
				this.Feature.Icon = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices._BinaryObject)this.comboImages.SelectedItem).Content;
			}
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			this.Icon = this.Owner.Icon;
			this.Images = App.estClient.GetCompanyImagesByType(Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumImageCategoryType.Icon, App.RegistrationAuthorization);
		}
		#endregion

	}
}
