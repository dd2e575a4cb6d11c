/*
 * Bundles the size, space and location given to the constructor into a read-only object, exposed
 * through getters and two display strings.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class UnitSize
    {
        private _Location _location;
        private _Size _size;
        private _Space _space;

        public UnitSize(_Size size, _Space space, _Location location)
        {
            _size = size;
            _space = space;
            _location = location;
        }

        public _Location Location
        {
            get
            {
                return _location;
            }
        }

        /// <summary>
        /// Joins the business name and the size description with one space, e.g. Downtown and 10x10
        /// give Downtown 10x10. Location and its LocationInfo must be non-null.
        /// </summary>
        public string LocationSize
        {
            get
            {
                return _location.LocationInfo.BusinessName + " " + _size.Description;
            }
        }

        public _Size Size
        {
            get
            {
                return _size;
            }
        }

        public _Space Space
        {
            get
            {
                return _space;
            }
        }

        /// <summary>
        /// Formats as description - space name (business name), e.g. 10x10 - A12 (Downtown). This
        /// is the text a WPF item list shows for the object when no template or display path is
        /// set.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - {1} ({2})", _size.Description, _space.Name, _location.LocationInfo.BusinessName);
        }
    }
}
