/*
 * Lists the active workbook's defined names in a grid so the user can select, search and delete
 * them. GetNameList rebuilds Names, SavedRows and the grid rows together in one pass. Each row's
 * number column maps it back to its Name. The delete handlers remove names through that mapping
 * and then rebuild all three lists. The search box only swaps grid rows in from SavedRows and
 * leaves Names as it is.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using ProXL.Base;

namespace ProXL.Modules.ManagerNames
{
	public partial class FrmNamesManager : FrmBase
	{
		private readonly Microsoft.Office.Interop.Excel.Application _xlApp;
		
		/// <summary>
		/// Names lines up with SavedRows by position: entry k backs the row whose ColNumber is k+1.
		/// </summary>
		public List<Name> Names { get; private set; }
		private List<DataGridViewRow> SavedRows { get; } = new List<DataGridViewRow>();

		public FrmNamesManager() : base("/manager_names")
		{
			InitializeComponent();
            
			_xlApp = Globals.ThisAddIn.Application;
            
			Names = new List<Name>();
			GetNameList();
		}

		private void GetNameList()
		{
			Names.Clear();
			SavedRows.Clear();
			gridNames.Rows.Clear();

			foreach (var item in _xlApp.ActiveWorkbook.Names)
			{
				// Items that are not a Name are skipped and get no row, so the numbering stays
				// unbroken.
				if (!(item is Name xlName))
				{
					continue;
				}

				Names.Add(xlName);

				var index = gridNames.Rows.Add();
				var row = gridNames.Rows[index];
                
				// Example: the third name added gets index 2 and shows as 3; the delete handlers
				// subtract 1 to reach Names[2].
				row.Cells["ColNumber"].Value = index + 1;
				row.Cells["ColName"].Value = xlName.Name;
				row.Cells["ColRange"].Value = xlName.RefersToLocal;
				row.Cells["ColVisibility"].Value = xlName.Visible ? "Видимый" : "Скрытый";
				row.Cells["ColNote"].Value = xlName.Comment;
            
				SavedRows.Add(row);
			}
		}

		private void BtnDeleteSelected_Click(object sender, EventArgs e)
		{
			RunCommand(() =>
			{
				for (var i = 0; i < gridNames.Rows.Count; i++)
				{
					if (gridNames.Rows[i].Selected)
					{
						// This uses ColNumber rather than i, so it still finds the right Name
						// while a search hides some rows.
						Names[(int)gridNames.Rows[i].Cells["ColNumber"].Value - 1].Delete();
					}
				}

				GetNameList();
			});
		}

		private void BtnDeleteHidden_Click(object sender, EventArgs e)
		{
			RunCommand(() =>
			{
				for (var i = 0; i < gridNames.Rows.Count; i++)
				{
					// This compares against the label text set in GetNameList; changing one string
					// without the other stops any row from matching.
					if (gridNames.Rows[i].Cells["ColVisibility"].Value.ToString().Equals("Скрытый"))
					{
						Names[(int)gridNames.Rows[i].Cells["ColNumber"].Value - 1].Delete();
					}
				}

				GetNameList();
			});
		}

		private void BtnDeleteAll_Click(object sender, EventArgs e)
		{
			RunCommand(() =>
			{
				for (var i = 0; i < Names.Count; i++)
				{
					try
					{
						// A failed Delete is ignored, so the loop goes on to the remaining names.
						Names[i].Delete();
					}
					catch (Exception)
					{
						// ignored
					}
				}

				GetNameList();
			});
		}

		private void LBoxSelect_SelectedIndexChanged(object sender, EventArgs e)
		{
			RunCommand(() =>
			{
				// All rows are cleared first, so cases 3 and 4 select only matching rows, and
				// indexes 0 and 2 leave nothing selected.
				for (var i = 0; i < gridNames.Rows.Count; i++)
				{
					gridNames.Rows[i].Selected = false;
				}
				
				for (var i = 0; i < gridNames.Rows.Count; i++)
				{
					switch (lboxSelect.SelectedIndex)
					{
						case 1:
							gridNames.Rows[i].Selected = true;
							break;
						case 2:
							gridNames.Rows[i].Selected = false;
							break;
						case 3:
							if (gridNames.Rows[i].Cells["ColVisibility"].Value.ToString() == "Видимый")
							{
								gridNames.Rows[i].Selected = true;
							}
							break;
						case 4:
							if (gridNames.Rows[i].Cells["ColVisibility"].Value.ToString() == "Скрытый")
							{
								gridNames.Rows[i].Selected = true;
							}
							break;
					}
				}
			});
		}
		
		private void BtnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void TbSearchString_TextChanged(object sender, EventArgs e)
		{
			RunCommand(() =>
			{
				var text = ((System.Windows.Forms.TextBox)sender).Text;
				gridNames.Rows.Clear();
				
				if (!string.IsNullOrEmpty(text))
				{
					foreach (var item in SavedRows)
					{
						// Cells[1] is ColName; the match is a case-sensitive substring test, and
						// empty text restores every saved row in its first order.
						if (item.Cells[1].Value != null && item.Cells[1].Value.ToString().Contains(text))
						{
							gridNames.Rows.Add(item);
						}
					}
				}
				else
				{
					gridNames.Rows.AddRange(SavedRows.ToArray());
				}
			});
		}
	}
}
