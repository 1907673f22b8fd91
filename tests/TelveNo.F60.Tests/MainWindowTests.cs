using System.IO;
using System.Windows.Forms;
using TelveNo.F60;
using TelveNo.F60.UserFace;
using Xunit;

public class MainWindowTests
{
    [Fact]
    public void StartOpensTheMainWindowOnANewProject()
    {
        WindowDriver.Run(typeof(MainWindowTests), nameof(NewProjectShown));
    }

    static void NewProjectShown(WinMainForm form)
    {
        string project = Path.Combine(System.Environment.GetEnvironmentVariable("HOME"), "F70W", "App1.F70Proj");
        Assert.True(File.Exists(project));
        Assert.True(Directory.Exists(Path.Combine(Path.GetDirectoryName(project), "Resources")));
        var tree = WindowDriver.Field<TriStateTreeView>(form, "ScrListtvw");
        Assert.Single(tree.Nodes);
        Assert.IsType<TriStateTreeNode>(tree.Nodes[0]);
        Assert.Equal(1, tree.Nodes[0].Nodes.Count);
        Assert.True(form.Visible);
    }
}
