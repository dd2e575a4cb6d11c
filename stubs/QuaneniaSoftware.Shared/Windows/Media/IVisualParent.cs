// Stand-in for the vendor's shared QuaneniaSoftware.Windows.Media.IVisualParent.
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Media
{
	/// <summary>An element that can take visual children it does not hold itself.</summary>
	public interface IVisualParent
	{
		void AddVisualChild(Visual child);

		void RemoveVisualChild(Visual child);
	}
}
