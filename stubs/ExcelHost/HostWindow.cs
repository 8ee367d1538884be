// Stand-in for Excel's window: the add-in's ribbon tab as a ToolStrip (which takes no focus, so a cell
// being edited stays in edit mode, as in Excel) above one grid page per workbook.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Analytics_Excel_Add_In;
using Microsoft.Office.Tools.Excel;
using Microsoft.Office.Tools.Ribbon;

namespace ExcelHost
{
    public class HostWindow : Form
    {
        private readonly ExcelApplication _excel;
        private readonly ToolStrip _ribbon = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Name = "ribbon" };
        private readonly TabControl _books = new TabControl { Dock = DockStyle.Fill };

        public HostWindow(ExcelApplication excel)
        {
            _excel = excel;
            Text = "Excel";
            Size = new Size(1000, 600);
            Controls.Add(_books);
            Controls.Add(_ribbon);
            _ribbon.Dock = DockStyle.Top;
            excel.Window = this;
            foreach (HostWorkbook book in excel.Workbooks)
                ShowBook(book);
            excel.Workbooks.Added += (s, book) => ShowBook(book);
            _books.SelectedIndexChanged += (s, e) =>
            {
                if (_books.SelectedTab != null)
                    ((HostWorkbook)_books.SelectedTab.Tag).Activate();
            };
        }

        public ThisAddIn AddIn { get; private set; }
        public ToolStrip Ribbon { get { return _ribbon; } }

        /// <summary>The grid of the active workbook.</summary>
        public DataGridView ActiveGrid
        {
            get
            {
                TabPage page = _books.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == _excel.Workbooks.Active);
                return page == null ? null : (DataGridView)page.Controls[0];
            }
        }

        /// <summary>Loads the add-in as Excel and the runtime do: creates ThisAddIn, starts it, shows its ribbons.</summary>
        public void LoadAddIn()
        {
            AddIn = new ThisAddIn(new ApplicationFactory(), InteropProxy.Wrap(_excel));
            AddIn.Load();
            foreach (RibbonBase ribbon in AddIn.Ribbons)
                ribbon.LayoutPerformed += (s, e) => DrawRibbons();
            DrawRibbons();
        }

        public void UnloadAddIn()
        {
            if (AddIn != null)
                AddIn.Unload();
        }

        private void DrawRibbons()
        {
            _ribbon.Items.Clear();
            // Only visible tabs, groups and controls are drawn, and of the controls only buttons
            // and labels; other ribbon control types are left out, unlike Excel's ribbon.
            foreach (RibbonTab tab in AddIn.Ribbons.SelectMany(r => r.Tabs).Where(t => t.Visible))
            {
                _ribbon.Items.Add(new ToolStripLabel(tab.Label) { Font = new Font(_ribbon.Font, FontStyle.Bold) });
                foreach (RibbonGroup group in tab.Groups.Where(g => g.Visible))
                {
                    _ribbon.Items.Add(new ToolStripSeparator());
                    _ribbon.Items.Add(new ToolStripLabel(group.Label + ":") { ForeColor = Color.DimGray, Name = group.Name });
                    foreach (RibbonControl control in group.Items.Where(c => c.Visible))
                    {
                        var button = control as RibbonButton;
                        if (button != null)
                        {
                            // Enabled is copied at draw time, so a change shows only once a
                            // LayoutPerformed event redraws the strip.
                            var item = new ToolStripButton(button.Label) { Name = button.Name, Enabled = button.Enabled, ToolTipText = button.SuperTip };
                            item.Click += (s, e) => button.PerformClick();
                            _ribbon.Items.Add(item);
                        }
                        else if (control is RibbonLabel)
                            _ribbon.Items.Add(new ToolStripLabel(control.Label) { Name = control.Name });
                    }
                }
            }
        }

        private void ShowBook(HostWorkbook book)
        {
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                RowHeadersWidth = 60
            };
            var page = new TabPage(book.Name) { Tag = book };
            page.Controls.Add(grid);
            HostWorksheet sheet = book.Sheet;
            Action layout = () =>
            {
                int columns = Math.Max(sheet.LastColumn + 5, 26);
                while (grid.ColumnCount < columns)
                    grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = CommonMethods.ExcelColumnFromNumber(grid.ColumnCount + 1), SortMode = DataGridViewColumnSortMode.NotSortable });
                grid.RowCount = Math.Max(sheet.LastRow + 20, 100);
                for (int r = 0; r < grid.RowCount; r++)
                    grid.Rows[r].HeaderCell.Value = (r + 1).ToString();
                page.Text = book.Name;
                grid.Invalidate();
            };
            grid.CellValueNeeded += (s, e) => e.Value = HostWorksheet.Text(sheet.GetCell(e.RowIndex + 1, e.ColumnIndex + 1));
            grid.CellValuePushed += (s, e) => sheet.SetCell(e.RowIndex + 1, e.ColumnIndex + 1, HostWorksheet.Value(e.Value == null ? null : e.Value.ToString()));
            sheet.Changed += (s, e) => layout();
            book.Closed += (s, e) => _books.TabPages.Remove(page);
            layout();
            _books.TabPages.Add(page);
            _books.SelectedTab = page;
        }
    }
}
