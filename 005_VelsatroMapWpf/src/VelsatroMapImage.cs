using System.Windows.Media;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// A shape painted with a picture. Background starts as an empty ImageBrush whose ImageSource the
    /// map fills in; ImageType is the picture's format (BMP, GIF, JPG or PNG), used to save it.
    /// </summary>
    public class VelsatroMapImage : VelsatroMapShape
    {
        public VelsatroMapImage()
        {
            Background = new ImageBrush() { Stretch = Stretch.Fill };
        }

        public string ImageType { get; set; }

        /// <summary>
        /// The copy shares the picture's brush and takes the shape settings through
        /// ReplicateAppearanceFrom.
        /// </summary>
        internal override VelsatroMapShape Clone()
        {
            VelsatroMapImage emi = new VelsatroMapImage
            {
                ImageType = this.ImageType,
                IsOnMap = this.IsOnMap,
                IsUnit = this.IsUnit
            };
            emi.ReplicateAppearanceFrom(this);
            return emi;
        }
    }
}
