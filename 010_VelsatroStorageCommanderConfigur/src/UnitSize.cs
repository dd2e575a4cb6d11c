/*
 * Pairs a unit size with a space as one read-only value, built through the constructor, whose text
 * form names both.
 */
namespace Velsatro.StorageCommander.ConfigurationManager
{
	public class UnitSize
	{
		#region Private Properties
		private Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size _size;

		private Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space _space;
		#endregion

		#region Constructor
		public UnitSize(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size size, Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space space)
		{
			_size = size;
			_space = space;
		}
		#endregion

		#region Public Properties
		public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size Size
		{
			get { return _size; }
		}

		public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space Space
		{
			get { return _space; }
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Size description, then space name: "10x10" and "A12" give "10x10 - A12".
		/// </summary>
		public override string ToString()
		{
			return _size.Description + " - " + _space.Name;
		}
		#endregion
	}
}
