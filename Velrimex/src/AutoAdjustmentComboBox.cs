/*
 * Widens the drop-down list so its longest item text fits. The width is measured when the window
 * handle is created and again on each call to UpdateDropDownWidth. It is capped at the screen
 * working area and changed only when the new value exceeds the width the box had at construction.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velrimex
{
	public class AutoAdjustmentComboBox : ComboBox
	{
		private int initialDropDownWidth;

		public AutoAdjustmentComboBox()
			: base()
		{
			this.initialDropDownWidth = this.DropDownWidth;
			this.HandleCreated += new System.EventHandler(this.HandleCreatedEvent);
		}

		private void HandleCreatedEvent(object sender, System.EventArgs e)
		{
			this.UpdateDropDownWidth();
		}

		public void UpdateDropDownWidth()
		{
			using (var graph = this.CreateGraphics())
			{
				var max_width = 0f;

				foreach (var item in this.Items)
				{
					max_width = System.Math.Max(max_width, graph.MeasureString(item.ToString(), this.Font).Width);
				}

				// Adds 30 pixels to the widest text, and Decimal.Round rounds halves to even: a
				// widest text of 101.5 becomes 131.5, then 132.
				max_width += 30;

				var update_width = (int)System.Decimal.Round((decimal)max_width, 0);

				if (update_width > Screen.GetWorkingArea(this).Width)
				{
					update_width = Screen.GetWorkingArea(this).Width;
				}

				if (update_width > this.initialDropDownWidth)
				{
					this.DropDownWidth = update_width;
				}
			}
		}
	}
}
