/*
 * Drives the main window through its buttons, menu items and keys, one test per numbered job, and
 * asserts what a user would see in the tree, list, status bar and saved settings. Each test runs
 * on the fresh temporary folder and emptied settings section that PlayerTest sets up, which holds
 * four 25 s tracks. Most tests first store Root as the saved root folder, so the new window opens
 * on it. Positions are read through Player.Seconds, which runs ten timer callbacks and then reads
 * the progress bar. That way a seek shows up without waiting on real time.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MediaTalk.Tests
{
    /// <summary>
    /// One test for each job in ../shared/jobs.md, numbered as there.
    /// </summary>
    public class JobTests : PlayerTest
    {
        /// <summary>
        /// With nothing saved, the window starts titled MediaTalk with an empty tree and list. Once
        /// Root is saved, a second window builds the tree down to Sub and fills the list.
        /// </summary>
        [Fact]
        public void Job01StartShowsAnEmptyWindowThenTheSavedRoot()
        {
            using (Player player = new Player())
            {
                Assert.Equal("MediaTalk", player.Text);
                Assert.Empty(player.Tree.Nodes);
                Assert.Empty(player.List.Items);
            }
            new Reg().RootFolder = Root;
            using (Player player = new Player())
            {
                Assert.NotNull(((MPNode)player.Tree.Nodes[0]).FindNode(Path.Combine(Root, "Sub")));
                // Four items come from one.wav and two.wav plus three.wav and four.wav in the
                // subfolders, while notes.txt is not counted.
                Assert.Equal(4, player.List.Items.Count);
            }
        }

        [Fact]
        public void Job02BrowseShowsTheChosenRootAllLevelsDeep()
        {
            using (Player player = new Player())
            {
                // The dialog opens at the path in the box, and its OK chooses it.
                Control box = player.Controls.Find("textBoxFolder", true)[0];
                box.Text = Root;
                // Answer clicks the dialog's accept button, and a non-null title proves that a
                // modal dialog opened and that this answer closed it.
                Assert.NotNull(Player.Answer(((Button)player.Controls.Find("buttonBrowse", true)[0]).PerformClick));
                // The box keeps Root because the dialog opened at the path in the box and OK
                // accepted that same path.
                Assert.Equal(Root, box.Text);
                // Deep sits two levels under Root, so finding it shows the tree was filled all the
                // way down.
                Assert.NotNull(((MPNode)player.Tree.Nodes[0]).FindNode(Path.Combine(Root, "Sub", "Deep")));
                Assert.Equal(4, player.List.Items.Count);
                // The first file is selected as soon as the list fills.
                Assert.Equal(0, player.List.SelectedIndices[0]);
            }
        }

        [Fact]
        public void Job03PickedFolderListsItsFilesAndItsSubfolders()
        {
            new Reg().RootFolder = Root;
            using (Player player = new Player())
            {
                // Selecting Sub lists three.wav from Sub and four.wav from Sub/Deep, in that
                // order, so a folder's list reaches into its subfolders.
                player.Tree.SelectedNode = ((MPNode)player.Tree.Nodes[0]).FindNode(Path.Combine(Root, "Sub"));
                Assert.Equal(new[] { "three.wav", "four.wav" }, player.List.Items.Cast<ListViewItem>().Select(item => item.Text));
                Assert.Equal(0, player.List.SelectedIndices[0]);
            }
        }

        [Fact]
        public void Job04PlayShowsNameAndTimeAndSavesTheSession()
        {
            new Reg().RootFolder = Root;
            using (Player player = new Player())
            {
                player.Press("toolStripButtonPlay");
                // After about 2.1 s of play the position has reached 1 or 2 whole seconds. The
                // time therefore reads 0:01 or 0:02 against the 25 s length, and the bar matches.
                Player.Pump(2100);
                Assert.Equal(player.FileName(0), player.Status);
                Assert.Matches("^0:0[1-2]/0:25$", player.Time);
                Assert.InRange(((ToolStripProgressBar)player.Item("toolStripProgressBar")).Value, 1, 2);
                // While playing, the play button offers Pause.
                Assert.Equal("Pause", player.Item("toolStripButtonPlay").Text);
                Reg reg = new Reg();
                // Once play has started, the saved settings hold the root, the selected folder
                // (the root, as nothing else was picked) and the full path of the playing file.
                Assert.Equal(new[] { Root, Root, Path.Combine(Root, player.Status) }, new[] { reg.RootFolder, reg.SelFolder, reg.ActiveFile });
            }
        }

        [Fact]
        public void Job05PauseHoldsThePositionAndPlayGoesOn()
        {
            new Reg().RootFolder = Root;
            using (Player player = new Player())
            {
                player.Press("toolStripButtonPlay");
                Player.Pump(1200);
                // Enter, sent as a command key while playing, is reported handled and pauses
                // playback, so two reads taken 1.2 s apart must then agree.
                Assert.True(player.Key(Keys.Enter));
                int held = player.Seconds;
                Player.Pump(1200);
                Assert.Equal(held, player.Seconds);
                Assert.Equal("Play", player.Item("toolStripButtonPlay").Text);
                player.Press("toolStripButtonPlay");
                Player.Pump(1200);
                // Pressing play again lets the position move on past the held second.
                Assert.True(player.Seconds > held);
            }
        }

        [Fact]
        public void Job06StopClearsTheProgressAndTheTime()
        {
            new Reg().RootFolder = Root;
            using (Player player = new Player())
            {
                player.Press("toolStripButtonPlay");
                Player.Pump(2100);
                player.Press("toolStripButtonStop");
                Player.Pump(300);
                // After stop, the bar is back at 0, the time text is empty and the button offers
                // Play again.
                Assert.Equal(0, ((ToolStripProgressBar)player.Item("toolStripProgressBar")).Value);
                Assert.Equal("", player.Time);
                Assert.Equal("Play", player.Item("toolStripButtonPlay").Text);
            }
        }

        [Fact]
        public void Job07NextAndPreviousWrapAroundAndPassOverAnEmptyList()
        {
            using (Player empty = new Player())
            {
                empty.Press("toolStripButtonNextTrack");
                // With no files listed, Next leaves the status empty.
                Assert.Equal("", empty.Status);
            }
            new Reg().RootFolder = Root;
            using (Player player = new Player())
            {
                int last = player.List.Items.Count - 1;
                player.Press("toolStripButtonPreviousTrack");
                // Previous from the first track wraps to the last index, 3 with four files. Next
                // then wraps back to index 0, and the media keys act like the buttons.
                Assert.Equal(player.FileName(last), player.Status);
                Assert.True(player.Key(Keys.MediaNextTrack));
                Assert.Equal(player.FileName(0), player.Status);
                player.Press("toolStripButtonNextTrack");
                Assert.Equal(player.FileName(1), player.Status);
                Assert.True(player.Key(Keys.MediaPreviousTrack));
                Assert.Equal(player.FileName(0), player.Status);
            }
        }

        [Fact]
        public void Job08StepsMoveTenSecondsWithinTheTrack()
        {
            new Reg().RootFolder = Root;
            using (Player player = new Player())
            {
                // The list gets focus first because the arrow keys seek only while it has focus,
                // as Job13 checks.
                player.List.Focus();
                player.Press("toolStripButtonPlay");
                player.Press("toolStripButtonFastForward");
                // Each step moves 10 s and is clamped to the 25 s track. The button goes from 0 to
                // 10 and Right to 20, then 25 instead of 30. Back steps give 15 and 5, then 0
                // instead of -5.
                Assert.Equal(10, player.Seconds);
                Assert.True(player.Key(Keys.Right));
                Assert.Equal(20, player.Seconds);
                player.Press("toolStripButtonFastForward");
                Assert.Equal(25, player.Seconds);
                player.Press("toolStripButtonRewind");
                Assert.Equal(15, player.Seconds);
                Assert.True(player.Key(Keys.Left));
                Assert.Equal(5, player.Seconds);
                player.Press("toolStripButtonRewind");
                Assert.Equal(0, player.Seconds);
                player.Press("toolStripButtonFastForward");
                player.Press("toolStripButtonFirst");
                // First returns to the start from 10 s.
                Assert.Equal(0, player.Seconds);
            }
        }

        [Fact]
        public void Job09EndOfTrackStaysRepeatsOrGoesOnByMode()
        {
            new Reg().RootFolder = Root;
            using (Player player = new Player())
            {
                player.Press("toolStripButtonPlay");
                // Three fast-forwards ask for 30 s, past the 25 s end, and with no mode set the
                // track stays at its end.
                ToEnd(player);
                Assert.Equal(25, player.Seconds);
                player.Press("repeatTrackToolStripMenuItem");
                ToEnd(player);
                // With repeat on, reaching the end restarts the same first file at 0.
                Assert.Equal(0, player.Seconds);
                Assert.Equal(player.FileName(0), player.Status);
                player.Press("partyModeToolStripMenuItem");
                ToEnd(player);
                Assert.Equal(0, player.Seconds);
                // Party mode moves on to the second file, playing from 0.
                Assert.Equal(player.FileName(1), player.Status);
            }
        }

        /// <summary>
        /// Three 10 s steps overshoot a 25 s track, so its end is reached without waiting.
        /// </summary>
        private static void ToEnd(Player player)
        {
            for (int i = 0; i < 3; i++)
            {
                player.Press("toolStripButtonFastForward");
            }
        }

        [Fact]
        public void Job10ModesExcludeEachOtherAndAreRestored()
        {
            using (Player player = new Player())
            {
                ToolStripMenuItem repeat = (ToolStripMenuItem)player.Item("repeatTrackToolStripMenuItem");
                ToolStripMenuItem party = (ToolStripMenuItem)player.Item("partyModeToolStripMenuItem");
                // Nothing saved: both load as off.
                Assert.False(repeat.Checked || party.Checked);
                // Checking party after repeat unchecks repeat, and checking repeat again unchecks
                // party, so at most one mode is on at a time.
                repeat.PerformClick();
                party.PerformClick();
                Assert.False(repeat.Checked);
                repeat.PerformClick();
                Assert.False(party.Checked);
            }
            Reg reg = new Reg();
            // The last state, repeat on and party off, is saved as the strings True and False, and
            // the next window restores it.
            Assert.Equal(new[] { "True", "False" }, new[] { reg.StartOver, reg.GoToNext });
            using (Player player = new Player())
            {
                Assert.True(((ToolStripMenuItem)player.Item("repeatTrackToolStripMenuItem")).Checked);
                Assert.False(((ToolStripMenuItem)player.Item("partyModeToolStripMenuItem")).Checked);
            }
        }

        [Fact]
        public void Job11OneSpacePlaysTheNextTrackAndTwoThePrevious()
        {
            new Reg().RootFolder = Root;
            using (Player player = new Player())
            {
                player.Press("toolStripButtonPlay");
                // One Space press is handled, and after a 1.6 s wait the second file is playing.
                Assert.True(player.Key(Keys.Space));
                Player.Pump(1600);
                Assert.Equal(player.FileName(1), player.Status);
                // Two presses in quick succession go back one track, from the second file to the
                // first.
                player.Key(Keys.Space);
                player.Key(Keys.Space);
                Player.Pump(1600);
                Assert.Equal(player.FileName(0), player.Status);
            }
        }

        [Fact]
        public void Job12CloseSavesTenSecondsBackAndTheNextStartResumesThere()
        {
            // Thirty extra folders make the tree taller than the window, so showing the selected
            // last folder needs scrolling.
            for (int i = 0; i < 30; i++)
            {
                Directory.CreateDirectory(Path.Combine(Root, "Folder" + i));
                Wav(Path.Combine(Root, "Folder" + i, "track.wav"), 25);
            }
            new Reg().RootFolder = Root;
            TreeNode folder;
            string file;
            using (Player player = new Player())
            {
                // The tree scrolls to its last folder, so its first visible node is not the root.
                TreeNodeCollection folders = player.Tree.Nodes[0].Nodes;
                folder = folders[folders.Count - 1];
                player.Tree.SelectedNode = folder;
                file = player.FileName(0);
                player.Press("toolStripButtonPlay");
                // Two steps put playback at 20 s before closing.
                player.Press("toolStripButtonFastForward");
                player.Press("toolStripButtonFastForward");
                player.Close();
            }
            Assert.Equal(Root, new Reg().RootFolder);
            // Close saves the position 10 s back, so 20 - 10 = 10. The range allows for the clock
            // having run up to one more second.
            Assert.InRange(new Reg().ActivePos, 10, 11);
            using (Player player = new Player())
            {
                // The next window restores the selected folder, the file and the 10 s position.
                Assert.Equal(folder.FullPath, player.Tree.SelectedNode.FullPath);
                Assert.Equal(file, player.Status);
                Assert.Equal(10, player.Seconds);
            }
        }

        [Fact]
        public void Job13OnlyTheFocusedListSeeksAndItsPaneIsActive()
        {
            new Reg().RootFolder = Root;
            using (Player player = new Player())
            {
                player.Press("toolStripButtonPlay");
                player.Tree.Focus();
                // The focused pane is drawn in dark green and the other in black.
                Assert.Equal(Color.DarkGreen, player.Tree.ForeColor);
                Assert.Equal(Color.Black, player.List.ForeColor);
                // With the tree focused, Right is not handled and playback stays at 0; once the
                // list has focus, the same key seeks to 10.
                Assert.False(player.Key(Keys.Right));
                Assert.Equal(0, player.Seconds);
                player.List.Focus();
                Assert.Equal(Color.DarkGreen, player.List.ForeColor);
                Assert.True(player.Key(Keys.Right));
                Assert.Equal(10, player.Seconds);
            }
        }

        [Fact]
        public void Job14AboutOpensAndItsOkClosesIt()
        {
            using (Player player = new Player())
            {
                // Answer returns the title of the modal window the button opened, which proves the
                // about dialog showed and that its OK closed it.
                Assert.Equal("About MediaTalk", Player.Answer(player.Item("toolStripButtonAbout").PerformClick));
            }
        }
    }
}
