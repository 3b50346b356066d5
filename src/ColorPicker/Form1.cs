/*
 * Runs a borderless colour picker whose captions and messages follow the culture named in the
 * application settings. That culture is set on the thread before any control is built, so the
 * designer resources, an embedded string table and an error table from a separately loaded
 * EmptyRes.dll all resolve in it. InitializeComponent lays out the localized controls.
 * InitializePicker then adds the picker's labels, picture boxes and menu, and joins the shared
 * Select, Mouse, Display and Copy objects. Key, menu and mouse handlers change the colour in
 * select, either through RGB (then toHSV) or through HSV (then toRGB).
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Configuration;

namespace ColorPicker
{
	/// <summary>
	/// Application to test if an application can be written for different cultures causing the minimum work update 
	/// for different cultures with the help of embeddded resources in an assembly loaded as a plugin.
	/// 
	/// The strings are always loaded as embedded resource whereas the errors are external loaded from a plugin.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		#region Member Declaration
		/// <summary>
		/// Designer-built controls: captions, the three channel text boxes, the lblColor swatch fed
		/// by OnTextChanged, and the quit button.
		/// </summary>
		private System.Windows.Forms.Label lblRed;
		private System.Windows.Forms.TextBox txtRed;
		private System.Windows.Forms.Label lblGreen;
		private System.Windows.Forms.TextBox txtGreen;
		private System.Windows.Forms.Label lblBlue;
		private System.Windows.Forms.TextBox txtBlue;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// All picker labels except label1 are created by InitializePicker at fixed pixel
		/// positions.
		/// </summary>
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label label4;
		public System.Windows.Forms.Label label5;
		public System.Windows.Forms.Label label6;
		public System.Windows.Forms.Label label7;
		public System.Windows.Forms.Label label8;
		public System.Windows.Forms.Label label9;
		public System.Windows.Forms.Label label10;
		public System.Windows.Forms.Label label11;
		public System.Windows.Forms.Label label12;
		public System.Windows.Forms.Label label13;
		public System.Windows.Forms.Label label14;
		public System.Windows.Forms.Label label15;
		public System.Windows.Forms.Label label16;
		public System.Windows.Forms.Label label17;
		public System.Windows.Forms.PictureBox pictureBox1;
		public System.Windows.Forms.PictureBox pictureBox2;
		public System.Windows.Forms.PictureBox pictureBox3;
		public System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		public System.Windows.Forms.Label closeIcon;
		public System.Windows.Forms.Label minimumIcon;

		/// <summary>
		/// Shared picker objects, created at the end of InitializePicker; select holds R, G, B, H,
		/// S, V and their memo copies.
		/// </summary>
		public Select select;
		public Display display;
		public Mouse mouse;
		public Copy copy;
		/// <summary>
		/// Pointer position relative to the window, set by Mouse.Check every frame
		/// </summary>
		public int x;
		public int y;
		/// <summary>
		/// Screen Y of the pointer at the press that started dragging a channel
		/// </summary>
		public int memoY;
		/// <summary>
		/// Set while the left button pressed on the window moves it
		/// </summary>
		public bool moveLocation;

		/// <summary>
		/// Resource manager for the errors file loaded from the plugin
		/// </summary>
		private System.Resources.ResourceManager m_errorRes;
		/// <summary>
		/// Resource manager for the default string file used for all culteres
		/// </summary>
		private System.Resources.ResourceManager m_stringRes;

		#endregion

		#region Constructor , Dispose, Main

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The cultures are set before InitializeComponent because the designer's ResourceManager
		/// reads control text and layout for the current UI culture. InitializePicker must follow,
		/// since it restyles and hooks controls built there.
		/// </summary>
		public Form1()
		{
			// This method requires the app.confing to be set correctly
			string strCulture=ConfigurationSettings.AppSettings["culture"];
			// If the culture setting is missing, the value is null and CultureInfo throws, so the
			// form never opens. A neutral name such as "fr" is enough to select resources.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(strCulture);
			// Formatting needs a specific culture, so a neutral name like "fr" becomes its default
			// specific culture, such as "fr-FR".
			Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(strCulture);
			InitializeComponent();
			InitializePicker();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a call from Dispose() releases the managed components; a finalizer call goes
			// straight to the base.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Windows Forms, including its clipboard access, needs a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		#endregion Constructor, Dispose, Main

		#region Implementation Methods

		/// <summary>
		/// Reads m_stringRes, which exists only after Form1_Load; both texts are looked up for the
		/// current UI culture.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Gets question properties from embedded string object using 
			// culture to retrieve the correctly localized string.
			DialogResult result = MessageBox.Show(m_stringRes.GetString("quitapplication"),
												m_stringRes.GetString("quit"),
												                MessageBoxButtons.YesNo);
			if(result == DialogResult.Yes)
				Application.Exit();
		}

		/// <summary>
		/// Shared TextChanged handler of all three text boxes; the swatch changes only when all
		/// three hold whole numbers from 0 to 255.
		/// </summary>
		private void OnTextChanged(object sender, System.EventArgs e)
		{
			// Convert.ToInt32 throws on empty or non-numeric text, and Color.FromArgb throws on
			// values outside 0..255 (e.g. "300" parses but fails in FromArgb). An empty box counts
			// as unfinished input: the catch returns and leaves label1 as it was. Any other
			// failure shows the localized error from m_errorRes, which Form1_Load creates.
			try
			{
				// Try to parse the int values to see if they are ints
				Color color = Color.FromArgb(System.Convert.ToInt32(txtRed.Text), 
					System.Convert.ToInt32(txtGreen.Text),System.Convert.ToInt32(txtBlue.Text));
				lblColor.BackColor = color;
				// Clears an earlier error once the colour is valid.
				label1.Text = "";
			}
			catch
			{
				// Try to see if any fields are empty
				if( (txtGreen.Text == "") || (txtRed.Text == "") || (txtBlue.Text == ""))
					return; // No error while a textbox is empty
				// Gets error message from external plugin resource object using 
				// culture to retrieve the correctly localized string.
				label1.Text = m_errorRes.GetString("invalidcolor");
			}
		}

		/// <summary>
		/// Runs on the Load event, after the constructor. ColorPicker.strings is embedded in this
		/// assembly, while EmptyRes.errors comes from EmptyRes.dll beside the executable.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Load both resource objects
			m_stringRes = new ResourceManager("ColorPicker.strings",Assembly.GetExecutingAssembly());
			// LoadFrom throws if EmptyRes.dll is not in the startup folder.
			Assembly assembly = Assembly.LoadFrom(string.Format("{0}\\EmptyRes.dll", Application.StartupPath));
			m_errorRes =new ResourceManager("EmptyRes.errors", assembly);
		}

		/// <summary>
		/// One frame of the picker, called by Program.Main about 100 times a second.
		/// </summary>
		public void LoopMain()
		{
			// Moves the window by the pointer's travel since the last frame's Mouse.Check
			if (moveLocation)
				Location = new Point(Cursor.Position.X - x, Cursor.Position.Y - y);
			// Check refreshes x and y after the move above, so the next frame moves by this
			// frame's offset; Display.Reaction runs last, after every Mouse step of the frame.
			mouse.Check(this);
			mouse.RGB(this);
			mouse.HSV(this);
			mouse.CaptureAround(this);
			display.Reaction(this);
		}

		/// <summary>
		/// Runs the command of a key listed by Info; returns false for any other key.
		/// Shift makes the adjusting steps ten times larger.
		/// </summary>
		private bool RunKey(Keys keyCode, bool shift)
		{
			// Shift multiplies every adjusting step by ten: Shift+A raises R by 10, and Shift+Up
			// raises V by 0.10.
			int step = shift ? 10 : 1;
			switch (keyCode)
			{
				case Keys.Escape: Close(); break;
				case Keys.F1: display.Info(this); break;
				// InvariantCulture keeps a decimal point whatever culture the constructor set, so
				// commas only separate channels; R=255, G=128, B=0 gives "1f,0.502f,0f".
				case Keys.F6: copy.CopyTextToClipboard(this, 0, string.Format(CultureInfo.InvariantCulture,
					"{0:0.###}f,{1:0.###}f,{2:0.###}f", select.R / 255f, select.G / 255f, select.B / 255f)); break;
				// Plain decimal channels, e.g. "255,128,0".
				case Keys.F7: copy.CopyTextToClipboard(this, 1, select.R + "," + select.G + "," + select.B); break;
				// Packs the channels into one integer and prints six lowercase hex digits:
				// 255,128,0 gives 0xFF8000 and "ff8000", and 0,0,15 gives "00000f".
				case Keys.F8: copy.CopyTextToClipboard(this, 2, (select.R << 16 | select.G << 8 | select.B).ToString("x6")); break;
				case Keys.F10: copy.ReadColorCodeFromClipboad(this); break;
				case Keys.F12: copy.CopyBMPtoClipboard(this); break;
				case Keys.Space: select.TakeColor(this); break;
				case Keys.OemQuestion: ChangeHue(step); break;
				case Keys.OemPipe: case Keys.OemBackslash: ChangeHue(-step); break;
				// The arrow keys move S horizontally and V vertically; A/Z, S/X and D/C raise and
				// lower R, G and B.
				case Keys.Right: ChangeSV(ref select.S, step); break;
				case Keys.Left: ChangeSV(ref select.S, -step); break;
				case Keys.Up: ChangeSV(ref select.V, step); break;
				case Keys.Down: ChangeSV(ref select.V, -step); break;
				case Keys.A: ChangeRGB(ref select.R, step); break;
				case Keys.Z: ChangeRGB(ref select.R, -step); break;
				case Keys.S: ChangeRGB(ref select.G, step); break;
				case Keys.X: ChangeRGB(ref select.G, -step); break;
				case Keys.D: ChangeRGB(ref select.B, step); break;
				case Keys.C: ChangeRGB(ref select.B, -step); break;
				// An unlisted key returns false, so it still reaches the focused control.
				default: return false;
			}
			return true;
		}

		private void ChangeHue(int step)
		{
			// Adding 360 keeps the remainder non-negative on a step down: H=3 with step -10 gives
			// 353, and H=355 with step 10 gives 5.
			select.H = (select.H + step + 360) % 360;
			select.toRGB(this);
		}

		/// <summary>
		/// Saturation and value move in hundredths, as Display shows them in percent.
		/// </summary>
		private void ChangeSV(ref float value, int step)
		{
			// Clamped to 0..1: S=0.95 with Shift+Right gives 1.05, stored as 1; RGB is then
			// recomputed.
			value = Math.Max(0, Math.Min(1, value + step / 100f));
			select.toRGB(this);
		}

		private void ChangeRGB(ref int color, int step)
		{
			// Clamped to 0..255: R=250 with Shift+A gives 260, stored as 255; HSV then follows the
			// new RGB.
			color = Math.Max(0, Math.Min(255, color + step));
			select.toHSV(this);
		}

		/// <summary>
		/// KeyPreview, set in InitializePicker, delivers keys here before the focused control sees
		/// them.
		/// </summary>
		private void Form1_KeyDown(object sender, KeyEventArgs e)
		{
			// A handled key does not reach the focused text box or button as well.
			e.SuppressKeyPress = RunKey(e.KeyCode, e.Shift);
		}

		/// <summary>
		/// Each item's Tag holds the Keys value set in InitializePicker, so the menu reuses RunKey;
		/// shift is false, though no menu key uses the step.
		/// </summary>
		private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			RunKey((Keys)e.ClickedItem.Tag, false);
		}

		/// <summary>
		/// A left press on a value drags its channel; anywhere else it moves the window.
		/// </summary>
		private void Form1_MouseDown(object sender, MouseEventArgs e)
		{
			// Right presses are left to the context menu.
			if (e.Button != MouseButtons.Left) return;
			// Records the channels and the screen Y at the press as the starting point of a
			// channel drag.
			select.memoR = select.R;
			select.memoG = select.G;
			select.memoB = select.B;
			select.memoH = select.H;
			select.memoS = select.S;
			select.memoV = select.V;
			memoY = Cursor.Position.Y;
			// sender is the control that was pressed. At most one flag is set, and only for the
			// value labels R, G, B (label9 to label11) or H, S, V (label4 to label6).
			mouse.accessR = sender == label9;
			mouse.accessG = sender == label10;
			mouse.accessB = sender == label11;
			mouse.accessH = sender == label4;
			mouse.accessS = sender == label5;
			mouse.accessV = sender == label6;
			// A press anywhere else, including the bare form, moves the window instead.
			moveLocation = !(mouse.accessR || mouse.accessG || mouse.accessB || mouse.accessH || mouse.accessS || mouse.accessV);
		}

		private void Form1_MouseUp(object sender, MouseEventArgs e)
		{
			// Clears every flag, so no drag or window move outlasts the release.
			mouse.accessR = mouse.accessG = mouse.accessB = false;
			mouse.accessH = mouse.accessS = mouse.accessV = false;
			moveLocation = false;
		}

		private void closeIcon_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void minimumIcon_Click(object sender, System.EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}
		#endregion Implementation Methods

		#region InitializeComponent
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.lblRed = new System.Windows.Forms.Label();
			this.txtRed = new System.Windows.Forms.TextBox();
			this.lblGreen = new System.Windows.Forms.Label();
			this.txtGreen = new System.Windows.Forms.TextBox();
			this.lblBlue = new System.Windows.Forms.Label();
			this.txtBlue = new System.Windows.Forms.TextBox();
			this.lblColor = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblRed
			// 
			this.lblRed.AccessibleDescription = resources.GetString("lblRed.AccessibleDescription");
			this.lblRed.AccessibleName = resources.GetString("lblRed.AccessibleName");
			this.lblRed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRed.Anchor")));
			this.lblRed.AutoSize = ((bool)(resources.GetObject("lblRed.AutoSize")));
			this.lblRed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRed.Dock")));
			this.lblRed.Enabled = ((bool)(resources.GetObject("lblRed.Enabled")));
			this.lblRed.Font = ((System.Drawing.Font)(resources.GetObject("lblRed.Font")));
			this.lblRed.Image = ((System.Drawing.Image)(resources.GetObject("lblRed.Image")));
			this.lblRed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRed.ImageAlign")));
			this.lblRed.ImageIndex = ((int)(resources.GetObject("lblRed.ImageIndex")));
			this.lblRed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRed.ImeMode")));
			this.lblRed.Location = ((System.Drawing.Point)(resources.GetObject("lblRed.Location")));
			this.lblRed.Name = "lblRed";
			this.lblRed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRed.RightToLeft")));
			this.lblRed.Size = ((System.Drawing.Size)(resources.GetObject("lblRed.Size")));
			this.lblRed.TabIndex = ((int)(resources.GetObject("lblRed.TabIndex")));
			this.lblRed.Text = resources.GetString("lblRed.Text");
			this.lblRed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRed.TextAlign")));
			this.lblRed.Visible = ((bool)(resources.GetObject("lblRed.Visible")));
			// 
			// txtRed
			// 
			this.txtRed.AccessibleDescription = resources.GetString("txtRed.AccessibleDescription");
			this.txtRed.AccessibleName = resources.GetString("txtRed.AccessibleName");
			this.txtRed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtRed.Anchor")));
			this.txtRed.AutoSize = ((bool)(resources.GetObject("txtRed.AutoSize")));
			this.txtRed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtRed.BackgroundImage")));
			this.txtRed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtRed.Dock")));
			this.txtRed.Enabled = ((bool)(resources.GetObject("txtRed.Enabled")));
			this.txtRed.Font = ((System.Drawing.Font)(resources.GetObject("txtRed.Font")));
			this.txtRed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtRed.ImeMode")));
			this.txtRed.Location = ((System.Drawing.Point)(resources.GetObject("txtRed.Location")));
			this.txtRed.MaxLength = ((int)(resources.GetObject("txtRed.MaxLength")));
			this.txtRed.Multiline = ((bool)(resources.GetObject("txtRed.Multiline")));
			this.txtRed.Name = "txtRed";
			this.txtRed.PasswordChar = ((char)(resources.GetObject("txtRed.PasswordChar")));
			this.txtRed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtRed.RightToLeft")));
			this.txtRed.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtRed.ScrollBars")));
			this.txtRed.Size = ((System.Drawing.Size)(resources.GetObject("txtRed.Size")));
			this.txtRed.TabIndex = ((int)(resources.GetObject("txtRed.TabIndex")));
			this.txtRed.Text = resources.GetString("txtRed.Text");
			this.txtRed.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtRed.TextAlign")));
			this.txtRed.Visible = ((bool)(resources.GetObject("txtRed.Visible")));
			this.txtRed.WordWrap = ((bool)(resources.GetObject("txtRed.WordWrap")));
			this.txtRed.TextChanged += new System.EventHandler(this.OnTextChanged);
			// 
			// lblGreen
			// 
			this.lblGreen.AccessibleDescription = resources.GetString("lblGreen.AccessibleDescription");
			this.lblGreen.AccessibleName = resources.GetString("lblGreen.AccessibleName");
			this.lblGreen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblGreen.Anchor")));
			this.lblGreen.AutoSize = ((bool)(resources.GetObject("lblGreen.AutoSize")));
			this.lblGreen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblGreen.Dock")));
			this.lblGreen.Enabled = ((bool)(resources.GetObject("lblGreen.Enabled")));
			this.lblGreen.Font = ((System.Drawing.Font)(resources.GetObject("lblGreen.Font")));
			this.lblGreen.Image = ((System.Drawing.Image)(resources.GetObject("lblGreen.Image")));
			this.lblGreen.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblGreen.ImageAlign")));
			this.lblGreen.ImageIndex = ((int)(resources.GetObject("lblGreen.ImageIndex")));
			this.lblGreen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblGreen.ImeMode")));
			this.lblGreen.Location = ((System.Drawing.Point)(resources.GetObject("lblGreen.Location")));
			this.lblGreen.Name = "lblGreen";
			this.lblGreen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblGreen.RightToLeft")));
			this.lblGreen.Size = ((System.Drawing.Size)(resources.GetObject("lblGreen.Size")));
			this.lblGreen.TabIndex = ((int)(resources.GetObject("lblGreen.TabIndex")));
			this.lblGreen.Text = resources.GetString("lblGreen.Text");
			this.lblGreen.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblGreen.TextAlign")));
			this.lblGreen.Visible = ((bool)(resources.GetObject("lblGreen.Visible")));
			// 
			// txtGreen
			// 
			this.txtGreen.AccessibleDescription = resources.GetString("txtGreen.AccessibleDescription");
			this.txtGreen.AccessibleName = resources.GetString("txtGreen.AccessibleName");
			this.txtGreen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtGreen.Anchor")));
			this.txtGreen.AutoSize = ((bool)(resources.GetObject("txtGreen.AutoSize")));
			this.txtGreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtGreen.BackgroundImage")));
			this.txtGreen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtGreen.Dock")));
			this.txtGreen.Enabled = ((bool)(resources.GetObject("txtGreen.Enabled")));
			this.txtGreen.Font = ((System.Drawing.Font)(resources.GetObject("txtGreen.Font")));
			this.txtGreen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtGreen.ImeMode")));
			this.txtGreen.Location = ((System.Drawing.Point)(resources.GetObject("txtGreen.Location")));
			this.txtGreen.MaxLength = ((int)(resources.GetObject("txtGreen.MaxLength")));
			this.txtGreen.Multiline = ((bool)(resources.GetObject("txtGreen.Multiline")));
			this.txtGreen.Name = "txtGreen";
			this.txtGreen.PasswordChar = ((char)(resources.GetObject("txtGreen.PasswordChar")));
			this.txtGreen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtGreen.RightToLeft")));
			this.txtGreen.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtGreen.ScrollBars")));
			this.txtGreen.Size = ((System.Drawing.Size)(resources.GetObject("txtGreen.Size")));
			this.txtGreen.TabIndex = ((int)(resources.GetObject("txtGreen.TabIndex")));
			this.txtGreen.Text = resources.GetString("txtGreen.Text");
			this.txtGreen.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtGreen.TextAlign")));
			this.txtGreen.Visible = ((bool)(resources.GetObject("txtGreen.Visible")));
			this.txtGreen.WordWrap = ((bool)(resources.GetObject("txtGreen.WordWrap")));
			this.txtGreen.TextChanged += new System.EventHandler(this.OnTextChanged);
			// 
			// lblBlue
			// 
			this.lblBlue.AccessibleDescription = resources.GetString("lblBlue.AccessibleDescription");
			this.lblBlue.AccessibleName = resources.GetString("lblBlue.AccessibleName");
			this.lblBlue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBlue.Anchor")));
			this.lblBlue.AutoSize = ((bool)(resources.GetObject("lblBlue.AutoSize")));
			this.lblBlue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBlue.Dock")));
			this.lblBlue.Enabled = ((bool)(resources.GetObject("lblBlue.Enabled")));
			this.lblBlue.Font = ((System.Drawing.Font)(resources.GetObject("lblBlue.Font")));
			this.lblBlue.Image = ((System.Drawing.Image)(resources.GetObject("lblBlue.Image")));
			this.lblBlue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBlue.ImageAlign")));
			this.lblBlue.ImageIndex = ((int)(resources.GetObject("lblBlue.ImageIndex")));
			this.lblBlue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBlue.ImeMode")));
			this.lblBlue.Location = ((System.Drawing.Point)(resources.GetObject("lblBlue.Location")));
			this.lblBlue.Name = "lblBlue";
			this.lblBlue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBlue.RightToLeft")));
			this.lblBlue.Size = ((System.Drawing.Size)(resources.GetObject("lblBlue.Size")));
			this.lblBlue.TabIndex = ((int)(resources.GetObject("lblBlue.TabIndex")));
			this.lblBlue.Text = resources.GetString("lblBlue.Text");
			this.lblBlue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBlue.TextAlign")));
			this.lblBlue.Visible = ((bool)(resources.GetObject("lblBlue.Visible")));
			// 
			// txtBlue
			// 
			this.txtBlue.AccessibleDescription = resources.GetString("txtBlue.AccessibleDescription");
			this.txtBlue.AccessibleName = resources.GetString("txtBlue.AccessibleName");
			this.txtBlue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtBlue.Anchor")));
			this.txtBlue.AutoSize = ((bool)(resources.GetObject("txtBlue.AutoSize")));
			this.txtBlue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtBlue.BackgroundImage")));
			this.txtBlue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtBlue.Dock")));
			this.txtBlue.Enabled = ((bool)(resources.GetObject("txtBlue.Enabled")));
			this.txtBlue.Font = ((System.Drawing.Font)(resources.GetObject("txtBlue.Font")));
			this.txtBlue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtBlue.ImeMode")));
			this.txtBlue.Location = ((System.Drawing.Point)(resources.GetObject("txtBlue.Location")));
			this.txtBlue.MaxLength = ((int)(resources.GetObject("txtBlue.MaxLength")));
			this.txtBlue.Multiline = ((bool)(resources.GetObject("txtBlue.Multiline")));
			this.txtBlue.Name = "txtBlue";
			this.txtBlue.PasswordChar = ((char)(resources.GetObject("txtBlue.PasswordChar")));
			this.txtBlue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtBlue.RightToLeft")));
			this.txtBlue.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtBlue.ScrollBars")));
			this.txtBlue.Size = ((System.Drawing.Size)(resources.GetObject("txtBlue.Size")));
			this.txtBlue.TabIndex = ((int)(resources.GetObject("txtBlue.TabIndex")));
			this.txtBlue.Text = resources.GetString("txtBlue.Text");
			this.txtBlue.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtBlue.TextAlign")));
			this.txtBlue.Visible = ((bool)(resources.GetObject("txtBlue.Visible")));
			this.txtBlue.WordWrap = ((bool)(resources.GetObject("txtBlue.WordWrap")));
			this.txtBlue.TextChanged += new System.EventHandler(this.OnTextChanged);
			// 
			// lblColor
			// 
			this.lblColor.AccessibleDescription = resources.GetString("lblColor.AccessibleDescription");
			this.lblColor.AccessibleName = resources.GetString("lblColor.AccessibleName");
			this.lblColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblColor.Anchor")));
			this.lblColor.AutoSize = ((bool)(resources.GetObject("lblColor.AutoSize")));
			this.lblColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblColor.Dock")));
			this.lblColor.Enabled = ((bool)(resources.GetObject("lblColor.Enabled")));
			this.lblColor.Font = ((System.Drawing.Font)(resources.GetObject("lblColor.Font")));
			this.lblColor.Image = ((System.Drawing.Image)(resources.GetObject("lblColor.Image")));
			this.lblColor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblColor.ImageAlign")));
			this.lblColor.ImageIndex = ((int)(resources.GetObject("lblColor.ImageIndex")));
			this.lblColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblColor.ImeMode")));
			this.lblColor.Location = ((System.Drawing.Point)(resources.GetObject("lblColor.Location")));
			this.lblColor.Name = "lblColor";
			this.lblColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblColor.RightToLeft")));
			this.lblColor.Size = ((System.Drawing.Size)(resources.GetObject("lblColor.Size")));
			this.lblColor.TabIndex = ((int)(resources.GetObject("lblColor.TabIndex")));
			this.lblColor.Text = resources.GetString("lblColor.Text");
			this.lblColor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblColor.TextAlign")));
			this.lblColor.Visible = ((bool)(resources.GetObject("lblColor.Visible")));
			// 
			// button1
			// 
			this.button1.AccessibleDescription = resources.GetString("button1.AccessibleDescription");
			this.button1.AccessibleName = resources.GetString("button1.AccessibleName");
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button1.Anchor")));
			this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
			this.button1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button1.Dock")));
			this.button1.Enabled = ((bool)(resources.GetObject("button1.Enabled")));
			this.button1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button1.FlatStyle")));
			this.button1.Font = ((System.Drawing.Font)(resources.GetObject("button1.Font")));
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button1.ImageAlign")));
			this.button1.ImageIndex = ((int)(resources.GetObject("button1.ImageIndex")));
			this.button1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button1.ImeMode")));
			this.button1.Location = ((System.Drawing.Point)(resources.GetObject("button1.Location")));
			this.button1.Name = "button1";
			this.button1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button1.RightToLeft")));
			this.button1.Size = ((System.Drawing.Size)(resources.GetObject("button1.Size")));
			this.button1.TabIndex = ((int)(resources.GetObject("button1.TabIndex")));
			this.button1.Text = resources.GetString("button1.Text");
			this.button1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button1.TextAlign")));
			this.button1.Visible = ((bool)(resources.GetObject("button1.Visible")));
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.ForeColor = System.Drawing.Color.Firebrick;
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// Form1
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.txtBlue);
			this.Controls.Add(this.txtGreen);
			this.Controls.Add(this.txtRed);
			this.Controls.Add(this.lblBlue);
			this.Controls.Add(this.lblGreen);
			this.Controls.Add(this.lblRed);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "Form1";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		#endregion 

		#region InitializePicker
		/// <summary>
		/// Creates the picker's controls beside the localized ones and joins the picker classes.
		/// </summary>
		private void InitializePicker()
		{
			this.SuspendLayout();
			// label1, laid out by the resources, is the red swatch; green and blue follow it
			this.label2 = AddLabel(170, 118, 175, 18, "");
			this.label3 = AddLabel(170, 138, 175, 18, "");
			// H, S, V values
			this.label4 = AddLabel(170, 180, 55, 24, "");
			this.label5 = AddLabel(230, 180, 55, 24, "");
			this.label6 = AddLabel(290, 180, 55, 24, "");
			// Key help filled by Info, and the copy message
			this.label7 = AddLabel(365, 30, 230, 240, "");
			// Top alignment replaces AddLabel's centred text for the tall help block.
			this.label7.TextAlign = ContentAlignment.TopLeft;
			this.label8 = AddLabel(10, 232, 580, 60, "");
			this.label7.BackColor = this.label8.BackColor = Color.White;
			this.label7.Visible = this.label8.Visible = false;
			// R, G, B values in decimal and hex
			this.label9 = AddLabel(170, 58, 55, 36, "");
			this.label10 = AddLabel(230, 58, 55, 36, "");
			this.label11 = AddLabel(290, 58, 55, 36, "");
			// Captions
			this.label12 = AddLabel(170, 40, 55, 16, "R");
			this.label13 = AddLabel(230, 40, 55, 16, "G");
			this.label14 = AddLabel(290, 40, 55, 16, "B");
			this.label15 = AddLabel(170, 162, 55, 16, "H");
			this.label16 = AddLabel(230, 162, 55, 16, "S");
			this.label17 = AddLabel(290, 162, 55, 16, "V");
			// Shown by Mouse.Check while the pointer is near the top right
			this.minimumIcon = AddLabel(530, 8, 20, 20, "_");
			this.closeIcon = AddLabel(555, 8, 20, 20, "×");
			this.minimumIcon.BackColor = this.closeIcon.BackColor = Color.White;
			this.minimumIcon.Visible = this.closeIcon.Visible = false;
			this.minimumIcon.Click += new System.EventHandler(this.minimumIcon_Click);
			this.closeIcon.Click += new System.EventHandler(this.closeIcon_Click);
			// The localized captions stay readable on any selected colour
			this.lblRed.BackColor = this.lblGreen.BackColor = this.lblBlue.BackColor = this.button1.BackColor = Color.White;
			// Magnified view, the marker over its centre cell, and the pointer's colour
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox1.Location = new Point(10, 40);
			this.pictureBox1.Size = new Size(144, 144);
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox2.Size = new Size(32, 32);
			this.pictureBox2.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox3.Location = new Point(10, 190);
			this.pictureBox3.Size = new Size(144, 30);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox3);
			// Controls.Add places each new control beneath those added before it, so without this
			// pictureBox2 would lie under pictureBox1; label7 and label8 are lifted over
			// everything.
			this.pictureBox2.BringToFront();
			this.label7.BringToFront();
			this.label8.BringToFront();
			// The commands of Info's help text, each tagged with its key
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
			this.contextMenuStrip1.Items.Add("Info").Tag = Keys.F1;
			this.contextMenuStrip1.Items.Add("Copy color decimal").Tag = Keys.F6;
			this.contextMenuStrip1.Items.Add("Copy color code").Tag = Keys.F7;
			this.contextMenuStrip1.Items.Add("Copy Hex color code").Tag = Keys.F8;
			this.contextMenuStrip1.Items.Add("Read color code").Tag = Keys.F10;
			this.contextMenuStrip1.Items.Add("Copy BMP").Tag = Keys.F12;
			this.contextMenuStrip1.Items.Add("Close").Tag = Keys.Escape;
			this.contextMenuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
			this.ContextMenuStrip = this.contextMenuStrip1;
			// Mouse events do not pass from a child control to the form, so the form and each
			// control need these handlers.
			this.MouseDown += new MouseEventHandler(this.Form1_MouseDown);
			this.MouseUp += new MouseEventHandler(this.Form1_MouseUp);
			// Runs after every designer and picker control has been added, so all of them get the
			// menu.
			foreach (Control control in this.Controls)
			{
				control.ContextMenuStrip = this.contextMenuStrip1;
				// Text boxes, the quit button and the window icons keep their own clicks and never
				// start a drag or a window move.
				if (control is TextBox || control == button1 || control == closeIcon || control == minimumIcon) continue;
				control.MouseDown += new MouseEventHandler(this.Form1_MouseDown);
				control.MouseUp += new MouseEventHandler(this.Form1_MouseUp);
			}
			// The layout is in pixels: no scaling by font size
			this.AutoScaleMode = AutoScaleMode.None;
			// With no title bar, closeIcon, minimumIcon and dragging take over its buttons and
			// moving.
			this.FormBorderStyle = FormBorderStyle.None;
			this.KeyPreview = true;
			this.KeyDown += new KeyEventHandler(this.Form1_KeyDown);
			this.ResumeLayout(false);

			this.display = new Display();
			this.select = new Select(this);
			this.mouse = new Mouse(this);
			this.copy = new Copy();
			new Info(this);
			// The union of the outer value labels spans the middle one: label9 (170,58,55,36) and
			// label11 (290,58,55,36) give x 170 to 345 and y 58 to 94, covering label10.
			this.mouse.RGBControlerArea = Rectangle.Union(label9.Bounds, label11.Bounds);
			// Likewise label4 and label6 give x 170 to 345 and y 180 to 204.
			this.mouse.HSVControlerArea = Rectangle.Union(label4.Bounds, label6.Bounds);
			// Shows the starting colour from the first frame
			this.select.toHSV(this);
		}

		/// <summary>
		/// The new label goes into Controls, so the loop in InitializePicker gives it the menu and
		/// the drag handlers.
		/// </summary>
		private System.Windows.Forms.Label AddLabel(int left, int top, int width, int height, string text)
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.Location = new Point(left, top);
			label.Size = new Size(width, height);
			label.Text = text;
			label.TextAlign = ContentAlignment.MiddleCenter;
			this.Controls.Add(label);
			return label;
		}
		#endregion
	}
}
