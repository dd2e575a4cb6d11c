// Stand-in for the vendor's shared QuaneniaSoftware.Windows.Media.VisualTreeHelperExtended.
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace QuaneniaSoftware.Windows.Media
{
	public static class VisualTreeHelperExtended
	{
		/// <summary>
		/// Returns the nearest ancestor of <paramref name="element"/> (not the element itself) that is of
		/// <paramref name="ancestorType"/>, walking the visual tree and the logical tree where there is no visual parent.
		/// </summary>
		public static DependencyObject GetAncestor(DependencyObject element, Type ancestorType)
		{
			if (element == null || ancestorType == null)
				return null;
			DependencyObject current = GetParent(element);
			while (current != null) {
				if (ancestorType.IsInstanceOfType(current))
					return current;
				current = GetParent(current);
			}
			return null;
		}

		private static DependencyObject GetParent(DependencyObject element)
		{
			DependencyObject parent = null;
			if (element is Visual || element is Visual3D)
				parent = VisualTreeHelper.GetParent(element);
			if (parent == null)
				parent = LogicalTreeHelper.GetParent(element);
			return parent;
		}
	}
}
