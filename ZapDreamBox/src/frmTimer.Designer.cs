namespace ZapDreamBox
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	public partial class frmTimer : Form
	{
		/// Designer variable used to keep track of non-visual components.
		private IContainer components;
		
		/// Disposes resources used by the form.
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTimer));
			this.btnDelete = new System.Windows.Forms.Button();
			this.listTimers = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Location = new System.Drawing.Point(741, 12);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 0;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// listTimers
			// 
			this.listTimers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.listTimers.CheckBoxes = true;
			this.listTimers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.columnHeader1,
									this.columnHeader3,
									this.columnHeader2});
			this.listTimers.FullRowSelect = true;
			this.listTimers.GridLines = true;
			this.listTimers.HideSelection = false;
			this.listTimers.Location = new System.Drawing.Point(12, 41);
			this.listTimers.MultiSelect = false;
			this.listTimers.Name = "listTimers";
			this.listTimers.Size = new System.Drawing.Size(804, 342);
			this.listTimers.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listTimers.TabIndex = 1;
			this.listTimers.UseCompatibleStateImageBehavior = false;
			this.listTimers.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Date";
			this.columnHeader1.Width = 148;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Channel";
			this.columnHeader3.Width = 350;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Name";
			this.columnHeader2.Width = 199;
			// 
			// frmTimer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(828, 399);
			this.Controls.Add(this.listTimers);
			this.Controls.Add(this.btnDelete);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(500, 300);
			this.Name = "frmTimer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Timers";
			this.Load += new System.EventHandler(this.frmTimer_Load);
			this.ResumeLayout(false);
		}

        private Button btnDelete;
        private ListView listTimers;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
	}
}
