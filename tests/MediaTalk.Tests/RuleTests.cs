/*
 * Checks edge cases that the jobs rest on: a file that cannot be played, long time text, tree
 * search by path, and saved positions that cannot be read. Like the job tests, each test runs on
 * the PlayerTest folder and an emptied settings section.
 */
using System.IO;
using Xunit;

namespace MediaTalk.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests : PlayerTest
    {
        [Fact]
        public void FileThatIsNotAudioShowsItsErrorAndIsNotSaved()
        {
            // The file has an audio extension but text content, so it is listed yet cannot be
            // opened for play.
            File.WriteAllText(Path.Combine(Root, "noise.mp3"), "not audio");
            new Reg().RootFolder = Root;
            using (Player player = new Player())
            {
                Assert.Equal("noise.mp3", player.FileName(0));
                // Play opens a modal error window, and no active file is saved for it.
                Assert.NotNull(Player.Answer(player.Item("toolStripButtonPlay").PerformClick));
                Assert.Equal("", new Reg().ActiveFile);
            }
        }

        [Fact]
        public void TimeTextPadsTheSecondsAndCountsHoursAsMinutes()
        {
            Directory.CreateDirectory(Path.Combine(Root, "Long"));
            // 3700 s is 61 min 40 s. Six 10 s steps reach 60 s, which shows as 1:00, and the
            // length shows as 61:40 rather than in hours.
            Wav(Path.Combine(Root, "Long", "long.wav"), 3700);
            new Reg().RootFolder = Root;
            using (Player player = new Player())
            {
                player.Tree.SelectedNode = ((MPNode)player.Tree.Nodes[0]).FindNode(Path.Combine(Root, "Long"));
                player.Press("toolStripButtonPlay");
                for (int i = 0; i < 6; i++)
                {
                    player.Press("toolStripButtonFastForward");
                }
                Assert.Equal(60, player.Seconds);
                Assert.Equal("1:00/61:40", player.Time);
            }
        }

        [Fact]
        public void FindNodeSearchesTheWholeTreeByPath()
        {
            MPNode top = new MPNode(new FileInfo(Root));
            MPNode sub = new MPNode(new FileInfo(Path.Combine(Root, "Sub")));
            MPNode deep = new MPNode(new FileInfo(Path.Combine(Root, "Sub", "Deep")));
            top.Nodes.Add(new MPNode(new FileInfo(Path.Combine(Root, "Other"))));
            top.Nodes.Add(sub);
            sub.Nodes.Add(deep);
            // The search matches the starting node itself, finds a grandchild past a sibling, and
            // returns null for a path not in the tree.
            Assert.Same(top, top.FindNode(Root));
            Assert.Same(deep, top.FindNode(Path.Combine(Root, "Sub", "Deep")));
            Assert.Null(top.FindNode(Path.Combine(Root, "Missing")));
        }

        [Fact]
        public void ActivePosReadsAnEmptyOrUnreadableValueAsZero()
        {
            Reg reg = new Reg();
            // An empty string and text that is not a number both read back as 0.
            reg.SetValue(Reg.ACTIVE_POS, "");
            Assert.Equal(0.0, reg.ActivePos);
            new Reg().SetValue(Reg.ACTIVE_POS, "ten");
            Assert.Equal(0.0, reg.ActivePos);
        }
    }
}
