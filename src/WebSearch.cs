/*
 * Searches the web for a song's performer and shows the results in browser tabs for Spanish,
 * Portuguese and English Wikipedia, YouTube and Google. SearchFilename and SetSiguiente get the
 * performer through getArtista. When checkTag is set, getArtista reads the file's tag with
 * BassTags first; otherwise, or when that yields an empty string, it splits the file name by the
 * pattern chosen in comboMask. BusquedaWeb stores the term in _search and starts
 * backgroundWorker1, whose DoWork marshals back to the UI thread and navigates only the browser on
 * the visible tab. Switching tabs runs the worker again, so each browser catches up only when it
 * is shown. Each browser remembers the last term it loaded, and the shared _listo flag tells the
 * completion handler whether to hide the progress marquee itself or leave that to
 * DocumentCompleted.
 */
namespace alleTia
{
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTab;
    using DevExpress.XtraTab.Buttons;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Management;
    using System.Windows.Forms;
    using Un4seen.Bass.AddOn.Tags;

    public class WebSearch : XtraUserControl
    {
        /// <summary>
        /// Current search term, trimmed and with "&amp;" replaced; each per-site field below is
        /// compared with it to decide whether that browser must navigate.
        /// </summary>
        private string _search;
        /// <summary>
        /// Last term each browser navigated to; when it equals _search, that browser is left alone.
        /// </summary>
        private string _searchWikiEspanol;
        private string _searchWikiPortugues;
        private string _searchWikiIngles;
        private string _searchYouTube;
        private string _searchGoogle;
        /// <summary>
        /// Name of the selected tab page; DoWork switches on it, so it must match the Name values
        /// set in InitializeComponent.
        /// </summary>
        private string navegadorVisible;
        /// <summary>
        /// Set true when a worker run started no navigation, so RunWorkerCompleted hides the
        /// marquee; otherwise a DocumentCompleted handler hides it.
        /// </summary>
        private bool _listo;
        /// <summary>
        /// Performer of the upcoming song, filled by SetSiguiente and used up by
        /// botSiguiente_Click.
        /// </summary>
        private string _siguiente;
        private IContainer components;
        private XtraTabControl xtraTab;
        private XtraTabPage tabWikiEspanol;
        private XtraTabPage tabWikiIngles;
        private XtraTabPage tabYouTube;
        private TextEdit txtBuscar;
        private SimpleButton botBuscar;
        private WebBrowser webWE;
        private WebBrowser webWI;
        private WebBrowser webYT;
        private ImageCollection image20;
        private LabelControl labelControl6;
        private ComboBoxEdit comboMask;
        private XtraTabPage tabGoogle;
        private WebBrowser webG;
        private ImageCollection image24;
        private XtraTabPage tabConfig;
        private GroupControl groupControl1;
        private SimpleButton botCerrar;
        private LabelControl labelConexion;
        private LabelControl labelControl1;
        private CheckEdit checkTag;
        private BackgroundWorker backgroundWorker1;
        private SimpleButton botSiguiente;
        private LabelControl labelSiguiente;
        private MarqueeProgressBarControl marquee;
        private LabelControl labelControl2;
        private SimpleButton simpleButton1;
        private TextEdit textEdit1;
        private LabelControl labelControl3;
        private XtraTabPage tabWikiPortugues;
        private WebBrowser webWP;
        private GroupControl groupControl2;
        private TextEdit txtURLFacebook;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private PictureEdit picConfig;

        public WebSearch()
        {
            this.InitializeComponent();
            // All term fields start as empty strings, so the first non-empty term differs from
            // every per-site field and each browser navigates once its tab is shown.
            this._search = "";
            this._searchGoogle = "";
            this._searchWikiEspanol = "";
            this._searchWikiPortugues = "";
            this._searchWikiIngles = "";
            this._searchYouTube = "";
        }

        /// <summary>
        /// Strips a leading track number. Everything through the first '.' is dropped, whether or
        /// not a number precedes it. Text through the first '-' is then dropped only when the part
        /// before it parses as an Int16. Example: "03 - Queen - Innuendo" gives " Queen -
        /// Innuendo", since "03 " parses as 3. "Queen - Innuendo" is kept, since "Queen " throws
        /// FormatException, which the catch swallows. A prefix above 32767 throws OverflowException
        /// and is kept too.
        /// </summary>
        private static string borraNumeroAdelante(string filename)
        {
            string resultado = filename;
            if (resultado.Contains("."))
            {
                resultado.Split(new char[]{'.'});
                try{
                    resultado = resultado.Substring(resultado.IndexOf(".")+1);
                }
                catch
                {
                }
            }
            if (resultado.Contains("-"))
            {
                string[] partes = resultado.Split(new char[]{'-'});
                try
                {
                    Convert.ToInt16(partes[0]);
                    resultado = resultado.Substring(resultado.IndexOf("-")+1);
                }
                catch
                {
                }
            }
            return resultado;
        }

        private static string getArtista(bool desdeID3_TAG, string filename, int opcionMask)
        {
            if (filename == null)
            {
                return "";
            }
            string resultado = "";
            if (desdeID3_TAG)
            {
                TAG_INFO tag_info = BassTags.BASS_TAG_GetFromFile(filename);
                if (tag_info != null)
                {
                    resultado=tag_info.artist;
                }
            }

            // Reached when tags are off, or when the tag read gave no artist; the performer then
            // comes from the file name alone.
            if (resultado == "")
            {
                filename = Path.GetFileNameWithoutExtension(filename);
                filename = borraNumeroAdelante(filename);

                string[] numero_cancion = filename.Split(new char[]{'-'});
                // num indexes the second-to-last part. With no '-' there is one part, num is -1,
                // and the whole untrimmed name is returned.
                int num = numero_cancion.Length - 2;
                if (num < 0)
                {
                    resultado=filename;
                    return resultado;
                }
                // The mask is the comboMask index. Indices 0, 2 and 3 take the second-to-last part,
                // and 1, 4 and 5 take the last. A SelectedIndex of -1 falls to default and returns
                // "".
                switch (opcionMask)
                {
                    case 0:
                    case 2:
                    case 3:
                        resultado=numero_cancion[num].Trim();
                        break;

                    case 1:
                    case 4:
                    case 5:
                        // num+1 equals Length-1 here, so this test holds for every split that
                        // reaches it, and the last part is taken.
                        if(num+1<=numero_cancion.Length)
                        {
                            resultado=numero_cancion[num+1].Trim();
                        }
                        else
                        {
                            resultado=filename;
                        }
                        break;

                    default:
                        break;
                }
            }
            return resultado;
        }

        /// <summary>
        /// Fills the search box with the performer derived under the current tag and mask settings,
        /// then runs the search; nothing is loaded when that performer is empty or equals the last
        /// term.
        /// </summary>
        public void SearchFilename(string fileName)
        {
            txtBuscar.Text = WebSearch.getArtista(checkTag.Checked, fileName, comboMask.SelectedIndex);
            this.BusquedaWeb();
        }

        /// <summary>
        /// Only prepares and shows the next performer; no search starts until botSiguiente is
        /// clicked.
        /// </summary>
        public void SetSiguiente(string filename)
        {
            _siguiente = WebSearch.getArtista(checkTag.Checked, filename, comboMask.SelectedIndex);
            botSiguiente.Enabled = true;
            labelSiguiente.Text = _siguiente;
        }

        private void WebSearch_Load(object sender, EventArgs e)
        {
            comboMask.SelectedIndex=alleTia.Properties.Settings.Default.webMaskIndex;            
            // Captures the initial tab name so a worker run before any tab change knows which
            // browser to feed.
            navegadorVisible = xtraTab.SelectedTabPage.Name;
        }

        /// <summary>
        /// Blanks all five browsers; _search and the per-site term fields are not changed.
        /// </summary>
        public void VaciarNavegadores()
        {
            webWE.Navigate("");
            webWP.Navigate("");
            webWI.Navigate("");
            webYT.Navigate("");
            webG.Navigate("");
        }

        /// <summary>
        /// Returns false at once when SystemInformation.Network reports no network; otherwise it
        /// queries WMI adapters and returns true at the first one whose NetConnectionStatus equals
        /// 2, or false if none does.
        /// </summary>
        private static bool IsNetworkConnected()
        {
            bool returnValue = SystemInformation.Network;
            if (returnValue)
            {
                returnValue = false;
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT NetConnectionStatus FROM Win32_NetworkAdapter");
                foreach (ManagementObject item in searcher.Get())
                {
                    if (item["NetConnectionStatus"] != null)
                    {
                        if (Convert.ToInt32(item["NetConnectionStatus"]).Equals(2))
                        {
                            returnValue = true;
                            break;
                        }                        
                    }
                }
                searcher.Dispose();
            }
            return returnValue;
        }

        private void BusquedaWeb()
        {
            string toSearch = this.txtBuscar.Text.Trim();
            // An empty box only hides the marquee; the previous term and pages stay.
            if (toSearch == "")
            {
                this.marquee.Visible = false;
                return;
            }
            // The term is appended to URLs unencoded, so a raw '&' would start a new query
            // parameter and cut the term short; it is replaced with "y".
            toSearch = toSearch.Replace("&", "y");
            // Repeating the current term does nothing here, not even for a tab that has not loaded
            // it yet; tab switching covers that.
            if (this._search != toSearch)
            {
                this._search = toSearch;
                if (!this.backgroundWorker1.IsBusy)
                {
                    marquee.Visible = true;
                    this._listo = false;
                    this.backgroundWorker1.RunWorkerAsync();
                }
                else
                {
                    // While a run is in progress, only cancellation is requested and no new run
                    // starts from here; the new term is already stored in _search.
                    this.backgroundWorker1.CancelAsync();
                }
            }
        }

        private void botBuscar_Click(object sender, EventArgs e)
        {
            this.BusquedaWeb();
            txtBuscar.Focus();
        }

        private void botSiguiente_Click(object sender, EventArgs e)
        {
            // The queued performer is used once; it is cleared and the button stays disabled until
            // SetSiguiente supplies another.
            txtBuscar.Text = _siguiente;
            _siguiente = "";
            botSiguiente.Enabled = false;
            labelSiguiente.Text = "";
            this.BusquedaWeb();
        }     

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.BusquedaWeb();
            }
        }

        private void botCerrar_Click(object sender, EventArgs e)
        {
            // Settings are saved to disk only here; comboMask_SelectedIndexChanged changes the
            // mask setting in memory without saving.
            alleTia.Properties.Settings.Default.webTAGS=checkTag.Checked;
            alleTia.Properties.Settings.Default.webMaskIndex=comboMask.SelectedIndex;
            alleTia.Properties.Settings.Default.Save();
            tabConfig.PageVisible=false;
        }

        private void comboMask_SelectedIndexChanged(object sender, EventArgs e)
        {
            alleTia.Properties.Settings.Default.webMaskIndex=comboMask.SelectedIndex;            
            botCerrar.Focus();
        }

        /// <summary>
        /// Switching tabs makes a browser catch up with _search. The worker runs for the newly
        /// visible page, and its buscarEn method navigates only if that browser's last term
        /// differs. Selecting tabConfig reaches DoWork's default branch, which sets _listo.
        /// </summary>
        private void xtraTab_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            navegadorVisible = xtraTab.SelectedTabPage.Name;
            marquee.Visible = true;
            this._listo = false;
            if (!backgroundWorker1.IsBusy)
            {
                backgroundWorker1.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a pool thread but does its work through Invoke, because the WebBrowser controls
        /// must be used on the UI thread that created them. The case strings must equal the tab
        /// Name values, and an unknown or null name ends the run without navigating.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            string name;
            if((name=navegadorVisible)!=null)
            {
                switch (name)
                {
                    case "tabWikiEspanol":
                        this.Invoke(new MethodInvoker(buscarEnWikiEspanol));
                        break;
                    case "tabWikiPortugues":
                        this.Invoke(new MethodInvoker(buscarEnWikiPortugues));
                        break;
                    case "tabWikiIngles":
                        this.Invoke(new MethodInvoker(buscarEnWikiIngles));
                        break;
                    case "tabYouTube":
                        this.Invoke(new MethodInvoker(buscarEnYouTube));
                        break;
                    case "tabGoogle":
                        this.Invoke(new MethodInvoker(buscarEnGoogle));
                        break;
                    default:
                        this._listo = true;
                        break;
                }
            }
            else
            {
                this._listo = true;
            }
        }

        private void buscarEnGoogle()
        {
            // The term is recorded before navigating, so a later request for the same term takes
            // the else branch.
            if (this._search != this._searchGoogle)
            {
                this._searchGoogle = this._search;
                webG.ScriptErrorsSuppressed = true;
                // _search goes into the query unencoded; BusquedaWeb replaced only '&'.
                string WebAddress = "https://www.google.com/search?dite=imghp&q=" + this._search;
                webG.Navigate(WebAddress);
            }
            else
            {
                // Without a navigation no DocumentCompleted will fire, so _listo lets
                // RunWorkerCompleted hide the marquee.
                this._listo = true;
            }
        }

        /// <summary>
        /// Same pattern as buscarEnGoogle, against YouTube results.
        /// </summary>
        private void buscarEnYouTube()
        {
            if (this._search != this._searchYouTube)
            {
                this._searchYouTube = this._search;
                this.webYT.ScriptErrorsSuppressed = true;
                string WebAddress = "http://www.youtube.com/results?q=" + this._search;
                this.webYT.Navigate(WebAddress);
            }
            else
            {
                this._listo = true;
            }
        }

        /// <summary>
        /// Same pattern, against English Wikipedia search.
        /// </summary>
        private void buscarEnWikiIngles()
        {
            if (this._search != this._searchWikiIngles)
            {
                this._searchWikiIngles = this._search;
                this.webWI.ScriptErrorsSuppressed = true;
                string WebAddress = "http://en.wikipedia.org/?search=" + this._search;
                this.webWI.Navigate(WebAddress);
            }
            else
            {
                this._listo = true;
            }
        }

        /// <summary>
        /// Same pattern, against Spanish Wikipedia search.
        /// </summary>
        private void buscarEnWikiEspanol()
        {
            if (this._search != this._searchWikiEspanol)
            {
                this._searchWikiEspanol = this._search;
                this.webWE.ScriptErrorsSuppressed = true;
                string WebAddress = "http://es.wikipedia.org/?search=" + this._search;
                this.webWE.Navigate(WebAddress);
            }
            else
            {
                this._listo = true;
            }
        }

        /// <summary>
        /// Same pattern, against Portuguese Wikipedia search.
        /// </summary>
        private void buscarEnWikiPortugues()
        {
            if (this._search != this._searchWikiPortugues)
            {
                this._searchWikiPortugues = this._search;
                this.webWP.ScriptErrorsSuppressed = true;
                string WebAddress = "http://pt.wikipedia.org/?search=" + this._search;
                this.webWP.Navigate(WebAddress);
            }
            else
            {
                this._listo = true;
            }
        } 

        /// <summary>
        /// Hides the marquee only when no navigation started; after a navigation, the browser's
        /// DocumentCompleted handler hides it instead.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this._listo)
            {
                this.marquee.Visible = false;
            }
        }

        /// <summary>
        /// DocumentCompleted can fire once per frame, so the first frame to finish hides the
        /// marquee.
        /// </summary>
        private void webWE_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            marquee.Visible = false;
        }

        private void webWP_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            marquee.Visible = false;
        }

        private void webWI_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            marquee.Visible = false;
        }

        private void webYT_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            marquee.Visible = false;
        }

        private void webG_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            marquee.Visible = false;
        }

        private void webFB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            marquee.Visible = false;
        }

        /// <summary>
        /// Runs getArtista on the file-name path only (tags off) for the text in textEdit1 and
        /// shows the result in labelControl3; both controls start hidden.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            string artista = WebSearch.getArtista(false, textEdit1.Text, comboMask.SelectedIndex);
            labelControl3.Text = artista;
        }

        private void Zoom_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the settings tab; when shown it is also selected, which raises
        /// SelectedPageChanged and a worker run that ends in DoWork's default branch.
        /// </summary>
        private void picConfig_Click(object sender, EventArgs e)
        {
            tabConfig.PageVisible = !tabConfig.PageVisible;
            if(tabConfig.PageVisible==true)
            {
                xtraTab.SelectedTabPage=tabConfig;
            }
        }

        private void botConfig_Click(object sender, EventArgs e)
        {
            tabConfig.PageVisible = !tabConfig.PageVisible;
            if (tabConfig.PageVisible == true)
            {
                xtraTab.SelectedTabPage = tabConfig;
            }
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The tab Name strings set here are the keys DoWork switches on, the
        /// order of comboMask items defines the mask indexes getArtista reads, tabConfig starts
        /// hidden, and backgroundWorker1 is built with cancellation support.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WebSearch));
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            SuperToolTip superToolTip3 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem3 = new ToolTipTitleItem();
            ToolTipItem toolTipItem3 = new ToolTipItem();
            this.xtraTab = new XtraTabControl();
            this.image24 = new ImageCollection();
            this.tabWikiEspanol = new XtraTabPage();
            this.webWE = new WebBrowser();
            this.tabWikiPortugues = new XtraTabPage();
            this.webWP = new WebBrowser();
            this.tabWikiIngles = new XtraTabPage();
            this.webWI = new WebBrowser();
            this.tabYouTube = new XtraTabPage();
            this.webYT = new WebBrowser();
            this.tabGoogle = new XtraTabPage();
            this.webG = new WebBrowser();
            this.tabConfig = new XtraTabPage();
            this.groupControl2 = new GroupControl();
            this.labelControl4 = new LabelControl();
            this.txtURLFacebook = new TextEdit();
            this.labelControl5 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.textEdit1 = new TextEdit();
            this.botCerrar = new SimpleButton();
            this.simpleButton1 = new SimpleButton();
            this.groupControl1 = new GroupControl();
            this.labelControl2 = new LabelControl();
            this.checkTag = new CheckEdit();
            this.labelControl6 = new LabelControl();
            this.comboMask = new ComboBoxEdit();
            this.picConfig = new PictureEdit();
            this.txtBuscar = new TextEdit();
            this.botBuscar = new SimpleButton();
            this.image20 = new ImageCollection();
            this.labelConexion = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.backgroundWorker1 = new BackgroundWorker();
            this.botSiguiente = new SimpleButton();
            this.labelSiguiente = new LabelControl();
            this.marquee = new MarqueeProgressBarControl();
            ((ISupportInitialize)this.xtraTab).BeginInit();
            this.xtraTab.SuspendLayout();
            ((ISupportInitialize)this.image24).BeginInit();
            this.tabWikiEspanol.SuspendLayout();
            this.tabWikiPortugues.SuspendLayout();
            this.tabWikiIngles.SuspendLayout();
            this.tabYouTube.SuspendLayout();
            this.tabGoogle.SuspendLayout();
            this.tabConfig.SuspendLayout();
            ((ISupportInitialize)this.groupControl2).BeginInit();
            this.groupControl2.SuspendLayout();
            ((ISupportInitialize)this.txtURLFacebook.Properties).BeginInit();
            ((ISupportInitialize)this.textEdit1.Properties).BeginInit();
            ((ISupportInitialize)this.groupControl1).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)this.checkTag.Properties).BeginInit();
            ((ISupportInitialize)this.comboMask.Properties).BeginInit();
            ((ISupportInitialize)this.picConfig.Properties).BeginInit();
            ((ISupportInitialize)this.txtBuscar.Properties).BeginInit();
            ((ISupportInitialize)this.image20).BeginInit();
            ((ISupportInitialize)this.marquee.Properties).BeginInit();
            base.SuspendLayout();
            this.xtraTab.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.xtraTab.Images = this.image24;
            this.xtraTab.Location = new Point(0, 0x30);
            this.xtraTab.Name = "xtraTab";
            this.xtraTab.SelectedTabPage = this.tabWikiEspanol;
            this.xtraTab.Size = new Size(0x324, 0x16d);
            this.xtraTab.TabIndex = 0;
            this.xtraTab.TabPages.AddRange(new XtraTabPage[] { this.tabWikiEspanol, this.tabWikiPortugues, this.tabWikiIngles, this.tabYouTube, this.tabGoogle, this.tabConfig });
            this.xtraTab.SelectedPageChanged += new TabPageChangedEventHandler(this.xtraTab_SelectedPageChanged);
            this.image24.ImageSize = new Size(0x18, 0x18);
            this.image24.ImageStream = (ImageCollectionStreamer)resources.GetObject("image24.ImageStream");
            this.image24.Images.SetKeyName(0, "youtube.png");
            this.image24.Images.SetKeyName(1, "google_32.png");
            this.image24.Images.SetKeyName(2, "wikipedia.png");
            this.image24.Images.SetKeyName(3, "maintenance.png");
            this.image24.Images.SetKeyName(4, "search_32.png");
            this.image24.Images.SetKeyName(5, "logo_fb.png");
            this.tabWikiEspanol.Controls.Add(this.webWE);
            this.tabWikiEspanol.ImageIndex = 2;
            this.tabWikiEspanol.Name = "tabWikiEspanol";
            this.tabWikiEspanol.Padding = new Padding(10);
            this.tabWikiEspanol.Size = new Size(0x322, 0x147);
            this.tabWikiEspanol.Text = "Español";
            this.webWE.Dock = DockStyle.Fill;
            this.webWE.Location = new Point(10, 10);
            this.webWE.Margin = new Padding(20);
            this.webWE.MinimumSize = new Size(20, 20);
            this.webWE.Name = "webWE";
            this.webWE.Size = new Size(782, 0x133);
            this.webWE.TabIndex = 0;
            this.webWE.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webWE_DocumentCompleted);
            this.tabWikiPortugues.Controls.Add(this.webWP);
            this.tabWikiPortugues.ImageIndex = 2;
            this.tabWikiPortugues.Name = "tabWikiPortugues";
            this.tabWikiPortugues.Padding = new Padding(10);
            this.tabWikiPortugues.Size = new Size(0x322, 0x147);
            this.tabWikiPortugues.Text = "Portugues";
            this.webWP.Dock = DockStyle.Fill;
            this.webWP.Location = new Point(10, 10);
            this.webWP.Margin = new Padding(20);
            this.webWP.MinimumSize = new Size(20, 20);
            this.webWP.Name = "webWP";
            this.webWP.Size = new Size(782, 0x133);
            this.webWP.TabIndex = 1;
            this.webWP.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webWP_DocumentCompleted);
            this.tabWikiIngles.Controls.Add(this.webWI);
            this.tabWikiIngles.ImageIndex = 2;
            this.tabWikiIngles.Name = "tabWikiIngles";
            this.tabWikiIngles.Padding = new Padding(10);
            this.tabWikiIngles.Size = new Size(0x322, 0x147);
            this.tabWikiIngles.Text = "Ingles";
            this.webWI.Dock = DockStyle.Fill;
            this.webWI.Location = new Point(10, 10);
            this.webWI.MinimumSize = new Size(20, 20);
            this.webWI.Name = "webWI";
            this.webWI.Size = new Size(782, 0x133);
            this.webWI.TabIndex = 0;
            this.webWI.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webWI_DocumentCompleted);
            this.tabYouTube.Controls.Add(this.webYT);
            this.tabYouTube.ImageIndex = 0;
            this.tabYouTube.Name = "tabYouTube";
            this.tabYouTube.Padding = new Padding(10);
            this.tabYouTube.Size = new Size(0x322, 0x147);
            this.tabYouTube.Text = "Youtube";
            this.webYT.Dock = DockStyle.Fill;
            this.webYT.Location = new Point(10, 10);
            this.webYT.MinimumSize = new Size(20, 20);
            this.webYT.Name = "webYT";
            this.webYT.Size = new Size(782, 0x133);
            this.webYT.TabIndex = 0;
            this.webYT.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webYT_DocumentCompleted);
            this.tabGoogle.Controls.Add(this.webG);
            this.tabGoogle.ImageIndex = 1;
            this.tabGoogle.Name = "tabGoogle";
            this.tabGoogle.Padding = new Padding(10);
            this.tabGoogle.Size = new Size(0x322, 0x147);
            this.tabGoogle.Text = "Google";
            this.webG.Dock = DockStyle.Fill;
            this.webG.Location = new Point(10, 10);
            this.webG.MinimumSize = new Size(20, 20);
            this.webG.Name = "webG";
            this.webG.Size = new Size(782, 0x133);
            this.webG.TabIndex = 0;
            this.webG.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webG_DocumentCompleted);
            this.tabConfig.Controls.Add(this.groupControl2);
            this.tabConfig.Controls.Add(this.labelControl3);
            this.tabConfig.Controls.Add(this.textEdit1);
            this.tabConfig.Controls.Add(this.botCerrar);
            this.tabConfig.Controls.Add(this.simpleButton1);
            this.tabConfig.Controls.Add(this.groupControl1);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.PageVisible = false;
            this.tabConfig.Size = new Size(0x322, 0x147);
            this.tabConfig.Text = "Configuración";
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.txtURLFacebook);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Location = new Point(410, 0x22);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(0x176, 0xa6);
            this.groupControl2.TabIndex = 0x1f;
            this.groupControl2.Text = "Facebook";
            this.groupControl2.Visible = false;
            this.labelControl4.Location = new Point(0x92, 0x6f);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(0xd3, 0x1a);
            this.labelControl4.TabIndex = 0x1a;
            this.labelControl4.Text = "puede obtenerla del navegador de internet. \r\n(http://www.facebook.com/pages/xxxxx)";
            this.txtURLFacebook.Location = new Point(0x10, 0x4d);
            this.txtURLFacebook.Name = "txtURLFacebook";
            this.txtURLFacebook.Size = new Size(0x155, 20);
            this.txtURLFacebook.TabIndex = 0x19;
            this.labelControl5.Appearance.Font = new Font("Tahoma", 10f);
            this.labelControl5.Location = new Point(0x10, 0x27);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(0xda, 0x10);
            this.labelControl5.TabIndex = 0x18;
            this.labelControl5.Text = "Ingrese la URL de su propio facebook:";
            this.labelControl3.Location = new Point(0x7c, 0xf2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(0x20, 13);
            this.labelControl3.TabIndex = 0x21;
            this.labelControl3.Text = "Artista";
            this.labelControl3.Visible = false;
            this.textEdit1.Location = new Point(0xcd, 0xd8);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new Size(0xbf, 20);
            this.textEdit1.TabIndex = 0x20;
            this.textEdit1.Visible = false;
            this.botCerrar.ImageIndex = 3;
            this.botCerrar.ImageList = this.image24;
            this.botCerrar.Location = new Point(30, 0xf2);
            this.botCerrar.Name = "botCerrar";
            this.botCerrar.Size = new Size(70, 30);
            this.botCerrar.TabIndex = 0x1a;
            this.botCerrar.Text = "Listo";
            this.botCerrar.Click += new EventHandler(this.botCerrar_Click);
            this.simpleButton1.Location = new Point(0x7c, 0xd5);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(0x4b, 0x17);
            this.simpleButton1.TabIndex = 0x1f;
            this.simpleButton1.Text = "test";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.checkTag);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.comboMask);
            this.groupControl1.Location = new Point(30, 0x22);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(0x176, 0xa6);
            this.groupControl1.TabIndex = 0x1b;
            this.groupControl1.Text = "Como obtener el Interprete de la canción?";
            this.labelControl2.Location = new Point(0x40, 0x6f);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(0x29, 13);
            this.labelControl2.TabIndex = 30;
            this.labelControl2.Text = "Nombre:";
            this.checkTag.EditValue = true;
            this.checkTag.Location = new Point(0x16, 0x24);
            this.checkTag.Name = "checkTag";
            this.checkTag.Properties.Appearance.Font = new Font("Tahoma", 10f);
            this.checkTag.Properties.Appearance.Options.UseFont = true;
            this.checkTag.Properties.Caption = "primero leer el Tag si esta disponible";
            this.checkTag.Size = new Size(0xf4, 20);
            this.checkTag.TabIndex = 0x1d;
            this.labelControl6.Appearance.Font = new Font("Tahoma", 10f);
            this.labelControl6.Location = new Point(0x18, 0x4d);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(0xda, 0x10);
            this.labelControl6.TabIndex = 0x18;
            this.labelControl6.Text = "despues desde el nombre del archivo:";
            this.comboMask.EditValue = "<Interprete> - <Nombre>";
            this.comboMask.Location = new Point(0x6f, 0x6c);
            this.comboMask.Name = "comboMask";
            this.comboMask.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.comboMask.Properties.Items.AddRange(new object[] { "<Interprete> - <Nombre>", "<Nombre> - <Interprete>", "<# track> - <Interprete> - <Nombre>", "<# track> . <Interprete> - <Nombre>", "<# track> - <Nombre> - <Interprete> ", "<# track> . <Nombre> - <Interprete>" });
            this.comboMask.Size = new Size(0xed, 20);
            this.comboMask.TabIndex = 0x17;
            this.comboMask.SelectedIndexChanged += new EventHandler(this.comboMask_SelectedIndexChanged);
            this.picConfig.EditValue = global::alleTia.Properties.Resources.gear24;
            this.picConfig.Location = new Point(0x9b, 8);
            this.picConfig.Name = "picConfig";
            this.picConfig.Properties.Appearance.BackColor = Color.Transparent;
            this.picConfig.Properties.Appearance.Options.UseBackColor = true;
            this.picConfig.Properties.BorderStyle = BorderStyles.NoBorder;
            this.picConfig.Properties.SizeMode = PictureSizeMode.Stretch;
            this.picConfig.Size = new Size(0x18, 0x18);
            this.picConfig.TabIndex = 0x1f;
            this.picConfig.Click += new EventHandler(this.picConfig_Click);
            this.txtBuscar.EditValue = "";
            this.txtBuscar.Location = new Point(0xb9, 8);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Properties.Appearance.Font = new Font("Tahoma", 11f);
            this.txtBuscar.Properties.Appearance.Options.UseFont = true;
            this.txtBuscar.Properties.NullText = "buscar...";
            this.txtBuscar.Size = new Size(0xe0, 0x18);
            this.txtBuscar.TabIndex = 1;
            this.txtBuscar.KeyDown += new KeyEventHandler(this.txtBuscar_KeyDown);
            this.botBuscar.ImageIndex = 1;
            this.botBuscar.ImageList = this.image20;
            this.botBuscar.ImageLocation = ImageLocation.MiddleCenter;
            this.botBuscar.Location = new Point(0x19f, 8);
            this.botBuscar.Name = "botBuscar";
            this.botBuscar.Size = new Size(0x18, 0x18);
            toolTipTitleItem1.Text = "Buscar";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "puede editar lo que desea buscar y presionar este boton para realizar una nueva busqueda";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.botBuscar.SuperTip = superToolTip1;
            this.botBuscar.TabIndex = 2;
            this.botBuscar.Click += new EventHandler(this.botBuscar_Click);
            this.image20.ImageSize = new Size(20, 20);
            this.image20.ImageStream = (ImageCollectionStreamer)resources.GetObject("image20.ImageStream");
            this.image20.Images.SetKeyName(0, "maintenance.png");
            this.image20.Images.SetKeyName(1, "search_32.png");
            this.image20.Images.SetKeyName(2, "Last.png");
            this.labelConexion.Location = new Point(0x129, 15);
            this.labelConexion.Name = "labelConexion";
            this.labelConexion.Size = new Size(0, 13);
            this.labelConexion.TabIndex = 0x1a;
            this.labelControl1.Appearance.Font = new Font("Tahoma", 15f);
            this.labelControl1.Location = new Point(3, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(0x85, 0x18);
            toolTipTitleItem2.Text = "Busqueda Web";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "debe poseer una conexión a internet.\r\n Wikipedia, YouTube y Google son marcas registradas.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.labelControl1.SuperTip = superToolTip2;
            this.labelControl1.TabIndex = 0x1b;
            this.labelControl1.Text = "Busqueda Web";
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.botSiguiente.ImageIndex = 2;
            this.botSiguiente.ImageList = this.image20;
            this.botSiguiente.ImageLocation = ImageLocation.MiddleCenter;
            this.botSiguiente.Location = new Point(0x1bb, 8);
            this.botSiguiente.Name = "botSiguiente";
            this.botSiguiente.Size = new Size(0x18, 0x18);
            toolTipTitleItem3.Text = "Buscar Siguiente Canción";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "presione este boton para buscar la próxima canción que va a salir al aire";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.botSiguiente.SuperTip = superToolTip3;
            this.botSiguiente.TabIndex = 0x1c;
            this.botSiguiente.Click += new EventHandler(this.botSiguiente_Click);
            this.labelSiguiente.Location = new Point(0x1d9, 13);
            this.labelSiguiente.Name = "labelSiguiente";
            this.labelSiguiente.Size = new Size(0x2b, 13);
            this.labelSiguiente.TabIndex = 0x1d;
            this.labelSiguiente.Text = "siguiente";
            this.marquee.EditValue = 0;
            this.marquee.Location = new Point(3, 0x20);
            this.marquee.Name = "marquee";
            this.marquee.Size = new Size(0x85, 6);
            this.marquee.TabIndex = 30;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.picConfig);
            base.Controls.Add(this.marquee);
            base.Controls.Add(this.labelSiguiente);
            base.Controls.Add(this.botSiguiente);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.labelConexion);
            base.Controls.Add(this.xtraTab);
            base.Controls.Add(this.botBuscar);
            base.Controls.Add(this.txtBuscar);
            base.Name = "WebSearch";
            base.Size = new Size(0x324, 0x1a0);
            base.Load += new EventHandler(this.WebSearch_Load);
            ((ISupportInitialize)this.xtraTab).EndInit();
            this.xtraTab.ResumeLayout(false);
            ((ISupportInitialize)this.image24).EndInit();
            this.tabWikiEspanol.ResumeLayout(false);
            this.tabWikiPortugues.ResumeLayout(false);
            this.tabWikiIngles.ResumeLayout(false);
            this.tabYouTube.ResumeLayout(false);
            this.tabGoogle.ResumeLayout(false);
            this.tabConfig.ResumeLayout(false);
            this.tabConfig.PerformLayout();
            ((ISupportInitialize)this.groupControl2).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((ISupportInitialize)this.txtURLFacebook.Properties).EndInit();
            ((ISupportInitialize)this.textEdit1.Properties).EndInit();
            ((ISupportInitialize)this.groupControl1).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)this.checkTag.Properties).EndInit();
            ((ISupportInitialize)this.comboMask.Properties).EndInit();
            ((ISupportInitialize)this.picConfig.Properties).EndInit();
            ((ISupportInitialize)this.txtBuscar.Properties).EndInit();
            ((ISupportInitialize)this.image20).EndInit();
            ((ISupportInitialize)this.marquee.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
