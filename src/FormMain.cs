/*
 * Runs a folder-based audio player window: a tree of folders under a chosen root, a list of the
 * .mp3, .wav and .wma files in the selected folder and all its subfolders, and a DirectShow filter
 * graph that plays the selected file. Start-up reads the root folder, selected folder, active
 * file, position and the two end-of-track modes from Reg, rebuilds the tree and resumes playback.
 * Closing writes the position back, and building a graph for a new file writes the folder and
 * file. A 100 ms thread-pool timer is marshalled onto the UI thread. There it refreshes the time
 * display, infers play or pause from whether the position moved, handles the end of a track, and
 * turns counted Space presses into next or previous track. The file list's selection decides what
 * Play acts on, and all playback state lives in fields shared by these paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using QuartzTypeLib;

namespace MediaTalk
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The timer ticks every 100 ms. DURATION is the wait in ms after the first Space press
        /// before the counted presses are acted on, so CNT = 1000 / 100 = 10 ticks. CNT_REFRESH
        /// likewise makes the time display refresh on every 10th tick, about once a second.
        /// </summary>
        private const int TIMER_PERIOD = 100;
        private const int DURATION = 1000;
        private const int CNT = DURATION / TIMER_PERIOD;
        private const int CNT_REFRESH = 1000 / TIMER_PERIOD;

        /// <summary>
        /// Pen width of the focus border drawn in OnPaint; also how far the border sits outside the
        /// control.
        /// </summary>
        private const int BORDER_PEN_WIDTH = 5;

        /// <summary>
        /// Full path of the file last handed to playback, empty until the first play. Play()
        /// compares it with _selectedFile to decide whether the current graph must be torn down.
        /// </summary>
        private string _sPlayingFile = "";
        /// <summary>
        /// Ticks left until the next time-display refresh. It counts down from CNT_REFRESH and is
        /// reset to it on reaching zero.
        /// </summary>
        private int _refresh_cnt = CNT_REFRESH;

        /// <summary>
        /// All three refer to one filter graph object. They are set together in Play(FileInfo) and
        /// cleared together in Stop, so a null _man means no file is loaded. _pos positions are in
        /// seconds.
        /// </summary>
        private FilgraphManager _man;
        private IMediaControl _control;
        private IMediaPosition _pos;

        /// <summary>
        /// Fires OnTimerCallback on a thread-pool thread with the form as state, from the
        /// constructor until FormClosing disposes it.
        /// </summary>
        private System.Threading.Timer _dataTimer;
        
        /// <summary>
        /// True when the file list had focus at the last check. It steers the colours, the border
        /// in OnPaint and whether Left and Right seek.
        /// </summary>
        private bool _bFileControl = true;

        /// <summary>
        /// The active control gets dark green text. BORDER is the colour of the frame OnPaint draws
        /// around it.
        /// </summary>
        private Color FORE_ACTIVE = Color.DarkGreen;
        private Color BACK_ACTIVE = Color.White;
        private Color FORE_INACTIVE = Color.Black;
        private Color BACK_INACTIVE = Color.White;
        private Color BORDER = Color.White;

        public FormMain()
        {
            InitializeComponent();

            // Clears the placeholder texts the designer gives the status labels.
            toolStripStatusLabel.Text = "";
            toolStripStatusLabelTime.Text = "";
            this.Text = "MediaTalk";

            // listView.Focused is false before the form is shown, so the tree starts with the
            // active colours.
            AdjustFileControlColor();

            // Each time either control gains focus, the colours and the border position are
            // recomputed.
            listView.GotFocus += new EventHandler(OnFocusChanged);
            treeView.GotFocus += new EventHandler(OnFocusChanged);

            // A due time of 0 starts ticking at once, so ticks can arrive before Load has restored
            // anything; each tick checks _pos for null.
            _dataTimer = new System.Threading.Timer(
            new TimerCallback(OnTimerCallback), this, 0, TIMER_PERIOD);
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Restores the last session in a fixed order. The tree must exist before the saved
            // folder node can be selected, and playback must start before the saved position can
            // be applied to _pos. Any exception ends the restore silently, keeping whatever was
            // done so far.
            try
            {
                Reg reg = new Reg();
                RootPath = reg.RootFolder;

                ShowTree();

                LoadPreferences();

                string activefolder = reg.SelFolder;

                // Right after ShowTree the first visible node is the root node. The node found
                // under it is used only when non-null.
                MPNode top = (MPNode)treeView.TopNode;
                MPNode node = top.FindNode(activefolder);
                if (node != null)
                {
                    treeView.SelectedNode = node;
                }

                // Set before SelectFile so Play uses the saved file even when it is not in the
                // list. When it is in the list, the selection change replaces it with that item's
                // FileInfo.
                _selectedFile = new FileInfo(reg.ActiveFile);

                if (_selectedFile.Exists)
                {
                    SelectFile(_selectedFile.FullName);
                    // _bPlaying is still false here, so PlayPause starts playback and builds a new
                    // graph for this file.
                    PlayPause();
                    if (_pos != null)
                    {
                        // Seeks to the saved position in seconds, which FormClosing stored 10 s
                        // before the point where the window was closed.
                        _pos.CurrentPosition = reg.ActivePos;
                    }
                }

                // Brings the Play button's image in line with _bPlaying; from then on the timer
                // updates it whenever the state flips.
                OnPlayChange();
            }
            catch
            {
            }
        }

        private void OnFocusChanged(object sender, EventArgs e)
        {
            AdjustFileControlColor();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopped first so no further ticks are scheduled while the form closes.
            _dataTimer.Dispose();
            _dataTimer = null;

            if (_pos != null)
            {
                Reg reg = new Reg();

                // Rewinds 10 s before saving. Closing at 125 s stores 115 s and closing at 7 s
                // stores 0, so the next start resumes slightly before the closing point.
                DecrementPOS();
                reg.ActivePos = _pos.CurrentPosition;
            }
        }

        /// <summary>
        /// The root folder is kept only in the read-only text box. Setting it changes both what is
        /// shown and what ShowTree builds from.
        /// </summary>
        private string RootPath
        {
            get { return textBoxFolder.Text; }
            set { textBoxFolder.Text = value; }
        }

        private MPNode SelNode
        {
            get { return (MPNode)treeView.SelectedNode; }
        }

        /// <summary>
        /// Null before any tree is built or when the root path was empty.
        /// </summary>
        private MPNode TopNode
        {
            get { return treeView.Nodes.Count > 0 ? (MPNode)treeView.Nodes[0] : null; }
        }

        /// <summary>
        /// Repeat mode: at the end of a track, play it again from the start.
        /// </summary>
        private bool bStartOverAfter
        {
            get { return repeatTrackToolStripMenuItem.Checked; }
        }

        /// <summary>
        /// Party mode: at the end of a track, move to the next file in the list, wrapping to the
        /// first.
        /// </summary>
        private bool bGoToNextAfter
        {
            get { return partyModeToolStripMenuItem.Checked; }
        }

        /// <summary>
        /// The list counts as active only while it has focus; anything else makes the tree active.
        /// Invalidate makes OnPaint move the border to the active control.
        /// </summary>
        private void AdjustFileControlColor()
        {
            _bFileControl = listView.Focused; 
            if (_bFileControl)
            {
                listView.ForeColor = FORE_ACTIVE;
                listView.BackColor = BACK_ACTIVE;
                treeView.ForeColor = FORE_INACTIVE;
                treeView.BackColor = BACK_INACTIVE;
            }
            else
            {
                listView.ForeColor = FORE_INACTIVE;
                listView.BackColor = BACK_INACTIVE;
                treeView.ForeColor = FORE_ACTIVE;
                treeView.BackColor = BACK_ACTIVE;
            }
            this.Invalidate();
        }

        // ######################################################################

        private void LoadPreferences()
        {
            try
            {
                // Holds off the CheckedChanged handlers. Setting the items here then neither
                // unchecks the other item nor writes the values back; the lock stays on through
                // the catch block too.
                _bLockDrawings = true;
                Reg reg = new Reg();
                // bool.Parse accepts only True or False text, in any case. A missing or other
                // value throws, and both modes fall back to off.
                repeatTrackToolStripMenuItem.Checked = bool.Parse(reg.StartOver);
                partyModeToolStripMenuItem.Checked = bool.Parse(reg.GoToNext);
            }
            catch
            {
                repeatTrackToolStripMenuItem.Checked = false;
                partyModeToolStripMenuItem.Checked = false;
            }
            finally
            {
                _bLockDrawings = false;
            }
        }

        private void SavePreferences()
        {
            try
            {
                _bLockDrawings = true;

                bool bStartOver = repeatTrackToolStripMenuItem.Checked;
                bool bGoToNext = partyModeToolStripMenuItem.Checked;

                // Both modes on at once is not kept: both are turned off and saved as False. The
                // lock stops this unchecking from re-entering the handlers.
                if (bStartOver)
                {
                    if (bGoToNext)
                    {
                        bStartOver = repeatTrackToolStripMenuItem.Checked = false;
                        bGoToNext = partyModeToolStripMenuItem.Checked = false;
                    }
                }

                Reg reg = new Reg();
                // bool.ToString writes True or False, which LoadPreferences reads back with
                // bool.Parse.
                reg.StartOver = bStartOver.ToString();
                reg.GoToNext = bGoToNext.ToString();
            }
            catch
            {
            }
            finally
            {
                _bLockDrawings = false;
            }
        }
        
        private void BrowseForRoot()
        {
            // The dialog opens at the current root. Cancelling keeps the tree and list as they
            // are; OK rebuilds both from the new folder.
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = RootPath;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            RootPath = dlg.SelectedPath;
            ShowTree();
        }

        private void ShowTree()
        {
            // Both are emptied before the empty-root check, so an empty root leaves the tree and
            // list blank.
            ClearTree();
            ClearFiles();
            
            string sRoot = RootPath;
            if (sRoot == null || sRoot.Length == 0)
            {
                return;
            }

            // The folder path is wrapped in a FileInfo, from which FullName and Directory are read
            // later.
            MPNode top = new MPNode(new FileInfo(sRoot));
            treeView.Nodes.Add(top);

            ShowTree(top);

            // Clearing the tree also cleared the selection, so the root node is selected and
            // expanded. Selecting it lets treeViewLeft_AfterSelect relist the files for the whole
            // tree.
            if (SelNode == null && treeView.Nodes.Count > 0)
            {
                treeView.SelectedNode = treeView.Nodes[0];
                if (SelNode != null)
                {
                    SelNode.Expand();
                }
            }
        }

        private void ShowTree(MPNode nodep)
        {
            FileInfo di = nodep.FileInfo;
            string sPath = di.FullName;
            // Recurses through every subdirectory and fills the list for each, so a deep root
            // folder is walked in full once. A folder that is missing or can't be read shows
            // without subfolders, and the rest of the tree and the start-up go on.
            string[] aSubDirs;
            try
            {
                aSubDirs = Directory.GetDirectories(sPath);
            }
            catch
            {
                return;
            }

            foreach (string sSubDir in aSubDirs)
            {
                // Each subfolder's own files are appended to the list as its node is added, before
                // its children exist. By the end the list holds the files of every folder below
                // the root, until the selection in ShowTree() replaces it.
                MPNode node = new MPNode(new FileInfo(sSubDir));
                nodep.Nodes.Add(node);
                ShowFiles(node);
                ShowTree(node);
            }
        }

        /// <summary>
        /// Moves the root one level up, but only when the root node itself is selected, and returns
        /// whether the tree was rebuilt. With root C:\Music\Rock it becomes C:\Music. With root
        /// C:\Music the parent C:\ has no parent, so nothing changes and the root never climbs to a
        /// drive root.
        /// </summary>
        private bool ShowParentTree()
        {
            MPNode top = TopNode;
            if (top == null || SelNode != top)
            {
                return false;
            }

            DirectoryInfo parent = top.FileInfo.Directory;

            if (parent == null || parent.Parent == null)
            {
                return false;
            }

            RootPath = parent.FullName;
            ShowTree();

            return true;
        }

        // *********************************************************************

        private void ClearTree()
        {
            treeView.Nodes.Clear();
        }

        private void ClearFiles()
        {
            listView.Items.Clear();
        }

        /// <summary>
        /// Lists the folder's own files and then, depth first, those of every descendant node, so
        /// selecting a folder shows its whole subtree. SelectFile(0) runs at each level. The last
        /// call, at the top level, leaves the first item selected and thereby makes it
        /// _selectedFile.
        /// </summary>
        private void ShowFiles(MPNode node)
        {
            if (node == null)
            {
                return;
            }

            ShowFiles(node.FileInfo.FullName);

            foreach (MPNode subNode in node.Nodes)
            {
                ShowFiles(subNode);
            }

            SelectFile(0);
        }

        /// <summary>
        /// Appends rather than replaces, since ShowFiles calls it once per extension on the same
        /// list. Exceptions from Directory.GetFiles pass to the caller.
        /// </summary>
        private void GetFiles(string path, string filter, ref List<FileInfo> dest)
        {
            string[] aFiles = Directory.GetFiles(
                path,
                filter
            );
            foreach (string sFile in aFiles)
            {
                FileInfo fi = new FileInfo(sFile);
                dest.Add(fi);
            }
        }

        private void ShowFiles(string path)
        {
            try
            {
                // A missing folder is skipped without a message. A folder removed or locked after
                // this check reaches the catch blocks below.
                if (path == null || !new DirectoryInfo(path).Exists)
                {
                    return;
                }

                List<FileInfo> allFiles = new List<FileInfo>();
                // Files are grouped by extension: all .mp3, then .wav, then .wma. The list order,
                // and so the next and previous order, follow that grouping.
                GetFiles(path, "*.mp3", ref allFiles);
                GetFiles(path, "*.wav", ref allFiles);

                GetFiles(path, "*.wma", ref allFiles);
                
                foreach (FileInfo fi in allFiles)
                {
                    ListViewItem lvItem = listView.Items.Add(fi.Name);
                    // FindFileItem and the selection handler read the FileInfo back from Tag.
                    lvItem.Tag = fi;
                }
            }
            catch (System.IO.DirectoryNotFoundException ex)
            {
                // Only these two exceptions are reported here; others pass to the caller.
                MessageBox.Show(ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Linear scan comparing FullName by exact, case-sensitive string match; returns the first
        /// hit or null.
        /// </summary>
        private ListViewItem FindFileItem(string path)
        {
            for (int i = 0; i < listView.Items.Count; i++)
            {
                ListViewItem lvItem = listView.Items[i];

                FileInfo fi = (FileInfo)lvItem.Tag;
                if (fi.FullName == path)
                {
                    return lvItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing when the path is not in the current list, leaving the previous selection in
        /// place.
        /// </summary>
        private void SelectFile(string path)
        {
            ListViewItem lvItem = FindFileItem(path);

            if (lvItem == null)
            {
                return;
            }

            int nIndex = listView.Items.IndexOf(lvItem);
            SelectFile(nIndex);
        }

        private void SelectFile(int nIndex)
        {
            ListView.SelectedIndexCollection sel = listView.SelectedIndices;
            // Clearing first leaves nothing selected when the index is negative or the list is
            // empty, which sets _selectedFile to null through the selection handler. The callers
            // here pass an index below Items.Count.
            sel.Clear();

            if (nIndex >= 0 && listView.Items.Count > 0)
            {
                ListViewItem lvItem = listView.Items[nIndex];
                // Setting Selected raises SelectedIndexChanged, which makes this file the one Play
                // acts on. Focused and EnsureVisible only move the caret and scroll the item into
                // view.
                lvItem.Selected = true;
                lvItem.Focused = true;
                listView.Items[nIndex].EnsureVisible();
            }
        }

        private void GoToNextFile()
        {
            if (listView.Items.Count == 0)
            {
                return;
            }

            int nIndex = 0;

            ListView.SelectedIndexCollection sel = listView.SelectedIndices;
            if (sel.Count > 0)
            {
                // Moves on from the first selected item and wraps: with 5 files and index 4
                // selected it goes to 0. With nothing selected it starts at 0.
                nIndex = sel[0];
                nIndex++;
                if (nIndex >= listView.Items.Count)
                {
                    nIndex = 0;
                }
            }

            SelectFile(nIndex);
            // Play stops the current graph when the new selection names another file.
            Play();
        }

        private void GoToPrevFile()
        {
            if (listView.Items.Count == 0)
            {
                return;
            }

            int nIndex = 0;

            ListView.SelectedIndexCollection sel = listView.SelectedIndices;
            if (sel.Count > 0)
            {
                // With index 0 selected it wraps to the last item, Count - 1.
                nIndex = sel[0];
                nIndex--;
                if (nIndex < 0)
                {
                    nIndex = listView.Items.Count - 1;
                }
            }

            SelectFile(nIndex);
            Play();
        }

        /// <summary>
        /// Seeks to 0 s without changing the run state; does nothing when no file is loaded.
        /// </summary>
        private void GoToBegintFile()
        {
            if (_pos != null)
            {
                _pos.CurrentPosition = 0;
            }
        }

        // ######################################################################

        private void Stop()
        {
            // Drops all three graph references, so the next Play builds and renders a new graph.
            try
            {
                if (_man != null)
                {
                    _control.Stop();
                    _man = null;
                    _control = null;
                    _pos = null;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Keeps the graph, so a later Play of the same file only calls Run and carries on from the
        /// paused position.
        /// </summary>
        private void Pause()
        {
            try
            {
                if (_man != null)
                {
                    _control.Pause();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

       private void Play(FileInfo File)
        {
            try
            {
                if (File == null || !File.Exists)
                {
                    return;
                }

                // The path and name come from _selectedFile, which is what Play() passes in as
                // File.
                _sPlayingFile = _selectedFile.FullName;
                toolStripStatusLabel.Text = _selectedFile.Name;

                // A graph is built only when none exists; otherwise the existing one is resumed by
                // Run below.
                if (_man == null)
                {
                    _man = new FilgraphManagerClass();
                    _control = (IMediaControl)_man;
                    _pos = _man as IMediaPosition;
                    _man.RenderFile(_selectedFile.FullName);
                    // Duration is in seconds, truncated to int, matching the whole seconds
                    // UpdateProgress writes to Value.
                    toolStripProgressBar.Maximum = (int)_pos.Duration;
                    toolStripProgressBar.Minimum = 0;
                    toolStripStatusLabelTime.Text = "";

                    // save the key stuff
                    Reg reg = new Reg();
                    // Reg values are written only when a folder is selected. TopNode is then
                    // non-null, because the selected node lies in the tree.
                    if (SelNode != null)
                    {
                        reg.ActiveFile = _selectedFile.FullName;
                        reg.RootFolder = TopNode.FileInfo.FullName;
                        reg.SelFolder = SelNode.FileInfo.FullName;
                    }
                }

                // run the media
                _control.Run();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Play()
        {
            if (_selectedFile == null)
            {
                return;
            }

            // Switching files needs a new graph: a different selection stops and releases the
            // current one, while the same file resumes. For example, while a.mp3 is playing,
            // selecting b.mp3 and pressing Play stops a.mp3 and builds a graph for b.mp3.
            if (_sPlayingFile != _selectedFile.FullName)
            {
                Stop();
            }

            Play(_selectedFile);
        }

        private void OnPlayChange()
        {
            // The button shows the action it will perform: Pause while playing, Play otherwise.
            if (_bPlaying)
            {
                toolStripButtonPlay.Text = "Pause";
                toolStripButtonPlay.ToolTipText = "Pause";
                toolStripButtonPlay.Image = Properties.Resources.pause_icon;
            }
            else
            {
                toolStripButtonPlay.Text = "Play";
                toolStripButtonPlay.ToolTipText = "Play";
                toolStripButtonPlay.Image = Properties.Resources.play_icon;
            }
        }

        private void PlayPause()
        {
            // _bPlaying comes from the timer, so it trails the real state by up to one tick; just
            // after starting, it still reads false.
            if (!_bPlaying)
            {
                Play();
            }
            else
            {
                Pause();
            }
        }

        public void StopPlay()
        {
            // Clears the bar and time text as well, because UpdateProgress stops touching them
            // once _pos is null.
            Stop();
            toolStripProgressBar.Value = 0;
            toolStripStatusLabelTime.Text = "";
        }

        /// <summary>
        /// Steps back 10 s, floored at 0: 25 s gives 15 s, and 8 s gives 0. Returns the new
        /// position, or 0 with no file loaded.
        /// </summary>
        private double DecrementPOS()
        {
            double pos = 0;
            if (_pos != null)
            {
                pos = _pos.CurrentPosition;
                if (pos > 10)
                {
                    pos -= 10;
                }
                else
                {
                    pos = 0;
                }
                _pos.CurrentPosition = pos;
            }
            return pos;
        }

        /// <summary>
        /// Steps forward 10 s, capped at Duration. At 175 s of 180 s it lands on 180 s, which the
        /// next tick treats as the end of the track.
        /// </summary>
        private double IncrementPOS()
        {
            double pos = 0;
            if (_pos != null)
            {
                pos = _pos.CurrentPosition;
                pos += 10;
                if (pos > _pos.Duration)
                {
                    pos = _pos.Duration;
                }
                _pos.CurrentPosition = pos;
            }
            return pos;
        }

        public void UpdateProgress()
        {
            // Called on every tick but works only every CNT_REFRESH ticks. Because _refresh_cnt
            // starts at CNT_REFRESH, the first refresh comes on the tenth tick.
            if (_refresh_cnt > 0)
            {
                _refresh_cnt--;
            }
            if (_refresh_cnt == 0)
            {
                _refresh_cnt = CNT_REFRESH;
                if (_pos != null)
                {
                    // Truncated to whole seconds, shown as minutes (hours counted in) and two-digit
                    // seconds, so 65 s of 185 s shows as "1:05/3:05".
                    int pos = (int)_pos.CurrentPosition;
                    int dur = (int)_pos.Duration;
                    // Value must stay within Minimum and Maximum; Maximum was set from the same
                    // truncated Duration in Play(FileInfo).
                    toolStripProgressBar.Value = pos;

                    TimeSpan t = new TimeSpan(0, 0, pos);
                    TimeSpan d = new TimeSpan(0, 0, dur);
                    string str = (int)t.TotalMinutes + ":" + t.Seconds.ToString("00") + "/" + (int)d.TotalMinutes + ":" + d.Seconds.ToString("00");
                    
                    toolStripStatusLabelTime.Text = str;
                }
            }
        }
        
        // ######################################################################

        private bool _bLockDrawings = false;

        /// <summary>
        /// Space-press counting. _keystroke counts presses, _bProgress and _count time a wait of
        /// CNT ticks after the first press, and _hit holds the final count for DoAction.
        /// </summary>
        private bool _bProgress = false;
        private int _count = 0;
        private int _keystroke = 0;
        private int _hit = 0;

        /// <summary>
        /// Positions read on the last two ticks. _bPlaying is true when they differ, so a paused,
        /// stopped or unloaded file reads as not playing.
        /// </summary>
        private double _CurrentPosition = 0;
        private double _PrevPosition = 0;
        private bool _bPlaying = false;
        private bool _bPrevPlaying = false;

        public void OnTimerCallback(Object state)
        {
            try
            {
                // Ticks arrive on a thread-pool thread. Invoke reruns this method on the UI thread
                // and blocks until it finishes, so the work below touches controls and fields from
                // one thread.
                if (this.InvokeRequired)
                {
                    TimerCallback callback = new TimerCallback(OnTimerCallback);
                    this.Invoke(callback, new object[] { state });
                }
                else
                {
                    UpdateProgress();

                    if (_pos != null)
                    {
                        _PrevPosition = _CurrentPosition;
                        _CurrentPosition = _pos.CurrentPosition;
                    }
                    else
                    {
                        _PrevPosition = 0;
                        _CurrentPosition = 0;
                    }
                    _bPrevPlaying = _bPlaying;
                    // For example, reads of 12.3 s then 12.4 s give true; two reads of 12.4 s
                    // while paused give false.
                    _bPlaying = !(_PrevPosition == _CurrentPosition);

                    if (_bPlaying != _bPrevPlaying)
                    {
                        OnPlayChange();
                    }

                    // End of track is an exact match of position and Duration. Party mode is
                    // checked first, so it wins if both modes are on; with neither on, the file
                    // stays at its end.
                    if (_pos != null && _pos.CurrentPosition == _pos.Duration)
                    {
                        if (bGoToNextAfter)
                        {
                            _pos.CurrentPosition = 0;
                            // With a single file the wrap selects the same file, so Play resumes
                            // the same graph from 0.
                            GoToNextFile();
                        }
                        else if (bStartOverAfter)
                        {
                            _pos.CurrentPosition = 0;
                            GoToBegintFile();
                        }
                    }

                    // The first tick that sees a press starts a 10-tick countdown, and presses
                    // during it keep adding to _keystroke. For example, two presses within about a
                    // second give _hit = 2, which means the previous track.
                    if (_bProgress)
                    {
                        if (_count > 0)
                        {
                            _count--;
                            if (_count == 0)
                            {
                                _hit = _keystroke;
                                _keystroke = 0;
                                _bProgress = false;
                                DoAction();
                            }
                        }
                    }
                    else if (_keystroke > 0)
                    {
                        _bProgress = true;
                        _count = CNT;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are only written to the console, so none leaves the timer callback.
                Console.WriteLine("EXCEPTION OnTimerCallback: " + ex.Message);
            }
        }

        private void DoAction()
        {
            // One press means next file and two mean previous; any other count is dropped.
            if (_hit == 1)
            {
                GoToNextFile();
            }
            else if (_hit == 2)
            {
                GoToPrevFile();
            }
        }

        private void Keystroke()
        {
            // Only counts; the timer decides when the count is acted on.
            _keystroke++;
        }

        // ######################################################################

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            BrowseForRoot();
        }

        /// <summary>
        /// The file Play acts on. It is set from the list selection, and by Load before the saved
        /// file is selected; it is null when nothing is selected.
        /// </summary>
        private System.IO.FileInfo _selectedFile = null;

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection sel = listView.SelectedItems;
            if (sel.Count == 0)
            {
                _selectedFile = null;
                return;
            }

            // With several items selected, the first one is used.
            _selectedFile = (FileInfo)sel[0].Tag;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == 0x100 || msg.Msg == 0x104) // WM_KEYDOWN, WM_SYSKEYDOWN
            {
                // keyData includes modifiers, so Shift+Space, for example, matches no case.
                // Returning true consumes the key before the focused control sees it; returning
                // false lets it go on as usual.
                switch (keyData)
                {
                    case Keys.Space:
                        // Space is not acted on at once; the timer turns the number of presses
                        // into next or previous track.
                        Keystroke();
                        return true;
                    
                    case Keys.Return:
                    case Keys.MediaPlayPause:
                        PlayPause();
                        return true;

                    case Keys.MediaStop:
                        StopPlay();
                        return true;

                    case Keys.MediaNextTrack:
                        GoToNextFile();
                        return true;

                    case Keys.MediaPreviousTrack:
                        GoToPrevFile();
                        return true;

                    case Keys.Right:
                        // Left and Right seek only while the file list is active. When the tree is
                        // active they break out and reach the tree for navigation.
                        if (!_bFileControl) break;
                        IncrementPOS();
                        return true;

                    case Keys.Left:
                        if (!_bFileControl) break;
                        DecrementPOS();
                        return true;
                }
            }
            return false;
        }

        private void treeViewLeft_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Replaces the list with the files of the chosen folder and its subfolders; the
            // current file keeps playing.
            MPNode node = (MPNode)e.Node;
            ClearFiles();
            ShowFiles(node);
        }

        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Plays whatever is selected, stopping the current file if it differs.
            Play();
        }

        private void buttonPlay_Click(object sender, EventArgs e)
        {
            PlayPause();
        }

        private void toolStripButtonPreviousTrack_Click(object sender, EventArgs e)
        {
            GoToPrevFile();
        }

        private void toolStripButtonPlay_Click(object sender, EventArgs e)
        {
            PlayPause();
        }


        private void toolStripButtonFirst_Click(object sender, EventArgs e)
        {
            GoToBegintFile();
        }

        private void toolStripButtonNextTrack_Click(object sender, EventArgs e)
        {
            GoToNextFile();
        }

        private void toolStripButtonRewind_Click(object sender, EventArgs e)
        {
            DecrementPOS();
        }

        private void toolStripButtonFastForward_Click(object sender, EventArgs e)
        {
            IncrementPOS();
        }

        private void toolStripButtonStop_Click(object sender, EventArgs e)
        {
            StopPlay();
        }

        private void repeatTrackToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (_bLockDrawings)
            {
                return;
            }

            // The two modes exclude each other. Checking one unchecks the other, whose own handler
            // then runs and saves as well, before this one saves.
            if (repeatTrackToolStripMenuItem.Checked)
            {
                partyModeToolStripMenuItem.Checked = false;
            }
            SavePreferences();
        }

        private void partyModeToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (_bLockDrawings)
            {
                return;
            }

            // Mirrors the repeat handler: checking party mode turns repeat off.
            if (partyModeToolStripMenuItem.Checked)
            {
                repeatTrackToolStripMenuItem.Checked = false;
            }
            SavePreferences();
        }

        private void toolStripButtonAbout_Click(object sender, EventArgs e)
        {
            FormAbout about = new FormAbout();
            // Modal and owned by this form.
            about.ShowDialog(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The border goes around the active control, grown by BORDER_PEN_WIDTH on each side.
            // The list at (339, 57), sized 194×178, gives a rectangle at (334, 52) sized 204×188,
            // drawn with a 5-px pen.
            Rectangle r = new Rectangle(listView.Left, listView.Top, listView.Bounds.Width, listView.Bounds.Height);
            if (!_bFileControl)
            {
                r = new Rectangle(treeView.Left, treeView.Top, treeView.Bounds.Width, treeView.Bounds.Height);
            }
            r.Inflate(BORDER_PEN_WIDTH,BORDER_PEN_WIDTH);
            using (Pen pen = new Pen(BORDER, BORDER_PEN_WIDTH))
            {
                e.Graphics.DrawRectangle(pen, r);
            }
        }
    }
}
