using System.Drawing;
using System.Resources;
using Xunit;

public class MainWindowTests
{
    // The designer code of the main window casts these resources without a check: a help flag
    // read as (bool), combo box items added as strings, tool button pictures through ApplyResources.
    [Fact]
    public void The_main_window_resources_hold_what_its_designer_code_reads()
    {
        var res = new ResourceManager("nccad.frmMaster", typeof(nccad.frmMaster).Assembly);
        Assert.False((bool)res.GetObject("tosContainer.ShowHelp"));
        Assert.False((bool)res.GetObject("rtbSIMULATIONNCData.ShowHelp"));
        Assert.Equal("toolStripComboBox2.Items4", res.GetString("toolStripComboBox2.Items4"));
        Assert.IsType<Bitmap>(res.GetObject("btnDelete.Image"));
        Assert.IsType<Bitmap>(res.GetObject("mnuAnsichtWerkstueckUnbearbeitet.Image"));
    }
}
