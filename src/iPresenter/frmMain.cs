/*
 * Runs the main window of a picture slideshow: it lists the image files of one folder in an
 * ImageListView, decides which picture plays next and hands it to a separate frmProjector window.
 * timerChangePicture drives LoadNextPicture, which tries a rotating sponsor picture first, then a
 * due entry from the Up Next panel, then a random or file-name-order pick from the list. The
 * chosen path goes into picNowShowing, and its LoadCompleted handler forwards the path and a
 * sponsor flag to frmshowing. timerDirectoryMonitor rescans the folder, adds new images, queues
 * them in Up Next after a delay and drops entries whose files are gone. Timings, logo and sponsor
 * options come from the current user's registry key named after the product, and several features
 * need Registration.IsLicenseValid() to return true, while the text of btnPause and the play-mode
 * check marks act as shared state that is checked before the picture timer restarts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using Manina.Windows.Forms;
using LivePictureShow;
using Microsoft.Win32;
using View = Manina.Windows.Forms.View;

namespace iPresenter
{
    public partial class frmMain : Form
    {

        #region variables
        /// <summary>
        /// Normal while the slideshow runs and Paused after the projector's event stops it; only
        /// frmprojectorlistener switches it, and timerDirectoryMonitor_Tick reads it to decide
        /// whether a new file is queued or shown at once.
        /// </summary>
        enum DisplayMode { Normal, Paused };

        /// <summary>
        /// Folder whose images fill imageListView1 and which timerDirectoryMonitor_Tick rescans;
        /// ChangeWorkingFolder sets it only after the listing has loaded, and the folder-wide
        /// nologo marker path is built from it.
        /// </summary>
        string _currentworkingfolder = string.Empty;
        /// <summary>
        /// Folder to return to when the slide show folder option is turned off, and the parent of
        /// the sponsors subfolder that LoadNextPicture checks first; it keeps the folder that was
        /// active before switching to a slide show folder.
        /// </summary>
        string _savedactivefolder = string.Empty;
        /// <summary>
        /// Sponsor folder read from the registry and kept only if it exists; LoadNextPicture uses
        /// it only when the sponsors subfolder of _savedactivefolder does not exist.
        /// </summary>
        string _sponsorfolder = string.Empty;

        /// <summary>
        /// Counts LoadNextPicture calls since the last sponsor turn and is reset to 0 once it
        /// passes _sponsorfilecountersetting.
        /// </summary>
        int _sponsorfilecounter = 0;
        /// <summary>
        /// Number of ordinary calls between sponsor turns; 0 turns sponsor pictures off, and
        /// LoadSettings forces 0 when there is no valid license.
        /// </summary>
        int _sponsorfilecountersetting = 0;
        /// <summary>
        /// Index into the sorted sponsor file list for the next sponsor picture; it wraps to 0 on
        /// reaching the list length, so with 3 files it runs 0, 1, 2, 0.
        /// </summary>
        int _nextsponsorfiletoshow = 0;
        /// <summary>
        /// Seconds a newly found file waits in Up Next before it becomes due; LoadSettings reads
        /// the stored value as a whole number.
        /// </summary>
        double _newdelay = 30;
        /// <summary>
        /// Seconds a list pick or a sponsor picture stays up; multiplied by 1000 for
        /// timerChangePicture.Interval, so 5 gives 5000 ms.
        /// </summary>
        private int _randomdisplaytime = 5;
        /// <summary>
        /// Seconds an Up Next picture stays up; the default 15 becomes an interval of 15000 ms.
        /// </summary>
        int _upnextdisplaytime = 15;
        /// <summary>
        /// Size of the window of last list entries that random mode draws from; Int32.MaxValue
        /// means no window, and LoadSettings turns any stored value below 1 into Int32.MaxValue.
        /// </summary>
        int _upnextcount = Int32.MaxValue;

        /// <summary>
        /// Logo placement passed to frmshowing; falls back to "Bottom Right" when the stored value
        /// is unset or there is no license.
        /// </summary>
        private string _logoposition = "Bottom Right";
        /// <summary>
        /// Logo image path passed to frmshowing; empty without a license or when the stored file
        /// does not exist.
        /// </summary>
        private string _logofile = string.Empty;

        /// <summary>
        /// Files excluded with btnExclude; LoadNextPicture skips list entries whose path equals one
        /// of their FullName values, and ChangeWorkingFolder empties the list on each folder
        /// change.
        /// </summary>
        private List<FileInfo> _hiddenfiles = new List<FileInfo>();

        /// <summary>
        /// Single generator reused by every random pick in LoadNextPicture.
        /// </summary>
        private Random _rnd = new Random();
        /// <summary>
        /// In file-name order, the list index of the next picture, advanced after each show and
        /// wrapped to 0 past the end; in random mode it only holds the latest draw.
        /// </summary>
        private int playindexnumber = 0;
        /// <summary>
        /// Starts as Normal, so the slideshow runs from launch.
        /// </summary>
        private DisplayMode _mode = DisplayMode.Normal;

        /// <summary>
        /// Projector window created with the form and shown by the constructor; whenever code finds
        /// it disposed it builds a new one, copies _logofile and _logoposition into it and
        /// subscribes frmprojectorlistener again, since a new instance has no handler.
        /// </summary>
        frmProjector frmshowing = new frmProjector();

        #endregion
        #region initialization code & more
        /// <summary>
        /// Restores the last folder from the registry or falls back to My Pictures, fills the
        /// renderer list, loads settings and then shows frmshowing at the top-left corner of the
        /// screen.
        /// </summary>
        public frmMain()
        {
            // Must run first: it creates every control and timer used below and wires
            // renderertoolStripComboBox_SelectedIndexChanged before the loop selects an item.
            InitializeComponent();

            string savedfolder = string.Empty;

            // Read-only open of the current user's key named after the product; null when nothing
            // has been saved yet, in which case the My Pictures fallback below applies.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + Application.ProductName);
            if (key != null)
            {
                // A missing LastFolder value becomes an empty string, which fails Directory.Exists
                // and so also leads to the fallback.
                savedfolder = key.GetValue(@"LastFolder") == null ? string.Empty : key.GetValue(@"LastFolder").ToString();
                if (Directory.Exists(savedfolder))
                {
                    _savedactivefolder = savedfolder;
                    // Runs before LoadSettings, so this first listing and first picture use the
                    // field defaults, with sponsor pictures off because _sponsorfilecountersetting
                    // is still 0.
                    ChangeWorkingFolder(savedfolder);
                }
                else savedfolder = string.Empty;

                key.Close();
            }
            // Also true when the saved folder no longer exists, because the else branch above
            // clears savedfolder.
            if (savedfolder == string.Empty)
            {
                _savedactivefolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                // With the default savefolder=true this also stores My Pictures as the LastFolder
                // value.
                ChangeWorkingFolder(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
            }

            //Load idle event handler
            Application.Idle += new EventHandler(Application_Idle);

            //Find renderers in Manina.ImageListView.dll assembly
            Assembly asm = Assembly.GetAssembly(typeof(ImageListView));
            // Counts only the renderer types added so far, so it equals the combo box index of the
            // item being added.
            int toSelect = 0;
            foreach (Type t in asm.GetTypes())
            {
                // Only direct subclasses of ImageListViewRenderer match this comparison; deeper
                // subclasses are not offered.
                if (t.BaseType == typeof(ImageListView.ImageListViewRenderer))
                {
                    renderertoolStripComboBox.Items.Add(new RendererItem(t));
                    // Setting SelectedIndex raises SelectedIndexChanged, which already installs a
                    // new DefaultRenderer instance.
                    if (t.Name == "DefaultRenderer") renderertoolStripComboBox.SelectedIndex = toSelect;
                    toSelect++;
                }
            }
            // Installed after the loop, so DemoRenderer, not the renderer selected in the combo
            // box, is the one in effect at start.
            imageListView1.SetRenderer(new DemoRenderer());

            // Load Settings
            LoadSettings();
            // The logo settings are copied after LoadSettings so the projector gets the registry
            // values rather than the field defaults.
            frmshowing.LogoFile = _logofile;
            frmshowing.LogoPosition = _logoposition;
            frmshowing.Show();
            frmshowing.Left = 0;
            frmshowing.Top = 0;
            timerDirectoryMonitor.Start();

          
            // Every ProjectorEvent from the projector is handled by frmprojectorlistener, which
            // switches the show between running and paused.
            frmshowing.ProjectorEvent += new EventHandler<ProjectorEventArgs>(frmprojectorlistener);

            // The slide show folder and folder logo menus are enabled only with a valid license;
            // this check is made once, at construction.
            if (Registration.IsLicenseValid())
            {
                useSlideShowFolderToolStripMenuItem.Enabled = true;
                folderLogoOptionsToolStripMenuItem.Enabled = true;
            }
            else
            {
                useSlideShowFolderToolStripMenuItem.Enabled = false;
                folderLogoOptionsToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Handles each ProjectorEvent without reading its arguments. In light painting studio mode
        /// it blanks both displays; otherwise a Normal show is stopped and emptied, while a Paused
        /// one resumes at once with a fresh picture.
        /// </summary>
        private void frmprojectorlistener(object sender, ProjectorEventArgs e)
        {
            if (lightPaintingStudioToolStripMenuItem.Checked == true)
            {
                timerChangePicture.Stop();
                // With true, LoadNextPicture only clears picNowShowing and stops the timer, so
                // studio mode waits for the next queued picture.
                LoadNextPicture(true);
                btnPause.Visible = false;

                // Same recreation as elsewhere: a new projector needs the logo settings and this
                // handler subscribed again.
                if (frmshowing.IsDisposed)
                {
                    frmshowing = new frmProjector();
                    frmshowing.LogoPosition = _logoposition;
                    frmshowing.LogoFile = _logofile;
                    frmshowing.ProjectorEvent += new EventHandler<ProjectorEventArgs>(frmprojectorlistener);
                }
                // Null is sent straight to the projector because nothing is being loaded into
                // picNowShowing, so no LoadCompleted would forward it.
                frmshowing.PictureBoxImageLocation(null, false);
                frmshowing.Show();
                return;
            }

            if (_mode == DisplayMode.Normal)
            {
                //stop the slideshow
                _mode = DisplayMode.Paused;
                timerChangePicture.Stop();
                // The button text is the running flag that other code checks; while it reads
                // "Start", those paths do not restart timerChangePicture.
                btnPause.Text = "Start";
                //now showing 

                picNowShowing.Tag = string.Empty;
                // Tag, ImageLocation and Image are all cleared to empty the preview, and Up Next
                // is emptied too, so resuming starts again from the list.
                picNowShowing.ImageLocation = null;
                picNowShowing.Image = null;

                ClearUpNext();
                flowLayoutPanel1.Refresh();

                if (frmshowing.IsDisposed)
                {
                    frmshowing = new frmProjector();
                    frmshowing.ProjectorEvent += new EventHandler<ProjectorEventArgs>(frmprojectorlistener);
                    frmshowing.LogoPosition = _logoposition;
                    frmshowing.LogoFile = _logofile;
                }
                frmshowing.PictureBoxImageLocation(null, false);
                return;
            }

            //set the slideshow back to active
            _mode = DisplayMode.Normal;
            // Resuming shows a new picture at once instead of waiting a full interval.
            LoadNextPicture(false);
            if (lightPaintingStudioToolStripMenuItem.Checked == false)
                timerChangePicture.Start();
            btnPause.Text = "Pause";
        }

        /// <summary>
        /// Applies changes that frmSettings reports while its dialog is still open; any Setting
        /// name other than the three below is ignored.
        /// </summary>
        private void frmsettingslistener(object sender, SettingsEventArgs e)
        {
            switch (e.Setting)
            {
                case "SlideShowFolder":
                    {
                        // Switches only when the slide show folder option is on, the license is
                        // valid and the folder exists; savefolder=false keeps LastFolder pointing
                        // at the user's own folder.
                        if (useSlideShowFolderToolStripMenuItem.Checked == true && Registration.IsLicenseValid() && e.SettingValue != string.Empty && Directory.Exists(e.SettingValue))
                        {
                            ChangeWorkingFolder(e.SettingValue, false);
                        }
                        break;
                    }
                case "LogoPosition":
                    {
                        if (Registration.IsLicenseValid())
                        {
                            // Without a license the projector keeps its current logo settings.
                            frmshowing.LogoPosition = e.SettingValue;
                        }
                        break;
                    }
                case "LogoFile":
                    {
                        if (Registration.IsLicenseValid())
                        {
                            frmshowing.LogoFile = e.SettingValue;
                        }
                        break;
                    }
            }
        }
        #endregion
        
        #region sortstuff

        private void frmMain_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each of the four view buttons only sets the view; Application_Idle updates their check
        /// marks afterwards.
        /// </summary>
        private void thumbnailsToolStripButton_Click(object sender, EventArgs e)
        {
            imageListView1.View = View.Thumbnails;
        }

        private void galleryToolStripButton_Click(object sender, EventArgs e)
        {
            imageListView1.View = View.Gallery;
        }

        private void paneToolStripButton_Click(object sender, EventArgs e)
        {
            imageListView1.View = View.Pane;
        }

        private void detailsToolStripButton_Click(object sender, EventArgs e)
        {
            imageListView1.View = View.Details;
        }

        /// <summary>
        /// Builds a fresh renderer instance from the full name of the selected type in the
        /// ImageListView assembly, so every change creates a new object.
        /// </summary>
        private void renderertoolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Assembly asm = Assembly.GetAssembly(typeof(ImageListView));
            RendererItem item = (RendererItem)renderertoolStripComboBox.SelectedItem;
            ImageListView.ImageListViewRenderer renderer = asm.CreateInstance(item.Type.FullName) as ImageListView.ImageListViewRenderer;
            imageListView1.SetRenderer(renderer);
            imageListView1.Focus();
        }

        /// <summary>
        /// The five size items set square thumbnails; Application_Idle checks only the item whose
        /// size matches exactly, so any other size leaves all five unchecked.
        /// </summary>
        private void x48ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageListView1.ThumbnailSize = new Size(48, 48);
        }

        private void x96ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageListView1.ThumbnailSize = new Size(96, 96);
        }

        private void x120ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageListView1.ThumbnailSize = new Size(120, 120);
        }

        private void x150ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageListView1.ThumbnailSize = new Size(150, 150);
        }

        private void x200ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageListView1.ThumbnailSize = new Size(200, 200);
        }

        private void clearCacheToolStripButton_Click(object sender, EventArgs e)
        {
            imageListView1.ClearThumbnailCache();
        }

        /// <summary>
        /// Runs whenever the message queue empties and re-derives the toolbar check marks and the
        /// clear-cache button from the list's current view, thumbnail size and item count, so the
        /// click handlers never update them.
        /// </summary>
        void Application_Idle(object sender, EventArgs e)
        {
            thumbnailsToolStripButton.Checked = (imageListView1.View == View.Thumbnails);
            detailsToolStripButton.Checked = (imageListView1.View == View.Details);
            galleryToolStripButton.Checked = (imageListView1.View == View.Gallery);
            paneToolStripButton.Checked = (imageListView1.View == View.Pane);
            clearCacheToolStripButton.Enabled = (imageListView1.Items.Count > 0);

            x48ToolStripMenuItem.Checked = (imageListView1.ThumbnailSize == new Size(48, 48));
            x96ToolStripMenuItem.Checked = (imageListView1.ThumbnailSize == new Size(96, 96));
            x120ToolStripMenuItem.Checked = (imageListView1.ThumbnailSize == new Size(120, 120));
            x150ToolStripMenuItem.Checked = (imageListView1.ThumbnailSize == new Size(150, 150));
            x200ToolStripMenuItem.Checked = (imageListView1.ThumbnailSize == new Size(200, 200));
        }

        void imageListView1_SelectionChanged(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// Builds the status text from the item and selection counts: with 12 items and 3 selected
        /// it shows "12 images (3 selected)", with none selected "12 images", and with an empty
        /// list "Ready".
        /// </summary>
        void UpdateStatus()
        {
            if (imageListView1.Items.Count == 0) UpdateStatus("Ready");
            else if (imageListView1.SelectedItems.Count == 0)
                UpdateStatus(string.Format("{0} images", imageListView1.Items.Count));
            else
                UpdateStatus(string.Format("{0} images ({1} selected)",
                    imageListView1.Items.Count,
                    imageListView1.SelectedItems.Count));
        }

        void UpdateStatus(string text)
        {
            toolStripStatusLabel.Text = text;
        }

        /// <summary>
        /// Shows the name of the cached item and arms timerStatus, which restores the count summary
        /// after its 2000 ms interval.
        /// </summary>
        void imageListView1_ThumbnailCached(object sender, ThumbnailCachedEventArgs e)
        {
            UpdateStatus(string.Format("Cached image: {0}", e.Item.Text));
            timerStatus.Enabled = true;
        }

        /// <summary>
        /// One-shot: it disables itself after restoring the summary, and the next cached thumbnail
        /// arms it again.
        /// </summary>
        void timerStatus_Tick(object sender, EventArgs e)
        {
            UpdateStatus();
            timerStatus.Enabled = false;
        }
        #endregion

        #region nowupnextishowed

        /// <summary>
        /// Loads the clicked picture into the picSelected preview and reveals the action buttons;
        /// picSelected.Tag takes the item index, which btnDelete_Click only tests for null.
        /// </summary>
        void imageListView1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Per-picture marker next to the file: for a.jpg it looks for a.jpg.nologo, and the
            // button label reflects whether that file exists.
            string nologofile = e.Item.FilePath + @"\" + Path.GetFileName(e.Item.FileName) + ".nologo";
            if (File.Exists(nologofile))
            {
                btnNoLogoFileManager.Text = "No Logo";
            }
            else
            {
                btnNoLogoFileManager.Text = "Shows Logo";
            }

            picSelected.ImageLocation = e.Item.FileName;
            picSelected.Tag = e.Item.Index;
            // Add to Up Next stays hidden in light painting studio mode, matching
            // PlayModeToolStripMenuItem_Click, which hides it there.
            if (lightPaintingStudioToolStripMenuItem.Checked == false)
                btnAddtoUpNext.Visible = true;
            btnDelete.Visible = true;
            btnExclude.Visible = true;
            btnShowandPause.Visible = true;
            btnShowNow.Visible = true;

            // The marker button appears only with a valid license; ChangeWorkingFolder hides it
            // again on every folder change.
            if (Registration.IsLicenseValid())
                btnNoLogoFileManager.Visible = true;
        }

        /// <summary>
        /// Each tick picks the next picture; LoadNextPicture also sets the interval the following
        /// tick uses.
        /// </summary>
        private void timerChangePicture_Tick(object sender, EventArgs e)
        {
            LoadNextPicture();
        }
        /// <summary>
        /// Chooses what picNowShowing shows next and restarts timerChangePicture with the interval
        /// for that kind of picture. Order: blank request, then the studio queue, then a sponsor
        /// turn every (_sponsorfilecountersetting + 1) calls, then the first due Up Next entry,
        /// then the list. Any exception ends the call without a message.
        /// </summary>
        private void LoadNextPicture(bool showblackscreen = false)
        {
            try
            {
                // Set once a branch has assigned a picture, so the later branches leave it in
                // place.
                bool picturefound = false;
                // Blank request: picNowShowing is emptied and the timer stopped; the callers that
                // pass true send null to frmshowing themselves.
                if (showblackscreen==true)
                {
                    picNowShowing.Tag = string.Empty;
                    picNowShowing.ImageLocation = null;
                    timerChangePicture.Stop();
                    return;
                }

                // Studio mode ignores DelayedUntil: the first queued item is shown at once, the
                // whole queue is emptied and the timer is left off.
                if (lightPaintingStudioToolStripMenuItem.Checked == true)
                {
                    //we should have something in up next....
                    if (flowLayoutPanel1.Controls.Count > 0)
                    {
                        UpNextItem item = (UpNextItem)flowLayoutPanel1.Controls[0];
                        timerChangePicture.Stop();
                        picNowShowing.Tag = string.Empty;
                        picNowShowing.ImageLocation = item.FileName;
                        ClearUpNext();
                    }
                    return;
                }


                
                // Runs only with a nonzero setting and a valid license. With a setting of 5 the
                // counter reaches 6 on the sixth call, is reset to 0 and a sponsor picture is
                // chosen, so sponsor turns come every sixth call.
                if (_sponsorfilecountersetting > 0 && Registration.IsLicenseValid() == true)
                {
                    //see if sponsor pics need to be shown
                    _sponsorfilecounter++;
                    if (_sponsorfilecounter > _sponsorfilecountersetting)
                    {
                        _sponsorfilecounter = 0;
                        timerChangePicture.Stop();

                        try
                        {
                            List<string> filenames = new List<string>();
                            // A sponsors subfolder inside _savedactivefolder takes precedence over
                            // _sponsorfolder; either one is searched recursively and filtered by
                            // lowercased extension.
                            if (Directory.Exists(_savedactivefolder + @"\sponsors"))
                            {
                                foreach (string stringFile in Directory.EnumerateFiles(_savedactivefolder + @"\sponsors", "*.*", SearchOption.AllDirectories).Where(s => s.ToLower().EndsWith(".jpg") || s.ToLower().EndsWith(".jpeg") || s.ToLower().EndsWith(".gif") || s.ToLower().EndsWith(".bmp") || s.ToLower().EndsWith(".wmf") || s.ToLower().EndsWith(".png")))
                                {
                                    filenames.Add(stringFile);
                                }
                                if (filenames.Count() > 0)
                                {
                                    // Sorting fixes the rotation order from call to call, since
                                    // _nextsponsorfiletoshow indexes into this freshly built list.
                                    filenames.Sort();
                                    // Wraps the index when the end was reached or the folder now
                                    // holds fewer files.
                                    if (_nextsponsorfiletoshow >= filenames.Count())
                                        _nextsponsorfiletoshow = 0;
                                    //show the next file
                                    picNowShowing.Tag = @"sponsorfile";
                                    // Tag is set before ImageLocation so that
                                    // picNowShowing_LoadCompleted passes the sponsor flag to the
                                    // projector together with this path.
                                    picNowShowing.ImageLocation = filenames[_nextsponsorfiletoshow];
                                    _nextsponsorfiletoshow++;
                                    // Sponsor pictures use _randomdisplaytime, not
                                    // _upnextdisplaytime.
                                    timerChangePicture.Interval = _randomdisplaytime * 1000;
                                    picturefound = true;
                                }
                            }
                            else if (Directory.Exists(_sponsorfolder))
                            {
                                foreach (string stringFile in Directory.EnumerateFiles(_sponsorfolder, "*.*", SearchOption.AllDirectories).Where(s => s.ToLower().EndsWith(".jpg") || s.ToLower().EndsWith(".jpeg") || s.ToLower().EndsWith(".gif") || s.ToLower().EndsWith(".bmp") || s.ToLower().EndsWith(".wmf") || s.ToLower().EndsWith(".png")))
                                {
                                    filenames.Add(stringFile);
                                }
                                if (filenames.Count() > 0)
                                {
                                    filenames.Sort();
                                    if (_nextsponsorfiletoshow >= filenames.Count())
                                        _nextsponsorfiletoshow = 0;
                                    //show the next file
                                    picNowShowing.Tag = @"sponsorfile";
                                    picNowShowing.ImageLocation = filenames[_nextsponsorfiletoshow];
                                    _nextsponsorfiletoshow++;
                                    timerChangePicture.Interval = _randomdisplaytime * 1000;
                                    picturefound = true;
                                }
                            }
                        }
                        catch
                        {
                            //ignore any error and start the timer
                        }
                        // Restarts the timer whether or not a sponsor file was found, but only
                        // while running (the button reads "Pause") and outside studio mode; if
                        // nothing was found, the steps below still pick a picture.
                        if (btnPause.Text == "Pause" && lightPaintingStudioToolStripMenuItem.Checked == false)
                            timerChangePicture.Start();
                    }
                }
                //either we should have already shown this one...or it should
                //be...so start it up again...just in case

                {

                    // see if up next items need to be shown, unless a sponsor image was just picked
                    if (picturefound == false && flowLayoutPanel1.Controls.Count > 0)
                    {
                        for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
                        {
                            UpNextItem item = (UpNextItem)flowLayoutPanel1.Controls[i];
                            // Manual additions are due at once because they use Now minus 1 ms.
                            // New arrivals become due only _newdelay seconds after they are
                            // found. Items are checked in panel order and the first due one wins,
                            // which is not necessarily the earliest.
                            if (item.DelayedUntil < DateTime.Now)
                            {
                                //show this item
                                timerChangePicture.Stop();
                                picNowShowing.Tag = string.Empty;
                                picNowShowing.ImageLocation = item.FileName;
                                // The entry is removed and disposed as soon as it is shown, so
                                // each queued entry plays once; the break ends the loop before the
                                // shifted indexes matter.
                                flowLayoutPanel1.Controls.RemoveAt(i);
                                item.Dispose();
                                // Up Next pictures stay _upnextdisplaytime seconds, so the default
                                // 15 gives 15000 ms.
                                timerChangePicture.Interval = _upnextdisplaytime * 1000;
                                if (btnPause.Text == "Pause" && lightPaintingStudioToolStripMenuItem.Checked == false)
                                    timerChangePicture.Start();
                                picturefound = true;
                                break;
                            }
                        }
                    }

                    // go into the queue for randomization
                    if (picturefound == false)
                    {
                        // An empty list goes to the else branch, which blanks both displays.
                        if (imageListView1.Items.Count > 0)
                        {
                            // Counts skipped entries so that a list where every entry is skipped
                            // ends the search: with 3 entries the fourth skip makes attempts 4,
                            // which is greater than 3, and nothing new is shown.
                            int attempts = 0;
                            while (true)
                            {
                                if (randomToolStripMenuItem.Checked == true)
                                {
                                    // A limit is set only when the list holds more than
                                    // _upnextcount items. The pick is then drawn from the last
                                    // _upnextcount entries in list order. With 100 items and a
                                    // limit of 10, first is 90 and Next(90, 100) returns an index
                                    // from 90 to 99. At the default Int32.MaxValue this branch
                                    // never runs.
                                    if (imageListView1.Items.Count > _upnextcount)
                                    {
                                        int first = imageListView1.Items.Count - _upnextcount;
                                        if (first < 0) first = 0;
                                        playindexnumber = _rnd.Next(first, imageListView1.Items.Count);
                                    }
                                    else
                                        playindexnumber = _rnd.Next(imageListView1.Items.Count);

                                }
                                else
                                {
                                    // File-name order walks the list by index and wraps to 0 once
                                    // the index passes the end.
                                    if (fileNameOrderToolStripMenuItem.Checked == true)
                                    {
                                        if (playindexnumber >= imageListView1.Items.Count)
                                            playindexnumber = 0;
                                    }
                                }
                                try
                                {
                                    // An entry is skipped when a not-yet-due Up Next item has the
                                    // same path or when it is in _hiddenfiles.
                                    bool skipfile = false;

                                    // see if it is in the flowpanel.  skip if it is
                                    for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
                                    {
                                        UpNextItem item = (UpNextItem)flowLayoutPanel1.Controls[i];
                                        if (item.DelayedUntil > DateTime.Now)
                                        {
                                            if (imageListView1.Items[playindexnumber].FileName == item.FileName)
                                            {
                                                skipfile = true;
                                                break;
                                            }
                                        }
                                       
                                    }
                                    // see if it has been hidden for display purposes...skip it if it has
                                    if (skipfile == false && _hiddenfiles != null && _hiddenfiles.Count > 0)
                                    {
                                        foreach (FileInfo hiddenfile in _hiddenfiles)
                                        {
                                            if (hiddenfile.FullName == imageListView1.Items[playindexnumber].FileName)
                                            {
                                                skipfile = true;
                                                break;

                                            }
                                        }
                                    }
                                    // On a skip, file-name order moves on to the next entry, while
                                    // random mode draws again at the top of the loop.
                                    if (skipfile == true)
                                    {
                                        playindexnumber++;
                                        attempts++;
                                        if (attempts > imageListView1.Items.Count)
                                            break;
                                        continue;
                                    }
                                    // Stopping before the change and starting after it restarts
                                    // the countdown, so the new picture gets a full interval.
                                    timerChangePicture.Stop();
                                    picNowShowing.Tag = string.Empty;
                                    picNowShowing.ImageLocation = imageListView1.Items[playindexnumber].FileName;
                                    // File-name order advances to the following entry; in random
                                    // mode the index is reset, as the next call draws a new one
                                    // anyway.
                                    if (fileNameOrderToolStripMenuItem.Checked == true)
                                    {
                                        playindexnumber++;
                                    }
                                    else
                                        playindexnumber = 0;
                                    timerChangePicture.Interval = _randomdisplaytime * 1000;
                                    if (btnPause.Text == "Pause" && lightPaintingStudioToolStripMenuItem.Checked == false)
                                        timerChangePicture.Start();
                                    break;

                                }
                                catch (Exception ex)
                                {

                                    // Any failure while picking ends the search and the current
                                    // picture stays.
                                    break;
                                }


                            }
                        }
                        else
                        {

                            // With no images left both previews are emptied, and the projector is
                            // told directly because no load will complete.
                            picNowShowing.Image = null;
                            picNowShowing.Tag = string.Empty;
                            picNowShowing.ImageLocation = null;
                            frmshowing.PictureBoxImageLocation(null, false);

                        }
                    }

                }
            }
           
            catch (Exception ex)
            {
                //sometimes, a file will not be available because
                //another process might have deleted it...just ignore
                //and update the display one interval later
                return;
            }
        }

        /// <summary>
        /// btnPause.Text is the running flag, with "Pause" meaning running; the text flips either
        /// way, but the timer is restarted only outside studio mode.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            if (btnPause.Text == "Pause")
            {
                timerChangePicture.Stop();
                btnPause.Text = "Start";
            }
            else
            {
                if (lightPaintingStudioToolStripMenuItem.Checked == false)
                    timerChangePicture.Start();
                btnPause.Text = "Pause";
            }
        }

        /// <summary>
        /// Queues the previewed picture at the bottom of Up Next, since Controls.Add appends; it
        /// plays on a later call after any due entries above it.
        /// </summary>
        private void btnAddtoUpNext_Click(object sender, EventArgs e)
        {
            if (picSelected.Image != null)
            {
                FileInfo selected = new FileInfo(picSelected.ImageLocation);
                UpNextItem item = new UpNextItem(selected);
                // Lets the item's own remove request take it out of the panel by its ItemGuid.
                item.UpNextItemRemoveRequested += new UpNextItem.UpNextItemRemoveRequestedEventHandler(c_UpNextItemRemoveRequested);
                item.DelayedUntil = DateTime.Now.AddMilliseconds(-1);
                item.Dock = DockStyle.Bottom;
                flowLayoutPanel1.Controls.Add(item);
                flowLayoutPanel1.Refresh();
            }
        }

        /// <summary>
        /// Shows the previewed picture now and sets the running state, so the show continues from
        /// it, using the interval left from the last pick.
        /// </summary>
        private void btnShowNow_Click(object sender, EventArgs e)
        {
            if (picSelected.Image != null)
            {
                timerChangePicture.Stop();
                picNowShowing.Tag = string.Empty;
                picNowShowing.ImageLocation = picSelected.ImageLocation;
                btnPause.Text = "Pause";
                if (lightPaintingStudioToolStripMenuItem.Checked == false)
                    timerChangePicture.Start();
            }
        }

        /// <summary>
        /// Shows the previewed picture and stops the show; btnPause is set to "Start", the stopped
        /// state that other code checks before restarting the timer.
        /// </summary>
        private void btnShowandPause_Click(object sender, EventArgs e)
        {
            if (picSelected.Image != null)
            {
                timerChangePicture.Stop();
                btnPause.Text = "Start";
                picNowShowing.Tag = string.Empty;
                picNowShowing.ImageLocation = picSelected.ImageLocation;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Tag holds the list index recorded on the last item click. It is cleared after a
            // delete so a second press does nothing. The entry itself is found by its file name,
            // as the list can be re-sorted or shortened between the click and the press.
            if (picSelected.Tag != null)
            {
                //delete the selected file
                DialogResult yn = MessageBox.Show(this, "Are you sure you want to delete this file?", "Delete?", MessageBoxButtons.YesNo);
                if (yn == DialogResult.Yes)
                {
                    try
                    {
                        string filename = picSelected.ImageLocation;
                        picSelected.Image = null;
                        File.Delete(filename);
                        // Walks backwards so that RemoveAt does not shift entries not yet checked,
                        // and removes every entry with that path.
                        for (int i = imageListView1.Items.Count - 1; i >= 0; i--)
                            if (imageListView1.Items[i].FileName == filename)
                                imageListView1.Items.RemoveAt(i);
                        // Cleared only after a successful delete, so after a failure the button
                        // can be pressed again.
                        picSelected.Tag = null;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards a finished preview load to the projector, with the loaded path and the sponsor
        /// flag taken from Tag, or null when the load gave no image, and then makes sure the
        /// projector is visible.
        /// </summary>
        private void picNowShowing_LoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (frmshowing.IsDisposed)
            {
                frmshowing = new frmProjector();
                frmshowing.LogoPosition = _logoposition;
                frmshowing.LogoFile = _logofile;
                frmshowing.ProjectorEvent += new EventHandler<ProjectorEventArgs>(frmprojectorlistener);
            }
            if (picNowShowing.Image != null)
            {
                bool isSponsorFile = false;
                // Tag is "sponsorfile" only when LoadNextPicture chose a sponsor picture; each
                // other path sets it to an empty string before it assigns ImageLocation.
                if (picNowShowing.Tag.ToString() == "sponsorfile")
                {
                    isSponsorFile = true;
                }
                frmshowing.PictureBoxImageLocation(picNowShowing.ImageLocation, isSponsorFile);
            }
            else
            {
                frmshowing.PictureBoxImageLocation(null, false);
            }

            frmshowing.Show();

        }
        #endregion

        #region directoryandrelatedstuff
        /// <summary>
        /// Every 3000 ms, brings imageListView1 in line with the top level of
        /// _currentworkingfolder: unknown image files are added and queued, entries whose files are
        /// gone are removed, and the list is re-sorted when something was added.
        /// </summary>
        private void timerDirectoryMonitor_Tick(object sender, EventArgs e)
        {
            //check for deleted and added files and adjust accordingly

            bool newfilesfound = false;
            // see if the files in the list exist
            timerDirectoryMonitor.Stop();
            try
            {
                DirectoryInfo directory = new DirectoryInfo(_currentworkingfolder + @"\");
                {
                    foreach (FileInfo file in directory.GetFiles())
                    {
                        bool itemfound = false;
                        // Non-image files count as found, so they are never added; the match
                        // compares full paths, so each file costs one pass over the list.
                        if (file.Extension.ToLower() == ".jpg" || file.Extension.ToLower() == ".jpeg" || file.Extension.ToLower() == ".gif" ||
                        file.Extension.ToLower() == ".bmp" || file.Extension.ToLower() == ".wmf" || file.Extension.ToLower() == ".png")
                        {
                            for (int i = 0; i < imageListView1.Items.Count; i++)
                            {
                                if (file.FullName == imageListView1.Items[i].FileName)
                                {
                                    itemfound = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            itemfound = true;
                        }
                        if (itemfound == false)
                        {
                            imageListView1.Items.Add(file.FullName);
                            newfilesfound = true;
                            // While running, a new file waits _newdelay seconds in Up Next, so a
                            // file found at 12:00:00 with 30 becomes due at 12:00:30; while paused
                            // it goes straight to the preview instead.
                            if (_mode == DisplayMode.Normal)
                            {
                                UpNextItem item = new UpNextItem(file);
                                item.UpNextItemRemoveRequested += new UpNextItem.UpNextItemRemoveRequestedEventHandler(c_UpNextItemRemoveRequested);
                                item.DelayedUntil = DateTime.Now.AddSeconds(_newdelay);
                                item.Dock = DockStyle.Bottom;
                                flowLayoutPanel1.Controls.Add(item);
                                flowLayoutPanel1.Refresh();
                                // In studio mode the new item is shown at once, since
                                // LoadNextPicture then takes the first queued item whatever its
                                // delay.
                                if (lightPaintingStudioToolStripMenuItem.Checked == true)
                                {
                                    //show only if in LPS mode
                                    LoadNextPicture();
                                }
                            }
                            else
                            {
                                picNowShowing.Tag = string.Empty;
                                picNowShowing.ImageLocation = file.FullName;
                            }

                        }
                    }

                }

                if (imageListView1.Items.Count > 0)
                {
                    // Backwards loop, so RemoveAt does not skip the entry after a removed one.
                    int i = imageListView1.Items.Count;
                    while (i-- > 0)
                    {
                        if (!File.Exists(imageListView1.Items[i].FileName))
                        {
                            imageListView1.Items.RemoveAt(i);
                        }
                    }
                }

                 if (newfilesfound == true)
                {
                    // Ascending sort by the view's SortColumn, which InitializeComponent sets to
                    // the file name.
                    imageListView1.SortOrder = SortOrder.Ascending;
                    imageListView1.Sort();
                }

            }
            catch (Exception ex)
            {
                //window not accessible...might be in process of saving 
                //or whatever.  just ignore
            }
            // Restarted after the try, even after an exception, so the next 3000 ms interval
            // counts from the end of this scan.
            timerDirectoryMonitor.Start();
        }
        /// <summary>
        /// Removes and disposes the first panel entry whose ItemGuid matches the request; an
        /// unknown guid changes nothing.
        /// </summary>
        private void c_UpNextItemRemoveRequested(object sender, UpNextItem.UpNextItemEventArgs e)
        {
            for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
            {
                if (((UpNextItem)flowLayoutPanel1.Controls[i]).ItemGuid == e.ItemGuid)
                {
                    Control removed = flowLayoutPanel1.Controls[i];
                    flowLayoutPanel1.Controls.RemoveAt(i);
                    removed.Dispose();
                    break;
                }
            }
        }

        /// <summary>
        /// Empties the Up Next panel, disposing the entries that leave it.
        /// </summary>
        private void ClearUpNext()
        {
            // A copy is iterated because disposing a control also removes it from its parent's
            // collection.
            foreach (Control c in flowLayoutPanel1.Controls.Cast<Control>().ToList()) c.Dispose();
            flowLayoutPanel1.Controls.Clear();
        }

        /// <summary>
        /// Stops all three timers first so that no tick runs against a closing form, then closes
        /// and disposes the projector if it is still alive.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timerChangePicture.Stop();
            timerDirectoryMonitor.Stop();
            timerStatus.Stop();

            if (this.frmshowing != null)
            {
                if (!this.frmshowing.IsDisposed)
                {
                    this.frmshowing.Close();
                    this.frmshowing.Dispose();
                }
            }
            this.Close();
            return;

        }

        /// <summary>
        /// Recreates a disposed projector, blanks it when the preview is empty and shows it; a
        /// preview that holds a picture is left for picNowShowing_LoadCompleted to forward.
        /// </summary>
        private void picNowShowing_LocationChanged(object sender, EventArgs e)
        {
            if (frmshowing.IsDisposed)
            {
                frmshowing = new frmProjector();
                frmshowing.LogoPosition = _logoposition;
                frmshowing.LogoFile = _logofile;
                frmshowing.ProjectorEvent += new EventHandler<ProjectorEventArgs>(frmprojectorlistener);
            }

            if (picNowShowing.Image == null)
            {

                frmshowing.PictureBoxImageLocation(null, false);
            }
            frmshowing.Show();
        }
        private void panelTopLink_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows frmSettings modally while frmsettingslistener applies changes as they are
        /// reported, then re-reads the registry and copies the logo settings into frmshowing once
        /// the dialog closes.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSettings frm = new frmSettings();
            frm.SettingEvent += new EventHandler<SettingsEventArgs>(frmsettingslistener);
            frm.ShowDialog();
            
            LoadSettings();
            frmshowing.LogoPosition = _logoposition;
            frmshowing.LogoFile = _logofile;
            frm.Close();
            frm.Dispose();

            GC.Collect();
        }
        #endregion
        #region settings
        /// <summary>
        /// Reads timing, logo and sponsor settings from the current user's key named after the
        /// product; when the key does not exist, every field keeps its current value.
        /// </summary>
        private void LoadSettings()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + Application.ProductName);
            if (key != null)
            {
                // Missing values fall back to 30, 5, 15 and no limit; stored values are text
                // parsed as whole numbers.
                _newdelay = key.GetValue(@"NewDelay") == null ? 30 : Int32.Parse(key.GetValue(@"NewDelay").ToString());

                _randomdisplaytime = key.GetValue(@"RandomDisplayTime") == null ? 5 : Int32.Parse(key.GetValue(@"RandomDisplayTime").ToString());
                _upnextdisplaytime = key.GetValue(@"UpNextDisplayTime") == null ? 15 : Int32.Parse(key.GetValue(@"UpNextDisplayTime").ToString());

                _upnextcount = key.GetValue(@"UpNextCount") == null ? Int32.MaxValue : Int32.Parse(key.GetValue(@"UpNextCount").ToString());
                // A stored 0 or negative count would put the random window's start at or past the
                // end of the list, so it is treated as no limit.
                if (_upnextcount < 1) _upnextcount = Int32.MaxValue;

                if (Registration.IsLicenseValid())
                {
                    string logofile = key.GetValue(@"LogoFile") == null ? string.Empty : (string)key.GetValue(@"LogoFile");
               
                    if (File.Exists(logofile))
                        _logofile = logofile;
                    else
                    {
                        _logofile = string.Empty;
                        // Warns only when a path was configured but the file is gone; an unset
                        // logo raises no message.
                        if (logofile != null && logofile != string.Empty)
                        {
                            MessageBox.Show(this,"Logo file: " + logofile + " is missing.");
                        }
                    }
                    
                    _logoposition = key.GetValue(@"LogoPosition") == null || key.GetValue(@"LogoPosition").ToString() == string.Empty ? "Bottom Right" : (string)key.GetValue(@"LogoPosition");


                    // When nothing is stored, licensed users get a sponsor turn after every 5
                    // ordinary calls.
                    _sponsorfilecountersetting = key.GetValue(@"SponsorFileCounter") == null ? 5 : Int32.Parse(key.GetValue(@"SponsorFileCounter").ToString());
                    string sponsorfolder = key.GetValue(@"SponsorFolder") == null ? string.Empty : (string)key.GetValue(@"SponsorFolder");
                    // A missing or non-existent folder leaves _sponsorfolder as it was.
                    if (sponsorfolder != string.Empty && Directory.Exists(sponsorfolder))
                        _sponsorfolder = sponsorfolder;
                }
                else
                {
                    // Without a license every licensed option is reset, which also turns sponsor
                    // pictures off.
                    _logofile = string.Empty;
                    _logoposition = "Bottom Right";
                    _sponsorfilecountersetting = 0;
                    _sponsorfolder = string.Empty;
                }

                key.Close();
            }
        }
        #endregion
        #region ImageListView

        /// <summary>
        /// Combo box entry for a renderer type: ToString supplies the displayed text, the short
        /// type name, and Type is used to create the instance.
        /// </summary>
        private struct RendererItem
        {
            public Type Type;
            public override string ToString()
            {
                return this.Type.Name;
            }
            public RendererItem(Type type)
            {
                this.Type = type;
            }
        }
        #endregion
        #region OpenActiveFolder

        private void panelTopLink_Paint(object sender, PaintEventArgs e)
        {

        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Lets the user pick a new folder, starting in the current one; on OK it becomes the saved
        /// folder and, through the default savefolder=true, the LastFolder registry value.
        /// </summary>
        private void openFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 =  new FolderBrowserDialog();
            folderBrowserDialog1.SelectedPath = _currentworkingfolder;
            DialogResult dr = folderBrowserDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                _savedactivefolder = folderBrowserDialog1.SelectedPath;
                ChangeWorkingFolder(folderBrowserDialog1.SelectedPath);
            }
            folderBrowserDialog1.Dispose();
        }

        /// <summary>
        /// Replaces the listed folder: it resets the previews, buttons, Up Next and exclusions,
        /// loads the folder's image files, shows a first picture, restarts the timers and updates
        /// the logo menu, registry and title. On failure it shows the message and restarts only the
        /// directory monitor, and _currentworkingfolder keeps its old value if the listing never
        /// finished.
        /// </summary>
        private void ChangeWorkingFolder(string folder, bool savefolder=true)
        {

            try
            {
                // Both timers are stopped while the list is rebuilt and are restarted after the
                // first picture is chosen.
                timerDirectoryMonitor.Stop();
                imageListView1.Items.Clear();
                picNowShowing.Image = null;
                timerChangePicture.Stop();
                picSelected.ImageLocation = null;
                btnAddtoUpNext.Visible = false;
                btnDelete.Visible = false;
                btnExclude.Visible = false;
                btnShowandPause.Visible = false;
                btnShowNow.Visible = false;
                btnNoLogoFileManager.Visible = false;

                ClearUpNext();

                List<string> items = new List<string>();
                // Exclusions apply to one folder only.
                _hiddenfiles.Clear();

                // The trailing separator makes directory.FullName end in one, so
                // directory.FullName + file.Name below forms a full path.
                DirectoryInfo directory = new DirectoryInfo(folder + @"\");
                // Files are taken in creation time order and only the top level is read;
                // subfolders are ignored.
                FileInfo[] filesjustfound = directory.GetFiles().OrderBy(p => p.CreationTime).ToArray();
                foreach (FileInfo file in filesjustfound)
                {
                    // The same six extensions, compared in lowercase, as the sponsor and directory
                    // scans use.
                    if (file.Extension.ToLower() == ".jpg" || file.Extension.ToLower() == ".jpeg" || file.Extension.ToLower() == ".gif" ||
                        file.Extension.ToLower() == ".bmp" || file.Extension.ToLower() == ".wmf" || file.Extension.ToLower() == ".png")
                    {
                        items.Add(directory.FullName + file.Name);
                    }
                }
                imageListView1.Items.AddRange(items.ToArray());
                imageListView1.SortOrder = SortOrder.Ascending;

                // The first picture is chosen before _currentworkingfolder changes; only the
                // sponsor lookup reads a folder field, and that field is _savedactivefolder.
                LoadNextPicture();
                if (lightPaintingStudioToolStripMenuItem.Checked == false)
                    timerChangePicture.Start();
                timerDirectoryMonitor.Start();
                _currentworkingfolder = folder;

                // see if LOGO is to be hidden
                string no_logoFile = _currentworkingfolder + @"\nologo";
               
                // A file named nologo in the folder marks folder-wide logo hiding; the menu shows
                // it as hidden only with a valid license.
                if (File.Exists(no_logoFile) && Registration.IsLicenseValid() == true)
                {
                    hiddenActiveLogoToolStripMenuItem.Checked = true; 
                    shownActiveLogoToolStripMenuItem.Checked = false;
                }
                else
                {
                    shownActiveLogoToolStripMenuItem.Checked = true;
                    hiddenActiveLogoToolStripMenuItem.Checked = false;
                }
                // Slide show folders are opened with savefolder=false so that LastFolder keeps the
                // user's own folder.
                if (savefolder == true)
                {
                    RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\" + Application.ProductName);
                    if (key != null)
                    {
                        if (_currentworkingfolder != null && _currentworkingfolder != string.Empty)
                            key.SetValue("LastFolder", _currentworkingfolder);
                        key.Close();
                    }
                }
                Text = @"Live Picture Show: " + _currentworkingfolder;
            }
            catch(Exception ex)
            {
                MessageBox.Show(this,ex.Message);
                timerDirectoryMonitor.Start();
                return;
            }
        }

        #endregion
        #region ads
        private void linkLivePictureShow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(@"http://www.vendor-site.example");
        }
        #endregion

        /// <summary>
        /// Adds the previewed file to _hiddenfiles; the same file can be added more than once, and
        /// it stays excluded until the folder changes.
        /// </summary>
        private void btnExclude_Click(object sender, EventArgs e)
        {
            if (picSelected.Image != null)
            {
                FileInfo selected = new FileInfo(picSelected.ImageLocation);
                _hiddenfiles.Add(selected);
            }
        }

        /// <summary>
        /// The item has CheckOnClick, so Checked already holds the new state: false means the
        /// option was just turned off and the saved folder comes back, true means switching to the
        /// registry's SlideShowFolder.
        /// </summary>
        private void useSlideShowFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (useSlideShowFolderToolStripMenuItem.Checked == false)
            {
              
                if (_savedactivefolder != string.Empty && Directory.Exists(_savedactivefolder))
                {
                    ChangeWorkingFolder(_savedactivefolder);
                    return;
                }
                else
                {
                    MessageBox.Show(this, "Your last saved folder appears to be missing.");
                }
                return;
            }

            if (Registration.IsLicenseValid())
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + Application.ProductName);
                if (key != null)
                {
                    string slideshowfolder = key.GetValue(@"SlideShowFolder") == null ? string.Empty : (string)key.GetValue(@"SlideShowFolder");
                    if (slideshowfolder != string.Empty && Directory.Exists(slideshowfolder))
                    {
                        // The current folder is remembered so that turning the option off returns
                        // to it.
                        _savedactivefolder = _currentworkingfolder;
                        ChangeWorkingFolder(slideshowfolder, false);
                    }
                    else
                    {
                        MessageBox.Show(this,"Your slide show folder does not exist or is not setup.");
                    }

                    key.Close();
                }
            }
            else
            {
                MessageBox.Show(this, "This feature is available to licensed users only.  Please purchase a license at www.vendor-site.example");
            }


        }

        private void fileNameOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        private void randomToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Shared handler for the three play-mode items, which behave as a radio group: the clicked
        /// item is checked and the other two are cleared.
        /// </summary>
        private void PlayModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender == randomToolStripMenuItem)
            {
                // Random and file-name order start the timer if it is off and show the pause
                // button again, which studio mode hides.
                if (timerChangePicture.Enabled == false)
                    timerChangePicture.Start();
                randomToolStripMenuItem.Checked = true;
                lightPaintingStudioToolStripMenuItem.Checked = false;
                fileNameOrderToolStripMenuItem.Checked = false;
                btnPause.Visible = true;
                if (picSelected.ImageLocation != null)
                    btnAddtoUpNext.Visible = true;
            }
            else if (sender == fileNameOrderToolStripMenuItem)
            {
                if (timerChangePicture.Enabled == false)
                    timerChangePicture.Start();
                randomToolStripMenuItem.Checked = false;
                lightPaintingStudioToolStripMenuItem.Checked = false;
                fileNameOrderToolStripMenuItem.Checked = true;
                // File-name order always starts from the first list entry.
                playindexnumber = 0;
                btnPause.Visible = true;
                if (picSelected.ImageLocation != null)
                    btnAddtoUpNext.Visible = true;
            }
            else if (sender == lightPaintingStudioToolStripMenuItem)
            {
                
                // Studio mode stops timed changes, empties Up Next and blanks both displays; from
                // then on, new files found by timerDirectoryMonitor_Tick are shown as they arrive.
                timerChangePicture.Stop();
                ClearUpNext();
                flowLayoutPanel1.Refresh();
                randomToolStripMenuItem.Checked = false;
                fileNameOrderToolStripMenuItem.Checked = false;
                lightPaintingStudioToolStripMenuItem.Checked = true;
                LoadNextPicture(true);

                if (frmshowing.IsDisposed)
                {
                    frmshowing = new frmProjector();
                    frmshowing.LogoPosition = _logoposition;
                    frmshowing.LogoFile = _logofile;
                    frmshowing.ProjectorEvent += new EventHandler<ProjectorEventArgs>(frmprojectorlistener);
                }
                frmshowing.PictureBoxImageLocation(null, false);
                frmshowing.Show();
                btnPause.Visible = false;
                btnAddtoUpNext.Visible = false;
                
            }

        }

        private void picTopLogo_Click(object sender, EventArgs e)
        {
            Process.Start("www.vendor-site.example");
        }

        /// <summary>
        /// Toggles the per-picture marker file next to the previewed picture, named by appending
        /// .nologo to the file name, and updates the button label to match.
        /// </summary>
        private void btnNoLogoFileManager_Click(object sender, EventArgs e)
        {

            if (picSelected.Image != null)
            {
                try
                {
                    FileInfo selected = new FileInfo(picSelected.ImageLocation);
                    string nologofile = selected.Directory.FullName + @"\" + selected.Name + ".nologo";
                    if (File.Exists(nologofile))
                    {
                        File.Delete(nologofile);
                        btnNoLogoFileManager.Text = "Shows Logo";
                    }
                    else
                    {
                        // The stream from File.Create is disposed at once so the empty marker file
                        // is not left open.
                        File.Create(nologofile).Dispose();

                        btnNoLogoFileManager.Text = "No Logo";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }

        }

        /// <summary>
        /// Licensed only: creates or deletes the folder-wide nologo marker in _currentworkingfolder
        /// and moves the check mark to the clicked item.
        /// </summary>
        private void showsLogoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Registration.IsLicenseValid() == false) return;
            string no_logoFile = _currentworkingfolder + @"\nologo";
            try
            {
                if (sender == this.shownActiveLogoToolStripMenuItem)
                {
                    if (File.Exists(no_logoFile))
                    {
                        File.Delete(no_logoFile);
                        Application.DoEvents();
                    }
                    hiddenActiveLogoToolStripMenuItem.Checked = false;
                    shownActiveLogoToolStripMenuItem.Checked = true;
                }
                else if (sender == this.hiddenActiveLogoToolStripMenuItem)
                {
                    if (!File.Exists(no_logoFile))
                    {
                        // Created with a 1-byte buffer and write-through; the empty using block
                        // closes it right away.
                        using (FileStream fs = File.Create(no_logoFile, 1, FileOptions.WriteThrough))
                        {
                        }
                        GC.Collect();
                    }
                    Application.DoEvents();
                    shownActiveLogoToolStripMenuItem.Checked = false;
                    hiddenActiveLogoToolStripMenuItem.Checked = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void folderLogoOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
        }

        private void picNowShowing_Click(object sender, EventArgs e)
        {
        }
        #region formdesigner
        private ImageList imagelistDirectoryTree;
        private SplitContainer splitContainerRight;
        private Splitter splitterLeft;
        /// <summary>
        /// Holds only UpNextItem controls, since every loop over it casts each control to
        /// UpNextItem; panel order decides which due item plays first.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        private Splitter splitter2;
        /// <summary>
        /// Preview of the picture now playing; its Tag holds "sponsorfile" or an empty string for
        /// picNowShowing_LoadCompleted.
        /// </summary>
        private PictureBox picNowShowing;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ImageListView imageListView1;
        private ToolStrip toolStrip;
        private ToolStripButton thumbnailsToolStripButton;
        private ToolStripButton galleryToolStripButton;
        private ToolStripButton paneToolStripButton;
        private ToolStripButton detailsToolStripButton;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel rendererToolStripLabel;
        private ToolStripComboBox renderertoolStripComboBox;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripDropDownButton thumbnailSizeToolStripDropDownButton;
        private ToolStripMenuItem x48ToolStripMenuItem;
        private ToolStripMenuItem x96ToolStripMenuItem;
        private ToolStripMenuItem x120ToolStripMenuItem;
        private ToolStripMenuItem x150ToolStripMenuItem;
        private ToolStripMenuItem x200ToolStripMenuItem;
        private ToolStripButton clearCacheToolStripButton;
        /// <summary>
        /// Interval of 2000 ms, armed again for each cached thumbnail.
        /// </summary>
        private Timer timerStatus;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private PageSetupDialog pageSetupDialog1;
        private Panel panel1;
        private Panel panel6;
        private Panel panel7;
        private SplitContainer splitContainerNowShowing;
        private Panel panelRightCenterBottom;
        /// <summary>
        /// Preview of the clicked list item; its Tag holds the item index and is cleared after a
        /// delete.
        /// </summary>
        private PictureBox picSelected;
        private Panel panelRightCenterRight;
        private Panel panelRightCenterLeft;
        private Button btnPause;
        /// <summary>
        /// Starts with a 5000 ms interval, which LoadNextPicture sets again for each pick.
        /// </summary>
        private Timer timerChangePicture;
        private Button btnShowandPause;
        private Button btnShowNow;
        private Button btnDelete;
        private Button btnAddtoUpNext;
        private Splitter splitterLeftofUpNext;
        /// <summary>
        /// Interval of 3000 ms; drives timerDirectoryMonitor_Tick.
        /// </summary>
        private Timer timerDirectoryMonitor;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private Panel panelTopLink;
        private PictureBox picTopLogo;
        private ToolStripMenuItem openFolderToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private Panel panelLeft;
        private Panel panelLeftTop;
        private Label lblUpNext;
        private Button btnExclude;
        private ToolStripMenuItem useSlideShowFolderToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem playModeToolStripMenuItem;
        private ToolStripMenuItem randomToolStripMenuItem;
        private ToolStripMenuItem fileNameOrderToolStripMenuItem;
        /// <summary>
        /// Checked means light painting studio mode; many paths read it before restarting
        /// timerChangePicture.
        /// </summary>
        private ToolStripMenuItem lightPaintingStudioToolStripMenuItem;
        private Button btnNoLogoFileManager;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem folderLogoOptionsToolStripMenuItem;
        private ToolStripMenuItem shownActiveLogoToolStripMenuItem;
        private ToolStripMenuItem hiddenActiveLogoToolStripMenuItem;

        

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.imagelistDirectoryTree = new System.Windows.Forms.ImageList(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.splitterLeft = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.randomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileNameOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lightPaintingStudioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useSlideShowFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.folderLogoOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shownActiveLogoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hiddenActiveLogoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.thumbnailsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.galleryToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.paneToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.detailsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.rendererToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.renderertoolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.thumbnailSizeToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.x48ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x96ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x120ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x150ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x200ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCacheToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.timerStatus = new System.Windows.Forms.Timer(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.splitContainerRight = new System.Windows.Forms.SplitContainer();
            this.picNowShowing = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPause = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.splitContainerNowShowing = new System.Windows.Forms.SplitContainer();
            this.panelRightCenterBottom = new System.Windows.Forms.Panel();
            this.picSelected = new System.Windows.Forms.PictureBox();
            this.panelRightCenterRight = new System.Windows.Forms.Panel();
            this.panelRightCenterLeft = new System.Windows.Forms.Panel();
            this.btnNoLogoFileManager = new System.Windows.Forms.Button();
            this.btnExclude = new System.Windows.Forms.Button();
            this.btnShowandPause = new System.Windows.Forms.Button();
            this.btnShowNow = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAddtoUpNext = new System.Windows.Forms.Button();
            this.timerChangePicture = new System.Windows.Forms.Timer(this.components);
            this.splitterLeftofUpNext = new System.Windows.Forms.Splitter();
            this.timerDirectoryMonitor = new System.Windows.Forms.Timer(this.components);
            this.panelTopLink = new System.Windows.Forms.Panel();
            this.picTopLogo = new System.Windows.Forms.PictureBox();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelLeftTop = new System.Windows.Forms.Panel();
            this.lblUpNext = new System.Windows.Forms.Label();
            this.imageListView1 = new Manina.Windows.Forms.ImageListView();
            this.menuStrip1.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).BeginInit();
            this.splitContainerRight.Panel1.SuspendLayout();
            this.splitContainerRight.Panel2.SuspendLayout();
            this.splitContainerRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNowShowing)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerNowShowing)).BeginInit();
            this.splitContainerNowShowing.Panel1.SuspendLayout();
            this.splitContainerNowShowing.Panel2.SuspendLayout();
            this.splitContainerNowShowing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelected)).BeginInit();
            this.panelTopLink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTopLogo)).BeginInit();
            this.panelLeft.SuspendLayout();
            this.panelLeftTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // imagelistDirectoryTree
            // 
            this.imagelistDirectoryTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistDirectoryTree.ImageStream")));
            this.imagelistDirectoryTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imagelistDirectoryTree.Images.SetKeyName(0, "Hard_Drive.ico");
            this.imagelistDirectoryTree.Images.SetKeyName(1, "CD_Drive.ico");
            this.imagelistDirectoryTree.Images.SetKeyName(2, "folder.ico");
            this.imagelistDirectoryTree.Images.SetKeyName(3, "folder_open.ico");
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 27);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 702);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // splitterLeft
            // 
            this.splitterLeft.Location = new System.Drawing.Point(200, 24);
            this.splitterLeft.Name = "splitterLeft";
            this.splitterLeft.Size = new System.Drawing.Size(4, 729);
            this.splitterLeft.TabIndex = 1;
            this.splitterLeft.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(826, 74);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 679);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.DarkGray;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1240, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFolderToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openFolderToolStripMenuItem
            // 
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openFolderToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.openFolderToolStripMenuItem.Text = "&Open Active Folder";
            this.openFolderToolStripMenuItem.Click += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(215, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playModeToolStripMenuItem,
            this.useSlideShowFolderToolStripMenuItem,
            this.toolStripMenuItem3,
            this.folderLogoOptionsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.settingsToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "&Options";
            // 
            // playModeToolStripMenuItem
            // 
            this.playModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.randomToolStripMenuItem,
            this.fileNameOrderToolStripMenuItem,
            this.lightPaintingStudioToolStripMenuItem});
            this.playModeToolStripMenuItem.Name = "playModeToolStripMenuItem";
            this.playModeToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.playModeToolStripMenuItem.Text = "&Play Mode";
            // 
            // randomToolStripMenuItem
            // 
            this.randomToolStripMenuItem.Checked = true;
            this.randomToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.randomToolStripMenuItem.Name = "randomToolStripMenuItem";
            this.randomToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.randomToolStripMenuItem.Text = "&Random";
            this.randomToolStripMenuItem.Click += new System.EventHandler(this.PlayModeToolStripMenuItem_Click);
            // 
            // fileNameOrderToolStripMenuItem
            // 
            this.fileNameOrderToolStripMenuItem.Name = "fileNameOrderToolStripMenuItem";
            this.fileNameOrderToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.fileNameOrderToolStripMenuItem.Text = "&FileName Order";
            this.fileNameOrderToolStripMenuItem.Click += new System.EventHandler(this.PlayModeToolStripMenuItem_Click);
            // 
            // lightPaintingStudioToolStripMenuItem
            // 
            this.lightPaintingStudioToolStripMenuItem.Name = "lightPaintingStudioToolStripMenuItem";
            this.lightPaintingStudioToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.lightPaintingStudioToolStripMenuItem.Text = "Light Painting Studio";
            this.lightPaintingStudioToolStripMenuItem.Click += new System.EventHandler(this.PlayModeToolStripMenuItem_Click);
            // 
            // useSlideShowFolderToolStripMenuItem
            // 
            this.useSlideShowFolderToolStripMenuItem.CheckOnClick = true;
            this.useSlideShowFolderToolStripMenuItem.Name = "useSlideShowFolderToolStripMenuItem";
            this.useSlideShowFolderToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.useSlideShowFolderToolStripMenuItem.Text = "&Use SlideShow Folder";
            this.useSlideShowFolderToolStripMenuItem.Click += new System.EventHandler(this.useSlideShowFolderToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(183, 6);
            // 
            // folderLogoOptionsToolStripMenuItem
            // 
            this.folderLogoOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.shownActiveLogoToolStripMenuItem,
            this.hiddenActiveLogoToolStripMenuItem});
            this.folderLogoOptionsToolStripMenuItem.Name = "folderLogoOptionsToolStripMenuItem";
            this.folderLogoOptionsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.folderLogoOptionsToolStripMenuItem.Text = "Folder Logo";
            this.folderLogoOptionsToolStripMenuItem.Click += new System.EventHandler(this.folderLogoOptionsToolStripMenuItem_Click);
            // 
            // shownActiveLogoToolStripMenuItem
            // 
            this.shownActiveLogoToolStripMenuItem.Checked = true;
            this.shownActiveLogoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.shownActiveLogoToolStripMenuItem.Name = "shownActiveLogoToolStripMenuItem";
            this.shownActiveLogoToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.shownActiveLogoToolStripMenuItem.Text = "Shown";
            this.shownActiveLogoToolStripMenuItem.Click += new System.EventHandler(this.showsLogoToolStripMenuItem_Click);
            // 
            // hiddenActiveLogoToolStripMenuItem
            // 
            this.hiddenActiveLogoToolStripMenuItem.Name = "hiddenActiveLogoToolStripMenuItem";
            this.hiddenActiveLogoToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.hiddenActiveLogoToolStripMenuItem.Text = "Hidden";
            this.hiddenActiveLogoToolStripMenuItem.Click += new System.EventHandler(this.showsLogoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(183, 6);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.DarkGray;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.thumbnailsToolStripButton,
            this.galleryToolStripButton,
            this.paneToolStripButton,
            this.detailsToolStripButton,
            this.toolStripSeparator2,
            this.rendererToolStripLabel,
            this.renderertoolStripComboBox,
            this.toolStripSeparator3,
            this.thumbnailSizeToolStripDropDownButton,
            this.clearCacheToolStripButton});
            this.toolStrip.Location = new System.Drawing.Point(204, 74);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(622, 25);
            this.toolStrip.TabIndex = 7;
            // 
            // thumbnailsToolStripButton
            // 
            this.thumbnailsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.thumbnailsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("thumbnailsToolStripButton.Image")));
            this.thumbnailsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.thumbnailsToolStripButton.Name = "thumbnailsToolStripButton";
            this.thumbnailsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.thumbnailsToolStripButton.Text = "Thumbnails";
            this.thumbnailsToolStripButton.Click += new System.EventHandler(this.thumbnailsToolStripButton_Click);
            // 
            // galleryToolStripButton
            // 
            this.galleryToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.galleryToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("galleryToolStripButton.Image")));
            this.galleryToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.galleryToolStripButton.Name = "galleryToolStripButton";
            this.galleryToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.galleryToolStripButton.Text = "Gallery";
            this.galleryToolStripButton.Click += new System.EventHandler(this.galleryToolStripButton_Click);
            // 
            // paneToolStripButton
            // 
            this.paneToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.paneToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("paneToolStripButton.Image")));
            this.paneToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.paneToolStripButton.Name = "paneToolStripButton";
            this.paneToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.paneToolStripButton.Text = "Pane";
            this.paneToolStripButton.Click += new System.EventHandler(this.paneToolStripButton_Click);
            // 
            // detailsToolStripButton
            // 
            this.detailsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.detailsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("detailsToolStripButton.Image")));
            this.detailsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.detailsToolStripButton.Name = "detailsToolStripButton";
            this.detailsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.detailsToolStripButton.Text = "Details";
            this.detailsToolStripButton.Click += new System.EventHandler(this.detailsToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // rendererToolStripLabel
            // 
            this.rendererToolStripLabel.Name = "rendererToolStripLabel";
            this.rendererToolStripLabel.Size = new System.Drawing.Size(57, 22);
            this.rendererToolStripLabel.Text = "Renderer:";
            // 
            // renderertoolStripComboBox
            // 
            this.renderertoolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.renderertoolStripComboBox.Name = "renderertoolStripComboBox";
            this.renderertoolStripComboBox.Size = new System.Drawing.Size(121, 25);
            this.renderertoolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.renderertoolStripComboBox_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // thumbnailSizeToolStripDropDownButton
            // 
            this.thumbnailSizeToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.thumbnailSizeToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.x48ToolStripMenuItem,
            this.x96ToolStripMenuItem,
            this.x120ToolStripMenuItem,
            this.x150ToolStripMenuItem,
            this.x200ToolStripMenuItem});
            this.thumbnailSizeToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("thumbnailSizeToolStripDropDownButton.Image")));
            this.thumbnailSizeToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.thumbnailSizeToolStripDropDownButton.Name = "thumbnailSizeToolStripDropDownButton";
            this.thumbnailSizeToolStripDropDownButton.Size = new System.Drawing.Size(101, 22);
            this.thumbnailSizeToolStripDropDownButton.Text = "Thumbnail Size";
            // 
            // x48ToolStripMenuItem
            // 
            this.x48ToolStripMenuItem.Name = "x48ToolStripMenuItem";
            this.x48ToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.x48ToolStripMenuItem.Text = "48 x 48";
            this.x48ToolStripMenuItem.Click += new System.EventHandler(this.x48ToolStripMenuItem_Click);
            // 
            // x96ToolStripMenuItem
            // 
            this.x96ToolStripMenuItem.Name = "x96ToolStripMenuItem";
            this.x96ToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.x96ToolStripMenuItem.Text = "96 x 96";
            this.x96ToolStripMenuItem.Click += new System.EventHandler(this.x96ToolStripMenuItem_Click);
            // 
            // x120ToolStripMenuItem
            // 
            this.x120ToolStripMenuItem.Name = "x120ToolStripMenuItem";
            this.x120ToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.x120ToolStripMenuItem.Text = "120 x120";
            this.x120ToolStripMenuItem.Click += new System.EventHandler(this.x120ToolStripMenuItem_Click);
            // 
            // x150ToolStripMenuItem
            // 
            this.x150ToolStripMenuItem.Name = "x150ToolStripMenuItem";
            this.x150ToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.x150ToolStripMenuItem.Text = "150 x150";
            this.x150ToolStripMenuItem.Click += new System.EventHandler(this.x150ToolStripMenuItem_Click);
            // 
            // x200ToolStripMenuItem
            // 
            this.x200ToolStripMenuItem.Name = "x200ToolStripMenuItem";
            this.x200ToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.x200ToolStripMenuItem.Text = "200 x 200";
            this.x200ToolStripMenuItem.Click += new System.EventHandler(this.x200ToolStripMenuItem_Click);
            // 
            // clearCacheToolStripButton
            // 
            this.clearCacheToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.clearCacheToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("clearCacheToolStripButton.Image")));
            this.clearCacheToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.clearCacheToolStripButton.Name = "clearCacheToolStripButton";
            this.clearCacheToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.clearCacheToolStripButton.Text = "Clear Thumbnail Cache";
            this.clearCacheToolStripButton.Click += new System.EventHandler(this.clearCacheToolStripButton_Click);
            // 
            // timerStatus
            // 
            this.timerStatus.Interval = 2000;
            this.timerStatus.Tick += new System.EventHandler(this.timerStatus_Tick);
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.Color.DarkGray;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 753);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1240, 22);
            this.statusStrip.TabIndex = 8;
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusLabel.Text = "Ready";
            // 
            // splitContainerRight
            // 
            this.splitContainerRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitContainerRight.Location = new System.Drawing.Point(829, 24);
            this.splitContainerRight.Name = "splitContainerRight";
            this.splitContainerRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerRight.Panel1
            // 
            this.splitContainerRight.Panel1.Controls.Add(this.picNowShowing);
            this.splitContainerRight.Panel1.Controls.Add(this.panel1);
            this.splitContainerRight.Panel1.Controls.Add(this.panel6);
            this.splitContainerRight.Panel1.Controls.Add(this.panel7);
            // 
            // splitContainerRight.Panel2
            // 
            this.splitContainerRight.Panel2.Controls.Add(this.splitContainerNowShowing);
            this.splitContainerRight.Size = new System.Drawing.Size(411, 729);
            this.splitContainerRight.SplitterDistance = 271;
            this.splitContainerRight.TabIndex = 2;
            // 
            // picNowShowing
            // 
            this.picNowShowing.BackColor = System.Drawing.Color.Black;
            this.picNowShowing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picNowShowing.Location = new System.Drawing.Point(10, 0);
            this.picNowShowing.Name = "picNowShowing";
            this.picNowShowing.Size = new System.Drawing.Size(391, 240);
            this.picNowShowing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picNowShowing.TabIndex = 0;
            this.picNowShowing.TabStop = false;
            this.picNowShowing.LoadCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.picNowShowing_LoadCompleted);
            this.picNowShowing.LocationChanged += new System.EventHandler(this.picNowShowing_LocationChanged);
            this.picNowShowing.Click += new System.EventHandler(this.picNowShowing_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.btnPause);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(10, 240);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(391, 31);
            this.panel1.TabIndex = 20;
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(310, 3);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(75, 23);
            this.btnPause.TabIndex = 4;
            this.btnPause.Text = "Pause";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.DarkGray;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(401, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(10, 271);
            this.panel6.TabIndex = 19;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.DarkGray;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(10, 271);
            this.panel7.TabIndex = 18;
            // 
            // splitContainerNowShowing
            // 
            this.splitContainerNowShowing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerNowShowing.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerNowShowing.Location = new System.Drawing.Point(0, 0);
            this.splitContainerNowShowing.Name = "splitContainerNowShowing";
            this.splitContainerNowShowing.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerNowShowing.Panel1
            // 
            this.splitContainerNowShowing.Panel1.Controls.Add(this.panelRightCenterBottom);
            this.splitContainerNowShowing.Panel1.Controls.Add(this.picSelected);
            this.splitContainerNowShowing.Panel1.Controls.Add(this.panelRightCenterRight);
            this.splitContainerNowShowing.Panel1.Controls.Add(this.panelRightCenterLeft);
            // 
            // splitContainerNowShowing.Panel2
            // 
            this.splitContainerNowShowing.Panel2.BackColor = System.Drawing.Color.DarkGray;
            this.splitContainerNowShowing.Panel2.Controls.Add(this.btnNoLogoFileManager);
            this.splitContainerNowShowing.Panel2.Controls.Add(this.btnExclude);
            this.splitContainerNowShowing.Panel2.Controls.Add(this.btnShowandPause);
            this.splitContainerNowShowing.Panel2.Controls.Add(this.btnShowNow);
            this.splitContainerNowShowing.Panel2.Controls.Add(this.btnDelete);
            this.splitContainerNowShowing.Panel2.Controls.Add(this.btnAddtoUpNext);
            this.splitContainerNowShowing.Size = new System.Drawing.Size(411, 454);
            this.splitContainerNowShowing.SplitterDistance = 286;
            this.splitContainerNowShowing.TabIndex = 0;
            // 
            // panelRightCenterBottom
            // 
            this.panelRightCenterBottom.BackColor = System.Drawing.Color.DarkGray;
            this.panelRightCenterBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelRightCenterBottom.Location = new System.Drawing.Point(8, 278);
            this.panelRightCenterBottom.Name = "panelRightCenterBottom";
            this.panelRightCenterBottom.Size = new System.Drawing.Size(395, 8);
            this.panelRightCenterBottom.TabIndex = 16;
            // 
            // picSelected
            // 
            this.picSelected.BackColor = System.Drawing.Color.Black;
            this.picSelected.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picSelected.Location = new System.Drawing.Point(8, 0);
            this.picSelected.Name = "picSelected";
            this.picSelected.Size = new System.Drawing.Size(395, 286);
            this.picSelected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSelected.TabIndex = 15;
            this.picSelected.TabStop = false;
            // 
            // panelRightCenterRight
            // 
            this.panelRightCenterRight.BackColor = System.Drawing.Color.DarkGray;
            this.panelRightCenterRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRightCenterRight.Location = new System.Drawing.Point(403, 0);
            this.panelRightCenterRight.Name = "panelRightCenterRight";
            this.panelRightCenterRight.Size = new System.Drawing.Size(8, 286);
            this.panelRightCenterRight.TabIndex = 14;
            // 
            // panelRightCenterLeft
            // 
            this.panelRightCenterLeft.BackColor = System.Drawing.Color.DarkGray;
            this.panelRightCenterLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelRightCenterLeft.Location = new System.Drawing.Point(0, 0);
            this.panelRightCenterLeft.Name = "panelRightCenterLeft";
            this.panelRightCenterLeft.Size = new System.Drawing.Size(8, 286);
            this.panelRightCenterLeft.TabIndex = 13;
            // 
            // btnNoLogoFileManager
            // 
            this.btnNoLogoFileManager.Location = new System.Drawing.Point(19, 83);
            this.btnNoLogoFileManager.Name = "btnNoLogoFileManager";
            this.btnNoLogoFileManager.Size = new System.Drawing.Size(120, 54);
            this.btnNoLogoFileManager.TabIndex = 5;
            this.btnNoLogoFileManager.Text = "Logo Shown";
            this.btnNoLogoFileManager.UseVisualStyleBackColor = true;
            this.btnNoLogoFileManager.Visible = false;
            this.btnNoLogoFileManager.Click += new System.EventHandler(this.btnNoLogoFileManager_Click);
            // 
            // btnExclude
            // 
            this.btnExclude.Location = new System.Drawing.Point(145, 23);
            this.btnExclude.Name = "btnExclude";
            this.btnExclude.Size = new System.Drawing.Size(120, 54);
            this.btnExclude.TabIndex = 4;
            this.btnExclude.Text = "Exclude";
            this.btnExclude.UseVisualStyleBackColor = true;
            this.btnExclude.Visible = false;
            this.btnExclude.Click += new System.EventHandler(this.btnExclude_Click);
            // 
            // btnShowandPause
            // 
            this.btnShowandPause.Location = new System.Drawing.Point(271, 83);
            this.btnShowandPause.Name = "btnShowandPause";
            this.btnShowandPause.Size = new System.Drawing.Size(120, 54);
            this.btnShowandPause.TabIndex = 3;
            this.btnShowandPause.Text = "Show and Pause";
            this.btnShowandPause.UseVisualStyleBackColor = true;
            this.btnShowandPause.Visible = false;
            this.btnShowandPause.Click += new System.EventHandler(this.btnShowandPause_Click);
            // 
            // btnShowNow
            // 
            this.btnShowNow.Location = new System.Drawing.Point(145, 83);
            this.btnShowNow.Name = "btnShowNow";
            this.btnShowNow.Size = new System.Drawing.Size(119, 54);
            this.btnShowNow.TabIndex = 2;
            this.btnShowNow.Text = "Show Now";
            this.btnShowNow.UseVisualStyleBackColor = true;
            this.btnShowNow.Visible = false;
            this.btnShowNow.Click += new System.EventHandler(this.btnShowNow_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(271, 23);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(120, 54);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAddtoUpNext
            // 
            this.btnAddtoUpNext.Location = new System.Drawing.Point(19, 23);
            this.btnAddtoUpNext.Name = "btnAddtoUpNext";
            this.btnAddtoUpNext.Size = new System.Drawing.Size(120, 54);
            this.btnAddtoUpNext.TabIndex = 0;
            this.btnAddtoUpNext.Text = "Add to up Next";
            this.btnAddtoUpNext.UseVisualStyleBackColor = true;
            this.btnAddtoUpNext.Visible = false;
            this.btnAddtoUpNext.Click += new System.EventHandler(this.btnAddtoUpNext_Click);
            // 
            // timerChangePicture
            // 
            this.timerChangePicture.Interval = 5000;
            this.timerChangePicture.Tick += new System.EventHandler(this.timerChangePicture_Tick);
            // 
            // splitterLeftofUpNext
            // 
            this.splitterLeftofUpNext.Location = new System.Drawing.Point(204, 99);
            this.splitterLeftofUpNext.Name = "splitterLeftofUpNext";
            this.splitterLeftofUpNext.Size = new System.Drawing.Size(3, 654);
            this.splitterLeftofUpNext.TabIndex = 9;
            this.splitterLeftofUpNext.TabStop = false;
            // 
            // timerDirectoryMonitor
            // 
            this.timerDirectoryMonitor.Interval = 3000;
            this.timerDirectoryMonitor.Tick += new System.EventHandler(this.timerDirectoryMonitor_Tick);
            // 
            // panelTopLink
            // 
            this.panelTopLink.BackColor = System.Drawing.Color.White;
            this.panelTopLink.Controls.Add(this.picTopLogo);
            this.panelTopLink.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopLink.Location = new System.Drawing.Point(204, 24);
            this.panelTopLink.Name = "panelTopLink";
            this.panelTopLink.Size = new System.Drawing.Size(625, 50);
            this.panelTopLink.TabIndex = 10;
            this.panelTopLink.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTopLink_Paint);
            this.panelTopLink.Resize += new System.EventHandler(this.panelTopLink_Resize);
            // 
            // picTopLogo
            // 
            this.picTopLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picTopLogo.Image = global::LivePictureShow.Properties.Resources.LPSTopLogo;
            this.picTopLogo.Location = new System.Drawing.Point(0, 0);
            this.picTopLogo.Name = "picTopLogo";
            this.picTopLogo.Size = new System.Drawing.Size(625, 50);
            this.picTopLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTopLogo.TabIndex = 0;
            this.picTopLogo.TabStop = false;
            this.picTopLogo.Click += new System.EventHandler(this.picTopLogo_Click);
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.flowLayoutPanel1);
            this.panelLeft.Controls.Add(this.panelLeftTop);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 24);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(200, 729);
            this.panelLeft.TabIndex = 11;
            // 
            // panelLeftTop
            // 
            this.panelLeftTop.BackColor = System.Drawing.Color.White;
            this.panelLeftTop.Controls.Add(this.lblUpNext);
            this.panelLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLeftTop.Location = new System.Drawing.Point(0, 0);
            this.panelLeftTop.Name = "panelLeftTop";
            this.panelLeftTop.Size = new System.Drawing.Size(200, 27);
            this.panelLeftTop.TabIndex = 0;
            // 
            // lblUpNext
            // 
            this.lblUpNext.AutoSize = true;
            this.lblUpNext.Location = new System.Drawing.Point(70, 7);
            this.lblUpNext.Name = "lblUpNext";
            this.lblUpNext.Size = new System.Drawing.Size(55, 13);
            this.lblUpNext.TabIndex = 0;
            this.lblUpNext.Text = "Up Next...";
            // 
            // imageListView1
            // 
            this.imageListView1.BackColor = System.Drawing.Color.DarkGray;
            this.imageListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.imageListView1.DefaultImage = ((System.Drawing.Image)(resources.GetObject("imageListView1.DefaultImage")));
            this.imageListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageListView1.ErrorImage = ((System.Drawing.Image)(resources.GetObject("imageListView1.ErrorImage")));
            this.imageListView1.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageListView1.Location = new System.Drawing.Point(204, 99);
            this.imageListView1.Name = "imageListView1";
            this.imageListView1.SortColumn = Manina.Windows.Forms.ColumnType.FileName;
            this.imageListView1.Size = new System.Drawing.Size(622, 654);
            this.imageListView1.TabIndex = 6;
            this.imageListView1.Text = "";
            this.imageListView1.ItemClick += new Manina.Windows.Forms.ItemClickEventHandler(this.imageListView1_ItemClick);
            this.imageListView1.SelectionChanged += new System.EventHandler(this.imageListView1_SelectionChanged);
            this.imageListView1.ThumbnailCached += new Manina.Windows.Forms.ThumbnailCachedEventHandler(this.imageListView1_ThumbnailCached);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1240, 775);
            this.Controls.Add(this.splitterLeftofUpNext);
            this.Controls.Add(this.imageListView1);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panelTopLink);
            this.Controls.Add(this.splitContainerRight);
            this.Controls.Add(this.splitterLeft);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Live Picture Show";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitContainerRight.Panel1.ResumeLayout(false);
            this.splitContainerRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).EndInit();
            this.splitContainerRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNowShowing)).EndInit();
            this.panel1.ResumeLayout(false);
            this.splitContainerNowShowing.Panel1.ResumeLayout(false);
            this.splitContainerNowShowing.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerNowShowing)).EndInit();
            this.splitContainerNowShowing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSelected)).EndInit();
            this.panelTopLink.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTopLogo)).EndInit();
            this.panelLeft.ResumeLayout(false);
            this.panelLeftTop.ResumeLayout(false);
            this.panelLeftTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Renderer that draws a rotating tooltip over the view while the list is empty; infoTimer
        /// moves to the next tip every 5000 ms and refreshes the view, and DrawOverlay stops the
        /// timer once items exist.
        /// </summary>
        private class DemoRenderer : ImageListView.ImageListViewRenderer
        {
            /// <summary>
            /// Index of the tip now shown, shared by infoTexts and infoLocations.
            /// </summary>
            private int current;
            private Timer infoTimer;
            private string[] infoTexts = new[] {
			"Start by adding some image files.",
			"You can switch between Thumbnails, Gallery, Pane and Details view modes.",
			"In Details mode, ImageListView displays image properties in columns.",
			"The appearance of ImageListView can be customized to a great extent.\r\nTry selecting a different renderer from the drop down.",
			"Size of generated thumbnails can be customized.\r\nImageListView will try to extract embedded Exif thumbnails if possible."
        };
            /// <summary>
            /// The x positions passed to DrawToolTip, one per entry of infoTexts in the same order;
            /// both arrays must stay the same length.
            /// </summary>
            private int[] infoLocations = new[] { 23, 190, 244, 360, 490 };

            public DemoRenderer()
            {
                current = 0;
                infoTimer = new Timer();
                infoTimer.Interval = 5000;
                infoTimer.Tick += new EventHandler(infoTimer_Tick);
                infoTimer.Enabled = true;
            }

            private void infoTimer_Tick(object sender, EventArgs e)
            {
                // Wraps after the last tip: with five tips, 4 becomes 5, which equals the length,
                // so it resets to 0.
                current++;
                if (current == infoTexts.Length) current = 0;
                ImageListView.Refresh();
            }

            public override void Dispose()
            {
                // The timer is created here and belongs to no container, so it is disposed
                // together with the renderer.
                infoTimer.Dispose();
                base.Dispose();
            }

            public override void InitializeGraphics(Graphics g)
            {
                base.InitializeGraphics(g);
                g.SmoothingMode = SmoothingMode.HighQuality;
            }

            public override void DrawOverlay(Graphics g, Rectangle bounds)
            {
                if (ImageListView.Items.Count == 0)
                {
                    // Restarts the cycle at the first tip when the list has become empty again.
                    if (!infoTimer.Enabled)
                    {
                        current = 0;
                        infoTimer.Enabled = true;
                    }
                    DrawToolTip(g, infoLocations[current], infoTexts[current]);
                }
                else
                {
                    // Once items are present nothing is drawn and the tip timer stops.
                    infoTimer.Enabled = false;
                }
            }

            /// <summary>
            /// Draws a rounded speech-bubble tooltip with a pointer at the top, a gray drop shadow
            /// and a gradient fill; the pointer tip always lands on the given x.
            /// </summary>
            private void DrawToolTip(Graphics g, int x, string s)
            {
                // Tips in the left half of the view extend to the right of x, and tips in the
                // right half extend to the left.
                bool left = x < ImageListView.ClientRectangle.Width / 2;
                int targetWidth = 200;
                // The text is wrapped at 200 px, then padded by 20 px in width and 10 px in height
                // for the bubble.
                Size size = Size.Round(g.MeasureString(s, ImageListView.Font, targetWidth));
                size.Width += 20;
                size.Height += 10;
                int y = 12;
                int pointerLoc = 15;
                // Right-side example: with x = 490 and a width of 180, pointerLoc is 150 and x
                // becomes 355, so the tip at x - 15 + pointerLoc is again 490; on the left side,
                // pointerLoc 15 puts the tip at x itself.
                if (!left) pointerLoc = size.Width - 30;
                if (!left) x -= size.Width - 45;
                int radius = 10;
                // Keeps the corners from overlapping on short bubbles: a height of 16 limits the
                // radius to 8.
                if (radius > size.Height / 2) radius = size.Height / 2;
                int shadow = 3;
                using (GraphicsPath path = new GraphicsPath())
                {
                    // The path starts with the pointer, rising from the box top at y = 12 to its
                    // tip 10 px higher and back down, then runs clockwise round the rounded box.
                    path.AddLine(x - 20 + pointerLoc, y, x - 15 + pointerLoc, y - 10);
                    path.AddLine(x - 15 + pointerLoc, y - 10, x - 10 + pointerLoc, y);
                    path.AddLine(x - 10 + pointerLoc, y, x + size.Width - 20 - radius, y);
                    path.AddArc(x + size.Width - 20 - 2 * radius, y, 2 * radius, 2 * radius, 270, 90);
                    path.AddLine(x + size.Width - 20, y + radius, x + size.Width - 20, y + size.Height - radius);
                    path.AddArc(x + size.Width - 20 - 2 * radius, y + size.Height - 2 * radius, 2 * radius, 2 * radius, 0, 90);
                    path.AddLine(x + size.Width - 20 - radius, y + size.Height, x - 20 + radius, y + size.Height);
                    path.AddArc(x - 20, y + size.Height - 2 * radius, 2 * radius, 2 * radius, 90, 90);
                    path.AddLine(x - 20, y + size.Height - radius, x - 20, y + radius);
                    path.AddArc(x - 20, y, 2 * radius, 2 * radius, 180, 90);
                    path.AddLine(x - 20 + radius, y, x - 20 + pointerLoc, y);
                    path.CloseFigure();
                    // The outline is first moved 3 px right and down to paint a half-transparent
                    // gray shadow, then moved back for the fill and the border.
                    path.Transform(new Matrix(1, 0, 0, 1, shadow, shadow));
                    using (Brush b = new SolidBrush(Color.FromArgb(128, Color.Gray)))
                        g.FillPath(b, path);
                    path.Transform(new Matrix(1, 0, 0, 1, -shadow, -shadow));
                    using (Brush b = new LinearGradientBrush(path.GetBounds(), Color.BlanchedAlmond, Color.White,
                                          LinearGradientMode.ForwardDiagonal))
                        g.FillPath(b, path);
                    using (Pen pen = new Pen(SystemColors.InfoText))
                        g.DrawPath(pen, path);
                    // The text sits inside the bubble with a 10 px left inset and a 5 px top
                    // inset.
                    using (Brush b = new SolidBrush(SystemColors.InfoText))
                        g.DrawString(
                            infoTexts[current],
                            ImageListView.Font,
                            b,
                            new Rectangle(x - 20 + 10, y + 5, size.Width - 16, size.Height - 10));
                }
            }
        }
        #endregion
    }
}
