// Stand-in for the vendor's shared QuaneniaSoftware.Windows.ILogicalParent.
namespace QuaneniaSoftware.Windows
{
	/// <summary>An element that can take logical children it does not hold itself.</summary>
	public interface ILogicalParent
	{
		void AddLogicalChild(object child);

		void RemoveLogicalChild(object child);
	}
}
