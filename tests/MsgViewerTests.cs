/*
 * xUnit tests that drive MsgViewer through Host the way a user would. Each test points HOME at a
 * fresh temporary folder and captures console output. It then feeds Host action lines, and for
 * open panels file paths on standard input, and checks Show's text, the printed alerts and the
 * error log. The .msg files are read from the data folder under the test's base directory, and
 * oneRow and twoRow are the seven table cells expected for them. Config lines are encrypted by the
 * reverse of Security.Decrypt.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using AppKit;
using MsgViewer;
using Xunit;

public class MsgViewerTests
{
    /// <summary>
    /// xUnit builds a new instance for each fact, so every test gets its own empty home.
    /// </summary>
    readonly string home = Directory.CreateTempSubdirectory().FullName;
    readonly StringWriter output = new StringWriter();
    static readonly string one = AppContext.BaseDirectory + "data/one.msg", two = AppContext.BaseDirectory + "data/two.msg";
    const string oneRow = "alice@example.com | Bob Brown; carol@example.com | Dan Dale | eve@example.com | bob@example.com; carol@example.com | dan@example.com | Lunch on Friday";
    const string twoRow = "frank@example.com | Grace Gray |  |  | grace@example.com |  | Quarterly report";

    public MsgViewerTests()
    {
        // The desktop folder is derived from HOME here, as ErrorLog assumes. Console.SetOut is
        // process-wide, and xUnit runs the facts of one class one at a time.
        Environment.SetEnvironmentVariable("HOME", home);
        Console.SetOut(output);
    }

    static void Do(Host host, string action, params string[] panelLines)
    {
        // The open panel stub reads lines until an empty one or the end of input, so these paths
        // become exactly the panel's chosen URLs.
        Console.SetIn(new StringReader(string.Join("\n", panelLines)));
        host.Do(action);
    }

    /// <summary>
    /// The file exists only after something has been logged, so reading it asserts that something
    /// was.
    /// </summary>
    string ErrorLog() => File.ReadAllText(home + "/Desktop/TalsaTix/MsgViewer/MsgViewerErrorLog.txt");

    void WriteConfig(params string[] lines)
    {
        Directory.CreateDirectory(home + "/MsgViewer");
        File.WriteAllLines(home + "/MsgViewer/" + Constants.CONFIGFILE, lines);
    }

    /// <summary>
    /// The same cipher Security.Decrypt undoes: the SHA-256 of ENC_DEC_KEY as an AES key, ECB with
    /// PKCS7 padding, then Base64.
    /// </summary>
    static string Encrypt(string line)
    {
        using Aes aes = Aes.Create();
        aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(Constants.ENC_DEC_KEY));
        return Convert.ToBase64String(aes.EncryptEcb(Encoding.UTF8.GetBytes(line), PaddingMode.PKCS7));
    }

    [Fact]
    public void WithoutConfigItIsTheDemoWithActivateAndBuyEnabled()
    {
        Assert.StartsWith("MsgViewer (Demo) | Activate True | Buy True\n", new Host().Show());
    }

    [Fact]
    public void ConfigIsDecryptedAndAnUnreadableLineAlertsAndCountsAsTheDemo()
    {
        WriteConfig(Encrypt("Version:1.0"), Encrypt("PType:1"));
        Assert.StartsWith("MsgViewer (Demo) | Activate True | Buy True\n", new Host().Show());
        Assert.DoesNotContain("ErrorCode008", output.ToString());
        // Not valid Base64, so decrypting fails; the app alerts with ErrorCode008 and still counts
        // as the demo.
        WriteConfig("not a config line");
        Assert.StartsWith("MsgViewer (Demo) | Activate True | Buy True\n", new Host().Show());
        Assert.Contains("Alert: ErrorCode008: Error in reading product config file.", output.ToString());
    }

    [Fact]
    public void AddFileListsTheFilesAndShowsTheSelectedMessage()
    {
        Host host = new Host();
        Do(host, "AddFileClick:", one, two);
        // Row 0 is the root, so "select 1" picks one.msg and the table holds only its message;
        // "row 0" then fills the body.
        host.Do("select 1");
        host.Do("row 0");
        Assert.Equal("Tree:\nMSG Files\n  one.msg\n  two.msg\nTable:\n" + oneRow + "\nBody: See you at noon.\n", host.Show().Split('\n', 2)[1]);
    }

    [Fact]
    public void AddFolderBuildsTheTreeAndListsEveryMessageBelowIt()
    {
        // Layout: folder/one.msg, folder/sub/two.msg, and folder/sub/bad.msg, which is not a
        // message. FolderNode puts subfolders before files, each sorted by name.
        string folder = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(folder + "/sub");
        File.Copy(one, folder + "/one.msg");
        File.Copy(two, folder + "/sub/two.msg");
        File.WriteAllText(folder + "/sub/bad.msg", "not a message");
        Host host = new Host();
        Do(host, "AddFolderClick:", folder);
        host.Do("select 1");
        NSOutlineView tree = Host.Outlet<NSOutlineView>(host.Content, "OutlineView");
        // fileCount counts only the .msg files directly inside a folder: 1 for the folder
        // (one.msg) and 2 for sub (bad.msg and two.msg).
        Assert.Equal(new[] { 1, 2 }, new[] { 1, 2 }.Select(row => ((Node)tree.ItemAtRow(row)).fileCount));
        // AddMessages walks depth-first in tree order, so sub's messages come first; bad.msg fails
        // to load and is logged with VC.002, leaving twoRow and then oneRow.
        Assert.Contains("Tree:\nMSG Files\n  " + Path.GetFileName(folder) + "\n    sub\n      bad.msg\n      two.msg\n    one.msg\nTable:\n" + twoRow + "\n" + oneRow + "\nBody:", host.Show());
        Assert.Contains(" exception caught in VC.002 func", ErrorLog());
    }

    [Fact]
    public void RemoveTakesTheSelectedNodeAndAlertsWithNoneOrTheRoot()
    {
        Host host = new Host();
        Do(host, "AddFileClick:", one, two);
        // The first Remove has no selection and the second targets the root, which has no Parent,
        // so both alert.
        host.Do("RemoveItemClick:");
        host.Do("select 0");
        host.Do("RemoveItemClick:");
        Assert.Equal(2, Regex.Matches(output.ToString(), "Alert: Please select a file or folder first.").Count);
        Assert.Contains("MSG Files\n  one.msg\n  two.msg\n", host.Show());
        host.Do("select 1");
        // Removing one.msg leaves the selection at row 1, now two.msg, because ReloadData clears
        // only a row past the end; so ShowMessages lists twoRow.
        host.Do("RemoveItemClick:");
        Assert.Contains("MSG Files\n  two.msg\nTable:\n" + twoRow + "\n", host.Show());
    }

    [Fact]
    public void ActivationWithARefusedKeyAlertsAndStaysTheDemo()
    {
        Host host = new Host();
        // The licence server stub refuses every key, so the dialog alerts, stays open and stays in
        // host.Dialog.
        host.Do("Activation");
        host.Do("type ABC-123");
        host.Do("ActivateClick:");
        Assert.Contains("Alert: The licence key was not accepted.", output.ToString());
        Assert.StartsWith("MsgViewer (Demo)", host.Show());
        Assert.IsType<ActivateLicDlg>(host.Dialog);
    }

    [Fact]
    public void AboutShowsTheProductAndClosesOnOk()
    {
        Host host = new Host();
        host.Do("AboutUS");
        Assert.EndsWith("Dialog: MsgViewer | Version 1.0 | Copyright © TalsaTix. All rights reserved.", host.Show());
        // OK closes the dialog's window, and Do then sets Dialog to null.
        host.Do("OkButtonClick:");
        Assert.Null(host.Dialog);
    }

    [Fact]
    public void LinksOpenTheirPages()
    {
        Host host = new Host();
        // "AboutUS" opens the dialog so that the three AboutBoxURL selectors, looked up on Dialog
        // first, can be found.
        foreach (string action in new[] { "BuyClick:", "HelpClick:", "TalsaTixClick:", "AboutUS", "AboutBoxURL1:", "AboutBoxURL2:", "AboutBoxURL3:" })
            host.Do(action);
        // The opened pages are read back from the error log's "start process '…'" entries, in the
        // order the actions ran.
        string[] opened = Regex.Matches(ErrorLog(), "start process '([^']*)'").Select(match => match.Groups[1].Value).ToArray();
        Assert.Equal(new[] { Constants.BUYURL, Constants.HELPURL, Constants.WEBSITE, Constants.WEBSITE, Constants.BUYURL, Constants.SUPPORTURL }, opened);
    }
}
