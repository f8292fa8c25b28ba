/*
 * Fills a Telerik grid with five sample rows and, whenever the selection changes, forces the
 * selection back to the fourth row. The selection handler only queues changeSelectedRow on the
 * dispatcher, so the grid finishes its own selection update before that row is selected again.
 */
using System.Collections;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Point=System.Windows.Point;

namespace WpfApplication1
{
	public partial class Window1 : Window
	{
		public Window1()
		{
			InitializeComponent();

			this.radGridViewSelection.ItemsSource = GetObjectData();
		}

		void radGridViewSelection_SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			// Background priority runs changeSelectedRow after the current selection change has
			// been processed.
			this.Dispatcher.BeginInvoke(new SelectRow(changeSelectedRow), System.Windows.Threading.DispatcherPriority.Background);
		}

		public class TestListItem
		{
			public TestListItem(string textColumn, int? nullableIntColumn)
			{
				this.StringColumn = textColumn;
				this.NullableIntColumn = nullableIntColumn;
			}

			public string StringColumn{get; set;}
			public int? NullableIntColumn{ get; set;}
		}

		private delegate void SelectRow();

		private static ArrayList GetObjectData()
		{
			var data = new ArrayList();

			// Item 2 holds a null NullableIntColumn, and Items 4 and 5 share the value 4.
			data.Add(new TestListItem("Item 1", 1));
			data.Add(new TestListItem("Item 2", null));
			data.Add(new TestListItem("Item 3", 3));
			data.Add(new TestListItem("Item 4", 4));
			data.Add(new TestListItem("Item 5", 4));

			return data;
		}

		private void changeSelectedRow()
		{
			// Index 3 is "Item 4". The comparison ends the cycle, because setting SelectedItem
			// raises SelectionChanged again.
			if (this.radGridViewSelection.SelectedRecords.Count > 0 && this.radGridViewSelection.SelectedRecords[0] != this.radGridViewSelection.Records[3])
			{
				this.radGridViewSelection.SelectedRecords[0].IsSelected = false;
				this.radGridViewSelection.SelectedItem = this.radGridViewSelection.Items[3];

			}
		}
	}
}
