// Stand-in for the vendor's shared QuaneniaSoftware.Windows.LogicalTreeHelperExtended.
using System.Collections;
using System.Collections.Generic;

namespace QuaneniaSoftware.Windows
{
	public static class LogicalTreeHelperExtended
	{
		/// <summary>
		/// Joins logical children into one enumerator: each source may be an <see cref="IEnumerator"/>,
		/// an <see cref="IEnumerable"/> or a single child; nulls are skipped.
		/// </summary>
		public static IEnumerator Merge(params object[] sources)
		{
			List<object> children = new List<object>();
			if (sources != null) {
				foreach (object source in sources) {
					if (source == null)
						continue;
					IEnumerator enumerator = source as IEnumerator;
					IEnumerable enumerable = source as IEnumerable;
					if (enumerator != null) {
						while (enumerator.MoveNext())
							if (enumerator.Current != null) children.Add(enumerator.Current);
					}
					else if (enumerable != null && !(source is string)) {
						foreach (object child in enumerable)
							if (child != null) children.Add(child);
					}
					else
						children.Add(source);
				}
			}
			return children.GetEnumerator();
		}
	}
}
