// Stand-in for the grid control library, which no package registry serves: WPF's DataGrid does the work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
	public class RadGridView : ContentControl
	{
		private readonly DataGrid dataGrid = new DataGrid();
		private readonly Dictionary<object, Record> records = new Dictionary<object, Record>();

		public RadGridView()
		{
			this.Content = this.dataGrid;
			this.dataGrid.SelectionChanged += (sender, e) => this.SelectionChanged?.Invoke(this, new SelectionChangeEventArgs());
		}

		public event EventHandler<SelectionChangeEventArgs> SelectionChanged;

		public IEnumerable ItemsSource
		{
			get { return this.dataGrid.ItemsSource; }
			set { this.dataGrid.ItemsSource = value; }
		}

		public object SelectedItem
		{
			get { return this.dataGrid.SelectedItem; }
			set { this.dataGrid.SelectedItem = value; }
		}

		public ItemCollection Items
		{
			get { return this.dataGrid.Items; }
		}

		public IList<Record> Records
		{
			get { return this.Items.Cast<object>().Select(this.GetRecord).ToList(); }
		}

		public IList<Record> SelectedRecords
		{
			get { return this.Records.Where(record => record.IsSelected).ToList(); }
		}

		private Record GetRecord(object item)
		{
			Record record;
			if (!this.records.TryGetValue(item, out record))
			{
				record = new Record(this.dataGrid, item);
				this.records.Add(item, record);
			}
			return record;
		}
	}

	/// <summary>
	/// The arguments in this stub are empty, unlike Telerik's SelectionChangeEventArgs, which lists
	/// the items added to and removed from the selection in AddedItems and RemovedItems.
	/// </summary>
	public class SelectionChangeEventArgs : EventArgs
	{
	}
}

namespace Telerik.Windows.Controls.GridView
{
	public class Record
	{
		private readonly DataGrid dataGrid;
		private readonly object item;

		internal Record(DataGrid dataGrid, object item)
		{
			this.dataGrid = dataGrid;
			this.item = item;
		}

		public bool IsSelected
		{
			get { return this.dataGrid.SelectedItems.Contains(this.item); }
			set
			{
				if (value)
				{
					this.dataGrid.SelectedItems.Add(this.item);
				}
				else
				{
					this.dataGrid.SelectedItems.Remove(this.item);
				}
			}
		}
	}
}
