/*
 * Shows the devices a Udps search control found in a modal list and returns the row the user
 * picked. ShowUdpsDialog fills one row per device and then shows the dialog. It reads the
 * selection only after OK closes it; the OK and Cancel buttons close the dialog through their
 * DialogResult values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UdpSearchF
{
    /// <summary>
    /// Lists the devices the last UDP search found, one row each with its IP address and port.
    /// </summary>
    public class FormUdpSearch : Form
    {
        private ListView DeviceListView;
        private ColumnHeader IPColumn;
        private ColumnHeader PortColumn;
        private Button OKButton;
        private Button CancelDialogButton;

        public FormUdpSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the list from the control and shows the dialog modally. Cancel returns false. OK
        /// returns true with the selected row's index in AIndex, or -1 when no row is selected.
        /// </summary>
        public bool ShowUdpsDialog(UdpsAx.Udps AUdps, out int AIndex)
        {
            DeviceListView.Items.Clear();
            for (int i = 0; i < AUdps.GetCount(); i++)
            {
                // GetDevice loads the control's IP and Port properties for device i, so they are
                // read right after the call, before the next index replaces them.
                AUdps.GetDevice(i);
                DeviceListView.Items.Add(new ListViewItem(new string[] { AUdps.IP, AUdps.Port.ToString() }));
            }
            // Set before ShowDialog so the out value is also assigned on the Cancel path.
            AIndex = -1;
            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // MultiSelect is off, so at most one index is selected here.
            if (DeviceListView.SelectedIndices.Count > 0)
            {
                AIndex = DeviceListView.SelectedIndices[0];
            }
            return true;
        }

        private void InitializeComponent()
        {
            this.DeviceListView = new ListView();
            this.IPColumn = new ColumnHeader();
            this.PortColumn = new ColumnHeader();
            this.OKButton = new Button();
            this.CancelDialogButton = new Button();
            this.SuspendLayout();
            // 
            // DeviceListView
            // 
            this.DeviceListView.Columns.AddRange(new ColumnHeader[] {
            this.IPColumn,
            this.PortColumn});
            this.DeviceListView.FullRowSelect = true;
            this.DeviceListView.HideSelection = false;
            this.DeviceListView.Location = new Point(8, 8);
            this.DeviceListView.MultiSelect = false;
            this.DeviceListView.Name = "DeviceListView";
            this.DeviceListView.Size = new Size(276, 160);
            this.DeviceListView.TabIndex = 0;
            this.DeviceListView.UseCompatibleStateImageBehavior = false;
            this.DeviceListView.View = View.Details;
            // 
            // IPColumn
            // 
            this.IPColumn.Text = "IP";
            this.IPColumn.Width = 160;
            // 
            // PortColumn
            // 
            this.PortColumn.Text = "Port";
            this.PortColumn.Width = 80;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = DialogResult.OK;
            this.OKButton.Location = new Point(128, 176);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // CancelDialogButton
            // 
            this.CancelDialogButton.DialogResult = DialogResult.Cancel;
            this.CancelDialogButton.Location = new Point(209, 176);
            this.CancelDialogButton.Name = "CancelDialogButton";
            this.CancelDialogButton.Size = new Size(75, 23);
            this.CancelDialogButton.TabIndex = 2;
            this.CancelDialogButton.Text = "Cancel";
            this.CancelDialogButton.UseVisualStyleBackColor = true;
            // 
            // FormUdpSearch
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.CancelDialogButton;
            this.ClientSize = new Size(292, 207);
            this.Controls.Add(this.CancelDialogButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.DeviceListView);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUdpSearch";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "UDP Search";
            this.ResumeLayout(false);
        }
    }
}
