/*
 * Exercises Form1's device search against two listening devices. Search clicks SearchButton and
 * answers the search dialog from a WinForms timer, then checks the status strip before and after.
 * The test uses its three runs (OK with no row, Cancel with a row, OK with a row) to show that
 * only OK with a selection copies a device's address into the form's fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using UdpSearchF;
using Xunit;

/// <summary>Form1's device search through the Udps stand-in and the search dialog.</summary>
public class SearchTests
{
    /// <summary>
    /// Clicks Search and answers the modal dialog from a timer: checks it lists the devices, then
    /// selects row ARow (none when -1) and presses the button AButton.
    /// </summary>
    static void Search(FormDriver ui, int[] APorts, int ARow, string AButton)
    {
        bool answered = false;
        Exception failure = null;
        // The timer starts before the click, so its ticks, run by the UI thread's message loop
        // while the dialog is open, can find and answer it.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            FormUdpSearch dialog = Application.OpenForms.OfType<FormUdpSearch>().FirstOrDefault();
            // The dialog may not be created or shown yet; the timer keeps ticking until it is.
            if (dialog == null || !dialog.Visible)
                return;
            // Stopped first, so a later tick while this one is still clicking cannot answer the
            // dialog a second time.
            timer.Stop();
            try
            {
                ListView list = (ListView)dialog.Controls.Find("DeviceListView", true).Single();
                Assert.Equal(APorts.Select(p => "127.0.0.1 " + p).OrderBy(r => r), list.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).OrderBy(r => r));
                if (ARow >= 0)
                    list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == APorts[ARow].ToString()).Selected = true;
                ((Button)dialog.Controls.Find(AButton, true).Single()).PerformClick();
            }
            catch (Exception ex)
            {
                // The failure is kept and rethrown on the test's own path, and the dialog is
                // closed so the click can finish.
                failure = ex;
                dialog.Close();
            }
            // Set on failure too, so WaitFor stops and the stored exception is rethrown.
            answered = true;
        };
        timer.Start();
        ui.Click("SearchButton");
        Assert.Equal("Searching...", ui.Find<StatusStrip>("statusStrip1").Items[0].Text);
        ui.WaitFor(() => answered, "search dialog");
        if (failure != null)
            throw failure;
        Assert.Equal("Done", ui.Find<StatusStrip>("statusStrip1").Items[0].Text);
    }

    [Fact]
    public void SearchListsBothDevicesAndOkTakesTheChosenOne()
    {
        using (var ui = new FormDriver())
        using (var first = ui.Device(new byte[1]))
        using (var second = ui.Device(new byte[1]))
        {
            int[] ports = { first.Port, second.Port };
            // These values match neither device, so they stay after Cancel or an OK with nothing
            // selected, and are replaced after OK on a chosen row.
            ui.Text("IPEdit", "127.0.0.9");
            ui.Text("PortEdit", "99");
            Search(ui, ports, -1, "OKButton");
            Search(ui, ports, 1, "CancelDialogButton");
            Assert.Equal("127.0.0.9:99", ui.Text("IPEdit") + ":" + ui.Text("PortEdit"));
            // Row 1 is the second device, so its port must end up in PortEdit.
            Search(ui, ports, 1, "OKButton");
            Assert.Equal("127.0.0.1:" + second.Port, ui.Text("IPEdit") + ":" + ui.Text("PortEdit"));
        }
    }
}
