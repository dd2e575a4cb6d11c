// Stand-in for the vendor's shared QuaneniaSoftware.Windows.LogicalChildrenCollection<T>.
using System.Collections.ObjectModel;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows
{
	/// <summary>
	/// A collection whose items become logical children of its parent, and also visual children
	/// when <c>isVisualParent</c> is set and the parent is an <see cref="IVisualParent"/>.
	/// </summary>
	public class LogicalChildrenCollection<T> : Collection<T>
	{
		private readonly ILogicalParent parent;
		private readonly bool isVisualParent;

		public LogicalChildrenCollection(ILogicalParent parent, bool isVisualParent)
		{
			this.parent = parent;
			this.isVisualParent = isVisualParent;
		}

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			this.Attach(item);
		}

		protected override void SetItem(int index, T item)
		{
			this.Detach(this[index]);
			base.SetItem(index, item);
			this.Attach(item);
		}

		protected override void RemoveItem(int index)
		{
			T item = this[index];
			base.RemoveItem(index);
			this.Detach(item);
		}

		protected override void ClearItems()
		{
			T[] items = new T[this.Count];
			this.CopyTo(items, 0);
			base.ClearItems();
			foreach (T item in items)
				this.Detach(item);
		}

		private void Attach(T item)
		{
			if (item == null || this.parent == null)
				return;
			this.parent.AddLogicalChild(item);
			Visual visual = item as Visual;
			IVisualParent visualParent = this.parent as IVisualParent;
			if (this.isVisualParent && visual != null && visualParent != null)
				visualParent.AddVisualChild(visual);
		}

		private void Detach(T item)
		{
			if (item == null || this.parent == null)
				return;
			Visual visual = item as Visual;
			IVisualParent visualParent = this.parent as IVisualParent;
			if (this.isVisualParent && visual != null && visualParent != null)
				visualParent.RemoveVisualChild(visual);
			this.parent.RemoveLogicalChild(item);
		}
	}
}
